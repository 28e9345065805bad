extern alias ftpmanager;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests.DC6FTPManager
{
	/// <summary>The recorder's files through DC6FTPManager, against the stand-in device.</summary>
	[Collection("DC6FTPManager")]
	public class RemoteTests : IDisposable
	{
		readonly Installed app = new Installed();
		/// <summary>
		/// The first 8 of the Guid's 32 hex digits, e.g. "t3fa9c01b", keep this test's folders
		/// apart from those of the other tests in the shared device root.
		/// </summary>
		readonly string name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
		/// <summary>
		/// The download target and upload source; it sits beside app.Dir, not inside it.
		/// </summary>
		readonly string local;

		/// <summary>
		/// The device and the local folder exist before the app starts, so every test begins from a
		/// running app and an existing local folder.
		/// </summary>
		public RemoteTests()
		{
			Device.Start();
			local = Path.Combine(Path.GetDirectoryName(app.Dir), "local");
			Directory.CreateDirectory(local);
			app.Start();
		}

		public void Dispose() { app.Dispose(); }

		/// <summary>
		/// Node text is the name followed by at least two spaces and the size and date columns, so
		/// splitting on the double space keeps the name, e.g. "big.dat  3 MB …" gives "big.dat"; a
		/// name that itself holds two spaces in a row would be cut short.
		/// </summary>
		static string Label(TreeNode n) => n.Text.Split(new[] { "  " }, StringSplitOptions.None)[0];

		[Fact]
		public void WrongPasswordShowsThe530ReplyAndTheRightOneListsTheRootsAndSavesTheDevice()
		{
			// A wrong password must leave exactly one box ending with the failure text, no remote
			// nodes and no Devices.ini, so a failed login is never saved.
			var boxes = app.Connect("admin", "wrong");
			Assert.Single(boxes);
			Assert.EndsWith("|Authentication failed.", boxes[0]);
			Assert.Empty(app.Remote.Nodes);
			Assert.False(File.Exists(Path.Combine(app.Dir, "Devices.ini")));

			// The same app then logs in correctly: no boxes, the four roots in this order, and
			// Devices.ini holding the IP line followed by the user name.
			Assert.Empty(app.Connect("admin", "admin"));
			Assert.Equal(new[] { "CF Card", "Internal", "USB HD", "USB HD2" }, app.Remote.Nodes.Cast<TreeNode>().Select(Label));
			Assert.Equal(new[] { "IP:127.0.0.1", "admin" }, File.ReadAllLines(Path.Combine(app.Dir, "Devices.ini")));
		}

		[Fact]
		public void BrowsingAFolderListsItsFilesWithSizeAndDate()
		{
			string folder = Path.Combine(Device.Root, "USB HD", name);
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			// 3 × 1024 × 1024 = 3145728 bytes of zeros, which the size column shows as "3 MB".
			File.WriteAllBytes(Path.Combine(folder, "big.dat"), new byte[3 * 1024 * 1024]);
			app.Connect("admin", "admin");

			// Opens USB HD, then this test's folder in it; each Open returns the node whose
			// children it listed.
			TreeNode node = app.Open(app.Remote, Installed.Node(app.Open(app.Remote, Installed.Node(app.Remote.Nodes, "USB HD")).Nodes, name));
			Assert.Equal(new[] { "big.dat", "sub" }, node.Nodes.Cast<TreeNode>().Select(Label).OrderBy(s => s));
			// The remote date column uses a four-digit year (MM-dd-yyyy HH:mm) and follows the
			// size after eleven spaces, unlike the two-digit year of the local tree in StartTests.
			string stamp = File.GetLastWriteTime(Path.Combine(folder, "big.dat")).ToString("MM-dd-yyyy HH:mm");
			Assert.EndsWith("3 MB" + new string(' ', 11) + stamp, Installed.Node(node.Nodes, "big.dat").Text);
			Assert.Contains("<DIR>", Installed.Node(node.Nodes, "sub").Text);
		}

		/// <summary>Connects and opens the root folder, then the folder called name in it.</summary>
		TreeNode Browse(string root)
		{
			app.Connect("admin", "admin");
			return app.Open(app.Remote, Installed.Node(app.Open(app.Remote, Installed.Node(app.Remote.Nodes, root)).Nodes, name));
		}

		[Fact]
		public void DownloadCopiesAFileAndAWholeFolder()
		{
			string folder = Path.Combine(Device.Root, "USB HD", name);
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.csv"), "1,2,3");
			// 20000 bytes cycling through 0..255, compared whole after the download, so truncation
			// or reordering shows.
			File.WriteAllBytes(Path.Combine(folder, "sub", "b.dat"), Enumerable.Range(0, 20000).Select(i => (byte)i).ToArray());
			// Listed after the subfolder, so it is fetched once the subfolder is done.
			File.WriteAllText(Path.Combine(folder, "z.csv"), "4,5,6");
			TreeNode remote = Browse("USB HD");
			TreeNode target = app.OpenLocal(local);

			// The remote file is selected first and the local folder second; downloading a single
			// file must leave exactly one box and copy a.csv into local.
			app.Click(app.Remote, Installed.Node(remote.Nodes, "a.csv"));
			app.Click(app.Local, target);
			var boxes = Ui.Driving(() => Ui.Call(app.Form, "downloadbtn_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Single(boxes);
			Assert.Equal("1,2,3", File.ReadAllText(Path.Combine(local, "a.csv")));

			// Selecting the folder node itself downloads the whole tree into local/<name>,
			// including the subfolder's file and z.csv, which is listed after the subfolder.
			app.Click(app.Remote, remote);
			app.Click(app.Local, target);
			boxes = Ui.Driving(() => Ui.Call(app.Form, "downloadbtn_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Single(boxes);
			Assert.Equal("1,2,3", File.ReadAllText(Path.Combine(local, name, "a.csv")));
			Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "sub", "b.dat")), File.ReadAllBytes(Path.Combine(local, name, "sub", "b.dat")));
			Assert.Equal("4,5,6", File.ReadAllText(Path.Combine(local, name, "z.csv")));
		}

		[Fact]
		public void UploadStoresTheLocalFileInTheChosenRemoteFolder()
		{
			Directory.CreateDirectory(Path.Combine(Device.Root, "CF Card", name));
			// 50000 bytes of i*7 cut to a byte, e.g. i = 37 gives 259, stored as 3; 50000 bytes is
			// about 48.8 KiB, shown as "49 KB".
			byte[] data = Enumerable.Range(0, 50000).Select(i => (byte)(i * 7)).ToArray();
			File.WriteAllBytes(Path.Combine(local, "up.dat"), data);
			TreeNode remote = Browse("CF Card");
			TreeNode file = Installed.Node(app.OpenLocal(local).Nodes, "up.dat");

			app.Click(app.Remote, remote);
			app.Click(app.Local, file);
			// Upload raises no box at all. The remote folder node is relisted afterwards, since
			// up.dat must appear among its children.
			Assert.Empty(Ui.Driving(() => Ui.Call(app.Form, "uploadbtn_Click", null, EventArgs.Empty)));
			Assert.Equal(data, File.ReadAllBytes(Path.Combine(Device.Root, "CF Card", name, "up.dat")));
			Assert.Contains("49 KB", Installed.Node(remote.Nodes, "up.dat").Text);
		}

		[Fact]
		public void DeleteRemovesARemoteFileAndAWholeFolder()
		{
			string folder = Path.Combine(Device.Root, "USB HD2", name);
			Directory.CreateDirectory(Path.Combine(folder, "d", "e"));
			File.WriteAllText(Path.Combine(folder, "f.txt"), "f");
			File.WriteAllText(Path.Combine(folder, "d", "g.txt"), "g");
			File.WriteAllText(Path.Combine(folder, "d", "e", "h.txt"), "h");
			TreeNode remote = Browse("USB HD2");

			// Delete acts on a right-click selection. Deleting one file raises one box and removes
			// only that node, so only d is left.
			app.Click(app.Remote, Installed.Node(remote.Nodes, "f.txt"), MouseButtons.Right);
			var boxes = Ui.Driving(() => Ui.Call(app.Form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Single(boxes);
			Assert.False(File.Exists(Path.Combine(folder, "f.txt")));
			Assert.Equal(new[] { "d" }, remote.Nodes.Cast<TreeNode>().Select(Label));

			// Deleting d must also remove its nested folder e and every file in it, leaving the
			// test folder empty on disk and its node without children.
			app.Click(app.Remote, Installed.Node(remote.Nodes, "d"), MouseButtons.Right);
			Ui.Driving(() => Ui.Call(app.Form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Equal(new string[0], Directory.GetFileSystemEntries(folder));
			Assert.Empty(remote.Nodes);
		}

		[Fact]
		public void KeepAliveKeepsTheLinkRefreshReconnectsAndDisconnectClears()
		{
			app.Connect("admin", "admin");
			var timer = Ui.Get<System.Windows.Forms.Timer>(app.Form, "ftpkeepalivetimer");
			var client = Ui.Get<ftpmanager::FTPClient>(app.Form, "m_FTPClient");
			// A keepalive tick on a live link must keep the client connected and the timer
			// running.
			Ui.Call(app.Form, "ftpkeepalivetimer_Tick", timer, EventArgs.Empty);
			Assert.True(client.IsConnected);
			Assert.True(timer.Enabled);

			// The local tree is cleared first, so its refilled contents show that the refresh
			// relisted the logical drives; the remote roots and the link must stay as they were.
			app.Local.Nodes.Clear();
			Assert.Empty(Ui.Driving(() => Ui.Call(app.Form, "updatelocallistbtn_Click", null, EventArgs.Empty)));
			Assert.Equal(Environment.GetLogicalDrives(), app.Local.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(4, app.Remote.Nodes.Count);
			Assert.True(client.IsConnected);

			// Disconnect must drop the link, empty the remote tree and stop the keepalive timer.
			Ui.Call(app.Form, "disconnectbtn_Click", null, EventArgs.Empty);
			Assert.False(client.IsConnected);
			Assert.Empty(app.Remote.Nodes);
			Assert.False(timer.Enabled);
		}

		[Fact]
		public void AnUnreachableRecorderLeavesNoConnectionAndNoSavedDevice()
		{
			Ui.Get<ComboBox>(app.Form, "ipcomboBox").Text = "127.0.0.3";
			Ui.Get<ComboBox>(app.Form, "usercomboBox").Text = "admin";
			Ui.Get<TextBox>(app.Form, "ftppasswordtextBox").Text = "admin";
			Assert.Empty(Ui.Driving(() => Ui.Call(app.Form, "connectbtn_Click", null, EventArgs.Empty)));
			Assert.False(Ui.Get<ftpmanager::FTPClient>(app.Form, "m_FTPClient").IsConnected);
			Assert.Empty(app.Remote.Nodes);
			Assert.False(File.Exists(Path.Combine(app.Dir, "Devices.ini")));
		}

		[Fact]
		public void WhatIsGoneFromTheRecorderIsReportedOnDownloadUploadAndDelete()
		{
			string folder = Path.Combine(Device.Root, "USB HD", name);
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "x.txt"), "x");
			File.WriteAllText(Path.Combine(local, "up.txt"), "up");
			TreeNode remote = Browse("USB HD");
			TreeNode target = app.OpenLocal(local);
			// The tree is listed before these entries are removed, so its nodes name things the
			// server no longer has.
			File.Delete(Path.Combine(folder, "x.txt"));
			Directory.Delete(Path.Combine(folder, "sub"));

			app.Click(app.Remote, Installed.Node(remote.Nodes, "x.txt"));
			app.Click(app.Local, target);
			// Downloading the vanished file must end with the download-failure box and create no
			// local copy.
			var boxes = Ui.Driving(() => Ui.Call(app.Form, "downloadbtn_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.EndsWith("|Donwload file failed.", boxes.Last());
			Assert.False(File.Exists(Path.Combine(local, "x.txt")));

			// Uploading into the removed sub folder must give exactly one OK box that reports the
			// failed upload.
			app.Click(app.Remote, Installed.Node(remote.Nodes, "sub"));
			app.Click(app.Local, Installed.Node(target.Nodes, "up.txt"));
			boxes = Ui.Driving(() => Ui.Call(app.Form, "uploadbtn_Click", null, EventArgs.Empty));
			Assert.Equal(new[] { "|OK|Upload file failed." }, boxes);

			// Deleting the vanished file gives three boxes: the second carries the server's 550
			// reply and the third the form's message with the backslash path \USB
			// HD\<name>\x.txt\. The link must stay up afterwards.
			app.Click(app.Remote, Installed.Node(remote.Nodes, "x.txt"), MouseButtons.Right);
			boxes = Ui.Driving(() => Ui.Call(app.Form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Equal(3, boxes.Count);
			Assert.EndsWith("|550 No such file or directory.", boxes[1]);
			Assert.Contains("|Can not delete \\USB HD\\" + name + "\\x.txt\\.", boxes[2]);
			Assert.True(Ui.Get<ftpmanager::FTPClient>(app.Form, "m_FTPClient").IsConnected);
		}

		[Fact]
		public void KeepAliveOnALinkThatDiedClearsTheRecorderView()
		{
			// a recorder on 127.0.0.2 that logs in, refuses passive transfers and then drops the link
			var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), 21);
			listener.Start();
			// Holds the server inside its connection until the test has connected and planted a
			// node; setting it closes the socket.
			var drop = new ManualResetEvent(false);
			var server = new Thread(() =>
			{
				using (TcpClient c = listener.AcceptTcpClient())
				{
					var r = new StreamReader(c.GetStream());
					var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
					w.WriteLine("220 ready");
					// Every command up to PASV gets a scripted reply: USER gets 331, PASS gets 230
					// and any other command gets 200, e.g. "USER admin" is answered "331
					// password". PASV itself gets 502, so no data connection is ever opened.
					for (string line = r.ReadLine(); line != null && !line.StartsWith("PASV"); line = r.ReadLine())
						w.WriteLine(line.StartsWith("USER") ? "331 password" : line.StartsWith("PASS") ? "230 in" : "200 ok");
					w.WriteLine("502 no");
					drop.WaitOne();
				}
				listener.Stop();
			});
			server.Start();
			Ui.Get<ComboBox>(app.Form, "ipcomboBox").Text = "127.0.0.2";
			Ui.Get<ComboBox>(app.Form, "usercomboBox").Text = "admin";
			Ui.Get<TextBox>(app.Form, "ftppasswordtextBox").Text = "admin";
			// The scripted login succeeds, so the keepalive timer is running before the link is
			// dropped.
			Ui.Call(app.Form, "connectbtn_Click", null, EventArgs.Empty);
			var timer = Ui.Get<System.Windows.Forms.Timer>(app.Form, "ftpkeepalivetimer");
			Assert.True(timer.Enabled);
			// A stray node that only a real clearing of the view removes.
			app.Remote.Nodes.Add("left over");

			drop.Set();
			// Joining the thread ensures the socket is closed before the tick runs, so the tick
			// meets a dead link.
			server.Join();
			// The tick must notice the dead link, disconnect, stop the timer, clear the tree and
			// end the activity log with "Disconnected".
			Ui.Call(app.Form, "ftpkeepalivetimer_Tick", timer, EventArgs.Empty);
			Assert.False(Ui.Get<ftpmanager::FTPClient>(app.Form, "m_FTPClient").IsConnected);
			Assert.False(timer.Enabled);
			Assert.Empty(app.Remote.Nodes);
			Assert.EndsWith("Disconnected\r\n", Ui.Get<TextBox>(app.Form, "ftpmanageractivitytextBox").Text);
		}
	}
}
