using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Microsoft.Win32;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>N18 browse an OPC server's items, N19 live OPC values into the device table
	/// (OPC client: the SLIK-DA stand-in and its server on this machine).</summary>
	public class OpcTests
	{
		public OpcTests() { Recorded.Install(); }

		/// <summary>A MainForm built with OPC chosen in the options, holding one server on this
		/// machine in the device manager.</summary>
		static MainForm FormWithLocalServer()
		{
			MainForm form;
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
			{
				object old = key.GetValue("Communication");
				key.SetValue("Communication", "NORDY");
				try { form = new MainForm(); }
				finally { if (old == null) key.DeleteValue("Communication"); else key.SetValue("Communication", old); }
			}
			MainForm.OpcServers[0].Path = "127.0.0.1";
			MainForm.OpcServers[0].appID = (string)MainForm.m_ClientClass.GetServers("127.0.0.1")[0];
			MainForm.OpcServers[0].Description = "local";
			MainForm.OpcServers[0].ServerID = 0;
			Ui.Call(form, "ViewAllServers");
			TreeView servers = Ui.Get<TreeView>(form, "serverTV");
			servers.SelectedNode = servers.Nodes[0];
			Ui.Call(form, "serverTV_DoubleClick", form, EventArgs.Empty);
			return form;
		}

		[Fact]
		public void BrowsingAServerListsItsBranchesAndItems()
		{
			using (MainForm form = FormWithLocalServer())
			{
				TreeNode branch = Ui.Get<TreeView>(form, "itemTV").Nodes.Cast<TreeNode>().Single();
				Assert.Equal("Channel", branch.Text);
				Assert.Contains("Channel.CombA_01", branch.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(1, MainForm.OpcServers[0].ItemsHT.Count);
			}
		}

		[Fact]
		public void RunShowsLiveValuesAndSplitsThemIntoChildItems()
		{
			using (MainForm form = FormWithLocalServer())
			{
				TreeView items = Ui.Get<TreeView>(form, "itemTV");
				items.SelectedNode = items.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Channel.CombA_01");
				Ui.Call(form, "addItemBtn_Click", form, EventArgs.Empty);
				Assert.Empty(Ui.Answering(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty)));

				DataTable table = MainForm.OpcServers[0].Grid.DeviceDataTable;
				DateTime end = DateTime.Now.AddSeconds(10);
				while ((string)table.Rows[0][2] == "" && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }

				Assert.Equal("Channel.CombA_01", table.Rows[0][0]);
				Assert.NotEqual("", table.Rows[0][2]);
				var children = MainForm.OpcServers[0].OpcItem[0].ChildrenItems.Cast<OPC_ChildItem.ChildItm>().ToList();
				Assert.IsType<float>(children[0].Value);
				// The reading's time travels as big-endian milliseconds and days.
				Assert.Equal(DateTime.Today, ((DateTime)children[2].Value).Date);
			}
		}
	}
}
