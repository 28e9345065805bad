/*
 * Tests dashboard widgets, placed on MainForm from widgetsComboBox or built alone on a plain Form
 * or inside a WidgetConfigDlg, by calling their handlers and checking controls, files and
 * MainForm's static widget lists. Each test gets its own temp folder: the constructor creates it
 * and Dispose removes it. The project test writes into the form's own AppPath instead and deletes
 * that file in finally. The live-value test fills MainForm.OpcServers and the widget lists by
 * hand, then fires the update timers' Tick handlers directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Dashboard widgets (add, edit, delete, .wgt templates, trend setup, live values) and view projects.</summary>
	public class WidgetTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "wgt-" + Guid.NewGuid().ToString("N"));

		public WidgetTests() { Directory.CreateDirectory(dir); Recorded.Install(); }
		/// <summary>
		/// The delete is recursive. It throws if a file in the folder is still open.
		/// </summary>
		public void Dispose() { Directory.Delete(dir, true); }

		[Fact]
		public void EachTypeFromTheWidgetListIsPlacedOnTheDashboard()
		{
			using (var form = new MainForm())
			{
				var list = Ui.Get<ComboBox>(form, "widgetsComboBox");
				// Indexes 1 to 9 are each selected once. Index 0 is never selected. Placement
				// order follows the index order.
				for (int i = 1; i <= 9; i++)
					Ui.Driving(() => list.SelectedIndex = i, DialogResult.OK);

				var placed = Ui.Get<Panel>(form, "designpageTopPanel").Controls.Cast<Control>().Select(c => c.GetType());
				Assert.Equal(new[] { typeof(SmallThermometerWgt), typeof(LargeThermometerWidget), typeof(SmallDigitalWidget),
					typeof(LargeDigitalWidget), typeof(SmallDisplayDoubleWidget), typeof(LargeDisplayDoubleWidget),
					typeof(SmallBarWidget), typeof(LargeBarWiget), typeof(TrendWidget) }, placed);
				// Two bar types are placed, but TheBarWidgets holds exactly one entry.
				Assert.Single(MainForm.TheBarWidgets);
			}
		}

		[Fact]
		public void DoubleClickEditsTheWidgetAndDeleteRemovesIt()
		{
			using (var dashboard = new Form())
			{
				// The bar gets an empty tree and the temp folder, which its config dialog
				// receives.
				var bar = new LargeBarWiget { m_serverTV = new TreeView(), m_apppath = dir };
				dashboard.Controls.Add(bar);
				dashboard.Show();

				Ui.WithDialog<WidgetConfigDlg>(() => Ui.Call(bar, "panelBar_DoubleClick", bar, EventArgs.Empty), d =>
				{
					Ui.Get<TextBox>(d, "maxtextBox").Text = "250";
					// Label entry 1 is picked, created, then given its text before OK. The result
					// is Labels[0], parented on panelBar.
					d.labelscomboBox.SelectedIndex = 1;
					Ui.Call(d, "labelcreateBtn_Click", null, EventArgs.Empty);
					Ui.Get<TextBox>(d, "labeltextBox").Text = "Tank 1";
					Ui.Call(d, "okBtn_Click", null, EventArgs.Empty);
				});
				Assert.Equal(250, bar.gaugeLinear.ScaleRange.Max);
				Assert.Equal("Tank 1", bar.Labels[0].label.Text);
				Assert.Same(bar.panelBar, bar.Labels[0].Parent);
				Assert.False(bar.IsDeleted);

				// The second double-click deletes the widget, with Yes answering the confirmation,
				// and IsDeleted becomes true.
				Ui.WithDialog<WidgetConfigDlg>(() => Ui.Call(bar, "panelBar_DoubleClick", bar, EventArgs.Empty),
					d => Ui.Driving(() => Ui.Call(d, "deleteBtn_Click", null, EventArgs.Empty), DialogResult.Yes));
				Assert.True(bar.IsDeleted);
			}
		}

		[Fact]
		public void TrendChannelIsDeletedAndAddedBackWithItsStyleAndUpdateRate()
		{
			// WidgetType 8 opens the trend setup, which starts with 18 channels.
			using (var dlg = new WidgetConfigDlg(new TreeView(), dir, 0) { WidgetType = 8 })
			{
				dlg.Show();
				TrendSetupTabCtl setup = dlg.m_trendTabCtl;
				var plot = setup.m_trendWidget.trendplot;
				setup.ChanneklistBox.SelectedIndex = 0;
				Ui.Call(setup, "deleteChanBtn_Click", null, EventArgs.Empty);
				Assert.Equal(17, plot.Channels.Count);
				// After the first channel is removed, the first Y axis takes the name of the new
				// first channel.
				Assert.Equal(plot.Channels[0].Name, plot.YAxes[0].Name); // the Y axis follows the channel now first

				Ui.Call(setup, "addChanBtn_Click", null, EventArgs.Empty);
				var pick = setup.channelstabPage.Controls.OfType<ChannelListCtl>().Single();
				// Only the removed Channel 1 is offered. Picking it appends it at index 17, so the
				// order becomes channels 2 to 18 and then 1.
				Assert.Equal(new object[] { "Channel 1" }, pick.availableChannelsList.Items.Cast<object>());
				pick.availableChannelsList.SelectedIndex = 0;
				Ui.Call(pick, "availableChannelsList_Click", null, EventArgs.Empty);
				Assert.Equal("Channel 1", plot.Channels[17].Name);
				Assert.Equal(18, setup.m_trendWidget.Trend_S.Channel_S.Count);
				Assert.Equal(17, setup.ChanneklistBox.SelectedIndex);

				Ui.Get<ComboBox>(setup, "lineTypecomboBox").SelectedIndex = 2;
				// Line type index 2 sets the Dash pen on the re-added trace 17.
				Assert.Equal(Iocomp.Types.PlotPenStyle.Dash, plot.Channels.Trace[17].Trace.Style);
				Ui.Get<TextBox>(setup, "updateRatetextBox").Text = "5";
				// A rate of 5 seconds becomes an interval of 5000 ms.
				Assert.Equal(5000, setup.m_trendWidget.Trend_S.UpdateRate.Interval);
			}
		}

		[Fact]
		public void TemplateIsSavedListedLoadedAndDeleted()
		{
			string path = Path.Combine(dir, "tank.wgt");
			// WidgetType 5 gives the dialog an m_doubleWidget to edit.
			using (var dlg = new WidgetConfigDlg(new TreeView(), dir, 0) { WidgetType = 5 })
			{
				dlg.Show();
				var highAlarm = Ui.Get<TextBox>(dlg, "hAlarmSPtextBox");
				highAlarm.Text = "75";
				var bound = dlg.m_doubleWidget.Digital_S;
				// The name holds brackets, &, a backslash and <>, so the template file has to keep
				// those characters.
				bound.name = "S1 [A & B]\\T<1>";
				dlg.m_doubleWidget.Digital_S = bound;
				Ui.Driving(() => Ui.Call(dlg, "saveBtn_Click", null, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(path));
				Assert.True(File.Exists(path));

				// The alarm is changed to 10, so loading the template visibly brings back 75.
				highAlarm.Text = "10";
				var templates = Ui.Get<ComboBox>(dlg, "widgetscomboBox");
				Ui.Call(dlg, "widgetscomboBox_DropDown", null, EventArgs.Empty);
				// The list starts with a placeholder, followed by the .wgt files found in dir.
				Assert.Equal(new[] { "(Select A Control)", "tank.wgt" }, templates.Items.Cast<object>().Select(o => o.ToString()));
				templates.SelectedIndex = 1;
				Assert.Equal(75, dlg.m_doubleWidget.Digital_S.HAlarmSP);
				Assert.Equal("S1 [A & B]\\T<1>", dlg.m_doubleWidget.Digital_S.name);

				// Deletes the selected template's file.
				Ui.Call(dlg, "deleteConfigBtn_Click", null, EventArgs.Empty);
				Assert.False(File.Exists(path));

				// A file that cannot be written is reported, not taken as saved.
				using (new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					var boxes = Ui.Driving(() => Ui.Call(dlg, "saveBtn_Click", null, EventArgs.Empty), DialogResult.Yes, Ui.FileDialogAnswer(path));
					Assert.Contains(boxes, b => b.StartsWith("Save File"));
				}
			}
		}

		[Fact]
		public void SavedProjectLoadsIntoTheRealTimeView()
		{
			using (var form = new MainForm())
			{
				// AppPath is the form's own folder, not dir. The project file is removed in
				// finally even if an assert fails.
				string appPath = Ui.Get<string>(form, "AppPath");
				string path = Path.Combine(appPath, "wgt-view-test.prj");
				try
				{
					Ui.Driving(() => Ui.Get<ComboBox>(form, "widgetsComboBox").SelectedIndex = 5, DialogResult.OK);
					var placed = (SmallDisplayDoubleWidget)MainForm.TheSmallDoubleWidgets[0];
					// Label 0 is replaced with a new labelControl whose text holds <, > and &,
					// which must survive the save and load.
					placed.Labels[0] = new labelControl { m_Index = 0, m_Id = "", m_Name = "" };
					placed.Labels[0].label.Text = "Tank <1> & 2";
					Ui.Driving(() => Ui.Call(form, "saveProjectBtn_Click", null, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(path));
					Assert.True(File.Exists(path));

					var projects = Ui.Get<ComboBox>(form, "pjcomboBox");
					Ui.Call(form, "projectscomboBox_DropDown", projects, EventArgs.Empty);
					// Loading the project must raise no message and place exactly one widget in
					// realtimeviewtoppanel.
					var boxes = Ui.Driving(() => projects.SelectedItem = "wgt-view-test.prj", DialogResult.OK);
					Assert.Empty(boxes);
					Assert.Single(form.TheSmallDoubleViewWidgets);
					Assert.Same(Ui.Get<Panel>(form, "realtimeviewtoppanel"), ((Control)form.TheSmallDoubleViewWidgets[0]).Parent);
					Assert.Equal("Tank <1> & 2", ((SmallDisplayDoubleWidget)form.TheSmallDoubleViewWidgets[0]).Labels[0].label.Text);
				}
				finally { File.Delete(path); }
			}
		}

		[Fact]
		public void LiveValueReachesTheWidgetItsLabelAndATrend()
		{
			using (var form = new MainForm())
			using (var dashboard = new Form())
			{
				MainForm.m_ClientUsed = "NORDY";
				// Server 0 gets appID S1 and description Plant, so the name S1 [Plant]\T101 refers
				// to its one item, T101, which has the value 42.5.
				MainForm.OpcServers[0].appID = "S1";
				MainForm.OpcServers[0].Description = "Plant";
				MainForm.OpcServers[0].OpcItem = new Opc_Item.Itm[] { new Opc_Item.Itm { Alliance = "T101", Value = 42.5 } };

				var display = new SmallDisplayDoubleWidget { IsActivated = true };
				var s = display.Digital_S;
				s.id = "0.0";
				s.name = "S1 [Plant]\\T101";
				// The high alarm of 40 is below 42.5, so the alarm label must show.
				s.HAlarmSP = 40;
				display.Digital_S = s;
				// Precision 1 makes the label text 42.5.
				display.Labels[0] = new labelControl { m_Id = "0.0", m_Name = "S1 [Plant]\\T101", m_Precision = 1 };
				dashboard.Controls.Add(display);
				dashboard.Show();
				MainForm.TheSmallDoubleWidgets.Add(display);
				// A thermometer refreshed before it, bound to an item the server no longer holds, stops only itself.
				var stale = new SmallThermometerWgt { IsActivated = true };
				// The id 0.1 names an item that the one-item array does not hold.
				stale.Thermometer_S.id = "0.1";
				MainForm.TheSmallThermometerWidgets.Add(stale);

				// The Tick handler is called directly. The display must still update even though
				// the stale thermometer is in the lists.
				Ui.Call(form, "widgetUpdateTimer_Tick", null, EventArgs.Empty);
				Assert.Equal(42.5, display.displayDoubleCtl.Value);
				Assert.True(display.alarmLabel.Visible);
				Assert.Equal("42.5", display.Labels[0].label.Text);

				var trend = new TrendWidget(dir, 0) { IsActivated = true };
				// Builds 18 channels. Only the first has id 0.0; the rest have empty ids.
				for (int c = 0; c < 18; c++)
					trend.Trend_S.Channel_S.Add(new TrendWidget.Channel_Struct { id = c == 0 ? "0.0" : "", name = "S1 [Plant]\\T101" });
				// UpdateRate.Interval is set equal to CurrentTimer.Interval. With the two equal, a
				// single tick adds exactly one point, at 42.5.
				trend.Trend_S.UpdateRate.Interval = trend.Trend_S.CurrentTimer.Interval;
				MainForm.TheTrendWidgets.Add(trend);
				Ui.Call(form, "trendUpdateTimer_Tick", null, EventArgs.Empty);
				Assert.Equal(1, trend.trendplot.Channels.Trace[0].Count);
				Assert.Equal(42.5, trend.trendplot.Channels.Trace[0][0].Y);
			}
		}
	}
}
