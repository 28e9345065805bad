using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Browse an OPC server's items and its .dev files, live OPC values into the
	/// device table, OPC projects (OPC client: the SLIK-DA stand-in and its server on this
	/// machine).</summary>
	public class OpcTests
	{
		public OpcTests() { Recorded.Install(); }

		/// <summary>A MainForm built with OPC chosen in the options, holding one server on this
		/// machine in the device manager.</summary>
		static MainForm FormWithLocalServer()
		{
			MainForm form = Recorded.FormUsing("NORDY");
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

		/// <summary>The browsed items added to the server's table as the user adds them.</summary>
		internal static void AddItems(MainForm form, params string[] names)
		{
			TreeView items = Ui.Get<TreeView>(form, "itemTV");
			foreach (string name in names)
			{
				items.SelectedNode = items.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
				Ui.Call(form, "addItemBtn_Click", form, EventArgs.Empty);
			}
		}

		[Fact]
		public void DeviceFileIsSavedListedAndLoadsBackTheServerAndItsItems()
		{
			using (MainForm form = FormWithLocalServer())
			{
				AddItems(form, "Channel.CombA_01", "Channel.CombA_02");
				MainForm.OpcServers[0].OpcItem[0].Alliance = "A <1> & 2";
				string path = Path.Combine(MainForm.AppPath, "opc-test.dev");
				try
				{
					Assert.Empty(Ui.Driving(() => Ui.Call(form, "saveDeviceFileBtn_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(path)));
					ComboBox files = Ui.Get<ComboBox>(form, "filesComboBox");
					Ui.Call(form, "filesComboBox_DropDown", form, EventArgs.Empty);
					Assert.Contains("opc-test.dev", files.Items.Cast<object>().Select(o => o.ToString()));
					files.SelectedItem = "blank.dev";
					Assert.Equal(255, MainForm.OpcServers[0].ServerID);

					Assert.Empty(Ui.Driving(() => files.SelectedItem = "opc-test.dev"));
					Assert.Equal("127.0.0.1", MainForm.OpcServers[0].Path);
					Assert.Equal("local", MainForm.OpcServers[0].Description);
					Assert.Equal(new[] { "Channel.CombA_01", "Channel.CombA_02", "" }, MainForm.OpcServers[0].OpcItem.Take(3).Select(i => i.TagName));
					Assert.Equal(3, MainForm.OpcServers[0].OpcItem[1].ChildrenItems.Count);
					TreeNode server = Ui.Get<TreeView>(form, "serverTV").Nodes.Cast<TreeNode>().Single();
					Assert.Equal(new[] { "A <1> & 2", "Channel.CombA_02" }, server.Nodes.Cast<TreeNode>().Select(n => n.Text));

					// A file that cannot be written is reported, not taken as saved.
					using (new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None))
						Assert.Contains(Ui.Driving(() => Ui.Call(form, "saveDeviceFileBtn_Click", form, EventArgs.Empty), DialogResult.Yes, Ui.FileDialogAnswer(path)), b => b.StartsWith("Save File"));
				}
				finally { File.Delete(path); }
			}
		}

		[Fact]
		public void ProjectIsSavedListedLoadedAndItsWidgetsShowTheServersValues()
		{
			using (MainForm form = FormWithLocalServer())
			{
				// The CombC items hold the channels' alarm set points (the stand-in's: high 90, low 10).
				AddItems(form, "Channel.CombA_01", "Channel.CombA_02", "Channel.CombC_01", "Channel.CombC_02");
				MainForm.OpcServers[0].Description = "local & <1>";
				Ui.Call(form, "ViewAllServers");
				// Two displays, each bound to the Value of one item (as the widget setup binds it),
				// with the internal alarm that the OPC client's dialog offers in place of set points.
				ComboBox widgets = Ui.Get<ComboBox>(form, "widgetsComboBox");
				for (int w = 0; w < 2; w++)
				{
					widgets.SelectedIndex = 0;
					bool offered = false;
					Ui.Driving(() => widgets.SelectedIndex = 5, DialogResult.OK, (typeof(WidgetConfigDlg), f =>
					{
						var dlg = (WidgetConfigDlg)f;
						dlg.setuptabControl.SelectedTab = dlg.alarmstabPage;
						offered = dlg.internalAlarmcheckBox.Visible && !Ui.Get<TextBox>(dlg, "hAlarmSPtextBox").Enabled && !Ui.Get<TextBox>(dlg, "lAlarmSPtextBox").Enabled;
						if (offered) dlg.internalAlarmcheckBox.Checked = true;
						dlg.okBtn.PerformClick();
					}));
					Assert.True(offered);
					var display = (SmallDisplayDoubleWidget)MainForm.TheSmallDoubleWidgets[w];
					var d = display.Digital_S;
					d.id = "0." + w + ".0";
					d.name = MainForm.OpcServers[0].appID + " [local & <1>]\\Channel.CombA_0" + (w + 1) + "\\Value";
					display.Digital_S = d;
					display.IsActivated = true;
				}
				string path = Path.Combine(MainForm.AppPath, "opc-test.prj");
				try
				{
					Assert.Empty(Ui.Driving(() => Ui.Call(form, "saveProjectBtn_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(path)));
					ComboBox projects = Ui.Get<ComboBox>(form, "projectscomboBox");
					Ui.Call(form, "projectscomboBox_DropDown", projects, EventArgs.Empty);
					Assert.Contains("opc-test.prj", projects.Items.Cast<object>().Select(o => o.ToString()));

					// Loaded through ProjectIPDlg, which lists the project's server; Connect runs it.
					object[] listed = null;
					Assert.Empty(Ui.Driving(() => projects.SelectedItem = "opc-test.prj", DialogResult.OK, (typeof(ProjectIPDlg), f =>
					{
						listed = ((ProjectIPDlg)f).ipscomboBox.Items.Cast<object>().ToArray();
						((ProjectIPDlg)f).connectbtn.PerformClick();
					})));
					Assert.Equal(new object[] { "127.0.0.1" }, listed);
					Assert.Equal(new[] { "Channel.CombA_01", "Channel.CombA_02" }, MainForm.OpcServers[0].OpcItem.Take(2).Select(i => i.TagName));
					var shown = MainForm.TheSmallDoubleWidgets.Cast<SmallDisplayDoubleWidget>().ToList();
					Assert.Equal(2, shown.Count);
					Ui.Until(() => shown.All(s => s.displayDoubleCtl.Value != 0));
					// The stand-in's values run between 5 and 95.
					Assert.All(shown, s => Assert.InRange(s.displayDoubleCtl.Value, 5, 95));
					// Each alarm label is shown exactly while its value is above 90 or below 10,
					// watched until both states are seen. The widgets are watched on a form of their
					// own, the OPC tab being behind the registration check.
					using (var host = new Form())
					{
						host.Controls.AddRange(shown.ToArray());
						host.Show();
						bool on = false, off = false;
						Ui.Until(() =>
						{
							foreach (SmallDisplayDoubleWidget s in shown)
							{
								double v = s.displayDoubleCtl.Value;
								Assert.Equal(v > 90 || v < 10, s.alarmLabel.Visible);
								if (s.alarmLabel.Visible) on = true; else off = true;
							}
							return on && off;
						}, 20);
						Assert.True(on && off);
					}
				}
				finally { File.Delete(path); }
			}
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
				AddItems(form, "Channel.CombA_01");
				// A second server with no items yet: its grid is empty and Run still runs.
				MainForm.OpcServers[1].Path = "127.0.0.1";
				MainForm.OpcServers[1].appID = MainForm.OpcServers[0].appID;
				MainForm.OpcServers[1].Description = "spare";
				MainForm.OpcServers[1].ServerID = 1;
				Assert.Empty(Ui.Driving(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty)));
				Assert.Equal("Stop", Ui.Get<Button>(form, "runBtn").Text);

				DataTable table = MainForm.OpcServers[0].Grid.DeviceDataTable;
				Ui.Until(() => (string)table.Rows[0][2] != "");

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
