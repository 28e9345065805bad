/*
 * Runs RemoteDisplay's Form1 in a temp folder holding a copy of CeRHost.exe and three log files
 * whose line i together form entry i. Tests load, add, update and delete entries, toggle setup and
 * connect, which starts CeRHost. Every status box text is recorded in order, so messages later
 * overwritten can still be checked. Dispose kills only CeRHost processes absent at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.RemoteDisplay
{
	/// <summary>RemoteDisplay's jobs from its start, in a folder of its own holding CeRHost.exe
	/// (as the program's folder does), against the stand-in device on 127.0.0.1.</summary>
	[Collection("RemoteDisplay")]
	public class RemoteDisplayTests : IDisposable
	{
		readonly string oldDir = Environment.CurrentDirectory;
		readonly string dir = Path.Combine(Path.GetTempPath(), "rd-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Process ids present before the test, so Dispose and the host checks touch only hosts
		/// started since.
		/// </summary>
		readonly HashSet<int> hostsBefore = Hosts();
		readonly global::RemoteDisplay.Form1 form;
		readonly List<string> status = new List<string>();

		public RemoteDisplayTests()
		{
			Directory.CreateDirectory(dir);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CeRHost.exe"), Path.Combine(dir, "CeRHost.exe"));
			Environment.CurrentDirectory = dir;
			File.WriteAllLines("IpList.log", new[] { Device.Ip, "127.0.0.2" });
			File.WriteAllLines("DescList.log", new[] { "line 1", "line 2" });
			File.WriteAllLines("UserList.log", new[] { "admin", "user" });
			form = new global::RemoteDisplay.Form1();
			Ui.Get<TextBox>(form, "StatusBox").TextChanged += (s, e) => status.Add(((TextBox)s).Text);
		}

		public void Dispose()
		{
			form.Dispose();
			foreach (Process p in Process.GetProcessesByName("CeRHost"))
				if (!hostsBefore.Contains(p.Id)) p.Kill();
			Environment.CurrentDirectory = oldDir;
			Directory.Delete(dir, true);
		}

		static HashSet<int> Hosts() => new HashSet<int>(Process.GetProcessesByName("CeRHost").Select(p => p.Id));

		/// <summary>The hosts started since the test began, once a killed one has had time to go.</summary>
		IEnumerable<int> NewHosts()
		{
			// Polls every 100 ms for at most 20 rounds, about 2 s, stopping as soon as no new host
			// remains.
			for (int i = 0; i < 20 && Hosts().Except(hostsBefore).Any(); i++) System.Threading.Thread.Sleep(100);
			return Hosts().Except(hostsBefore);
		}

		List<string> Load() => Ui.Driving(() => Ui.Call(form, "Form1_Load", form, EventArgs.Empty));
		ComboBox IpList => Ui.Get<ComboBox>(form, "IpList");
		ComboBox DescList => Ui.Get<ComboBox>(form, "DescList");
		ComboBox Users => Ui.Get<ComboBox>(form, "UserIdListBox");
		/// <summary>
		/// The PictureBox named after the button is the sender, and answer goes to Ui.Driving for
		/// the handler's dialogs.
		/// </summary>
		List<string> Press(string button, DialogResult answer = DialogResult.OK) =>
			Ui.Driving(() => Ui.Call(form, button + "_Click", Ui.Get<PictureBox>(form, button), EventArgs.Empty), answer);

		void Connect(int entry, string password)
		{
			Load();
			IpList.SelectedIndex = entry;
			Ui.Get<TextBox>(form, "PasswordBox").Text = password;
			Device.Start();
			Press("ConnectButton");
		}

		[Fact]
		public void SavedEntriesLoadAndFollowEachOther()
		{
			Assert.Empty(Load());
			// The first entry shows on load; choosing description 1 moves the IP and user boxes to
			// the second entry.
			Assert.Equal(new object[] { Device.Ip, "127.0.0.2" }, IpList.Items.Cast<object>());
			Assert.Equal("line 1", DescList.Text);
			DescList.SelectedIndex = 1;
			Assert.Equal("127.0.0.2", IpList.Text);
			Assert.Equal("user", Users.Text);
		}

		[Fact]
		public void AMissingLogFileResetsTheOthers()
		{
			// With one log gone, Load reports it and deletes the other two, leaving no entries.
			File.Delete("UserList.log");
			Assert.Contains(Load(), b => b.Contains("Log Files(s) Missing"));
			Assert.Empty(IpList.Items);
			Assert.False(File.Exists("IpList.log") || File.Exists("DescList.log"));
		}

		[Fact]
		public void AnIpThatExistsIsUpdatedWhenAnswered()
		{
			Load();
			Ui.Get<TextBox>(form, "IpBox").Text = "127.0.0.2";
			Ui.Get<TextBox>(form, "DiscBox").Text = "line 2b";
			Ui.Get<TextBox>(form, "UserIdBox").Text = "operator";
			// Answering Yes replaces entry 1 in place in all three files, so entry 0 and the order
			// stay.
			var boxes = Ui.Driving(() => Ui.Call(form, "AddIpButton_Click", null, EventArgs.Empty), DialogResult.Yes);
			Assert.Contains(boxes, b => b.Contains("IP exists UPDATE"));
			Assert.Equal(new[] { Device.Ip, "127.0.0.2" }, File.ReadAllLines("IpList.log"));
			Assert.Equal(new[] { "line 1", "line 2b" }, File.ReadAllLines("DescList.log"));
			Assert.Equal(new[] { "admin", "operator" }, File.ReadAllLines("UserList.log"));
		}

		[Fact]
		public void DeleteRemovesTheSelectedEntryFromTheThreeLists()
		{
			Load();
			IpList.SelectedIndex = 0;
			// Entry 0 leaves all three files together, so line i still matches across them.
			Assert.Contains("Are You Sure", string.Join("", Press("DeleteIPbutton", DialogResult.Yes)));
			Assert.Equal(new[] { "127.0.0.2" }, File.ReadAllLines("IpList.log"));
			Assert.Equal(new[] { "line 2" }, File.ReadAllLines("DescList.log"));
			Assert.Equal(new[] { "user" }, File.ReadAllLines("UserList.log"));
		}

		[Fact]
		public void SetupTogglesTheEntryPanel()
		{
			Press("SetupButton");
			Assert.Equal(500, form.Width);
			Press("SetupButton");
			Assert.Equal(315, form.Width);
		}

		[Fact]
		public void ConnectStartsTheHostAndARightPasswordIsAccepted()
		{
			// Entry 0's user is admin; status must pass Password Accepted, end at Connected, and a
			// new CeRHost must run.
			Connect(0, "admin");
			Assert.Contains("Password Accepted", status);
			Assert.True(form.OnLine);
			Assert.Equal("Connected", status.Last());
			Assert.NotEmpty(Hosts().Except(hostsBefore));
		}

		[Fact]
		public void AWrongPasswordIsDenied()
		{
			Connect(0, "wrong");
			Assert.Contains("User Denied Access", status);
			Assert.False(form.OnLine);
			Assert.Equal("DisConnected", status.Last());
		}

		[Fact]
		public void ADeviceThatDoesNotAnswerCanNotBeReached()
		{
			Connect(1, "1234");
			Assert.Contains("Can not Reach 127.0.0.2", status);
			Assert.False(form.OnLine);
		}

		[Fact]
		public void ConnectRefusesAnEmptyIpUserOrPassword()
		{
			// The first press comes before Load, so no IP is set. After Load, the user is cleared
			// and then restored, so the last press hits the empty password. That makes exactly
			// three messages and starts no host.
			var boxes = Press("ConnectButton");
			Load();
			Users.Text = "";
			boxes.AddRange(Press("ConnectButton"));
			Users.Text = "admin";
			boxes.AddRange(Press("ConnectButton"));
			Assert.Equal(3, boxes.Count);
			Assert.Contains("Must have IP Address", boxes[0]);
			Assert.Contains("Must have User ID", boxes[1]);
			Assert.Contains("Must have Password", boxes[2]);
			Assert.Empty(Hosts().Except(hostsBefore));
		}

		[Fact]
		public void ConnectAgainDisconnectsAndEndsTheHost()
		{
			// A second press while online disconnects, and NewHosts waits for the killed host to
			// exit.
			Connect(0, "admin");
			Press("ConnectButton");
			Assert.False(form.OnLine);
			Assert.Equal("DisConnected", status.Last());
			Assert.Empty(NewHosts());
		}

		[Fact]
		public void ExitWhileOnlineDisconnectsAndEndsTheHost()
		{
			Connect(0, "admin");
			Press("ExitButton");
			Assert.False(form.OnLine);
			Assert.Contains("process Disconnected", status);
			Assert.Empty(NewHosts());
		}
	}
}
