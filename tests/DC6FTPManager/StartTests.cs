/*
 * Starts the DC6FTPManager app without connecting and checks what it builds from local state: the
 * saved devices in the IP and user boxes, the logical drives, and a local folder's listing. A
 * further test covers the help button, both without and with the document beside the app. Each
 * test owns its Installed app in a using block, so the app is disposed when the test ends.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.DC6FTPManager
{
	[Collection("DC6FTPManager")]
	public class StartTests
	{
		[Fact]
		public void StartListsTheSavedDevicesAndTheLocalDrives()
		{
			// The test expects both IP: lines as devices, but only the users listed under the
			// first device, with its first user selected.
			using (var app = new Installed("IP:127.0.0.1", "admin", "user", "IP:10.1.2.3", "operator"))
			{
				Assert.Empty(app.Start());
				var ips = Ui.Get<ComboBox>(app.Form, "ipcomboBox");
				var users = Ui.Get<ComboBox>(app.Form, "usercomboBox");
				Assert.Equal(new[] { "127.0.0.1", "10.1.2.3" }, ips.Items.Cast<string>());
				Assert.Equal(new[] { "admin", "user" }, users.Items.Cast<object>().Select(u => u.ToString()));
				Assert.Equal("admin", users.Text);
				var drives = Ui.Get<TreeView>(app.Form, "localmachinetreeView").Nodes.Cast<TreeNode>().Select(n => n.Text);
				Assert.Equal(System.Environment.GetLogicalDrives(), drives);
			}
		}

		[Fact]
		public void BrowsingALocalFolderListsItsFoldersAndFilesWithSizeAndDate()
		{
			using (var app = new Installed())
			{
				string folder = Path.Combine(Path.GetDirectoryName(app.Dir), "local");
				Directory.CreateDirectory(Path.Combine(folder, "sub"));
				// 2048 bytes shows as "2 KB". The local date column uses a two-digit year, folders
				// come before files, and folders get image 0 against 1 for files.
				File.WriteAllBytes(Path.Combine(folder, "a.dat"), new byte[2048]);
				app.Start();

				TreeNode node = app.OpenLocal(folder);
				Assert.Equal(new[] { "sub", "a.dat" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text.Split(' ')[0]));
				string stamp = File.GetLastWriteTime(Path.Combine(folder, "a.dat")).ToString("MM-dd-yy HH:mm");
				Assert.EndsWith("2 KB" + new string(' ', 11) + stamp, node.Nodes[1].Text);
				Assert.Equal(new[] { 0, 1 }, node.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
			}
		}

		[Fact]
		public void HelpOpensTheShippedDocumentWithTheDesktopsOpener()
		{
			using (var app = new Installed())
			{
				app.Start();
				var boxes = Ui.Driving(() => Ui.Call(app.Form, "helppictureBox_Click", null, EventArgs.Empty));
				// With no document beside the app, help shows a single OK box saying there is
				// nothing to view.
				Assert.Equal(new[] { "|OK|No Document to view." }, boxes);

				// an xdg-open that notes the file it is asked to open
				string bin = Path.Combine(Path.GetDirectoryName(app.Dir), "bin"), opened = Path.Combine(bin, "opened");
				Directory.CreateDirectory(bin);
				// A shell script placed ahead of the system's opener on PATH; it writes its first
				// argument to "opened".
				File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\nprintf %s \"$1\" > \"" + opened + "\"\n");
				// The script must be executable, or it would not be run as the opener.
				System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
				File.Copy(Path.Combine(Repo(), "DC6FTPManager", "FTP Manager.doc"), Path.Combine(app.Dir, "FTP Manager.doc"));
				string path = Environment.GetEnvironmentVariable("PATH");
				Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
				// PATH is restored in finally, so later tests do not find the fake opener.
				try { Assert.Empty(Ui.Driving(() => Ui.Call(app.Form, "helppictureBox_Click", null, EventArgs.Empty))); }
				finally { Environment.SetEnvironmentVariable("PATH", path); }
				// The opener runs as its own process, so the test polls for its output for up to
				// 50 × 100 ms = 5 s.
				for (int i = 0; i < 50 && !File.Exists(opened); i++) Thread.Sleep(100);
				Assert.Equal(Path.Combine(app.Dir, "FTP Manager.doc"), File.ReadAllText(opened));
			}
		}

		/// <summary>
		/// CallerFilePath gives this source file's path at compile time; two levels above
		/// tests/DC6FTPManager is the folder holding DC6FTPManager/FTP Manager.doc.
		/// </summary>
		static string Repo([CallerFilePath] string here = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", ".."));
	}
}
