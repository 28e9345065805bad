/*
 * Checks RemoteDisplay's add handler against its three log files. An empty IP is refused with a
 * message and creates no IpList.log. A full entry writes its IP, description and user ID as one
 * line each.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests.RemoteDisplay
{
	/// <summary>
	/// Sharing the RemoteDisplay collection keeps xUnit from running this class in parallel with
	/// RemoteDisplayTests; both change the process-wide current directory where the logs live.
	/// </summary>
	[Collection("RemoteDisplay")]
	public class AddEntryTests : IDisposable
	{
		readonly string oldDir = Environment.CurrentDirectory;
		readonly string dir = Path.Combine(Path.GetTempPath(), "rd-" + Guid.NewGuid().ToString("N"));

		public AddEntryTests() { Directory.CreateDirectory(dir); Environment.CurrentDirectory = dir; }
		public void Dispose() { Environment.CurrentDirectory = oldDir; Directory.Delete(dir, true); }

		[Fact]
		public void AddedEntryIsWrittenToTheThreeListsAndAnEmptyIpIsRefused()
		{
			using (var form = new global::RemoteDisplay.Form1())
			{
				Ui.Get<TextBox>(form, "IpBox").Text = "";
				Ui.Get<TextBox>(form, "DiscBox").Text = "line 4";
				var boxes = Ui.Driving(() => Ui.Call(form, "AddIpButton_Click", null, EventArgs.Empty));
				Assert.Contains(boxes, b => b.Contains("Must Enter an IP"));
				Assert.False(File.Exists("IpList.log"));

				Ui.Get<TextBox>(form, "IpBox").Text = "127.0.0.1";
				Ui.Get<TextBox>(form, "DiscBox").Text = "line 4";
				Ui.Get<TextBox>(form, "UserIdBox").Text = "admin";
				Ui.Call(form, "AddIpButton_Click", null, EventArgs.Empty);
			}
			Assert.Equal(new[] { "127.0.0.1" }, File.ReadAllLines("IpList.log"));
			Assert.Equal(new[] { "line 4" }, File.ReadAllLines("DescList.log"));
			Assert.Equal(new[] { "admin" }, File.ReadAllLines("UserList.log"));
		}
	}
}
