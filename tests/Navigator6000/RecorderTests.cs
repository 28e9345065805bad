/*
 * Drives the main form end to end against the recorder at Device.Ip. Each test builds its form
 * with ModbusForm, which starts the device, shows the form and points AppPath at a fresh temp
 * folder holding copies of blank.dev and blank.prj. The helpers AddRecorder, PickItems,
 * AddRecordPanel and SaveProject go through the same dialogs a user would. The tests then check
 * the static tables MainForm.m_ModbusDeviceMgrServer and m_RecordDataCharts, the files written
 * under the folder and the files on the device under Device.Root. Those tables are static and
 * outlive a form, so Dispose has to close every form and stop the pollers before the next test
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Jobs against the recorder stand-in (stubs/device): device manager, Run/Stop,
	/// real-time view, record to PC, files over FTP, live display, audit log, project IPs.</summary>
	public class RecorderTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so Recorded.Install runs once per test,
		/// before any form exists.
		/// </summary>
		public RecorderTests() { Recorded.Install(); }

		/// <summary>The program's folder for these tests: its .dev/.prj files and downloads.</summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "rec" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// Holds every form made by ModbusForm, so that Dispose can close it. A form created any
		/// other way is not tracked here.
		/// </summary>
		readonly System.Collections.Generic.List<MainForm> forms = new System.Collections.Generic.List<MainForm>();

		public void Dispose()
		{
			// Closed as the user closes it: recording, polling, timers and hooks end.
			foreach (MainForm form in forms)
			{
				// Close runs before Dispose so that the form's closing handlers run as they would
				// when the user closes it.
				Ui.Driving(form.Close);
				form.Dispose();
			}
			// Pollers still running end before the next test replaces the devices.
			foreach (var device in MainForm.m_ModbusDeviceMgrServer ?? new NavigatorStructClass.S_ModbusServre[0])
				device.myModbus?.Modbus_ReceiveStop();
			Ui.Until(() => false, 1);
			// The folder exists only if ModbusForm ran, so tests that never built a form skip the
			// delete.
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}

		/// <summary>
		/// Sets AppPath only after the form is shown, so everything the test saves, lists or
		/// deletes goes under dir. The copied blank.dev and blank.prj give the file lists a second
		/// entry to switch to. Selecting blank.dev clears slot 0's IP to "".
		/// </summary>
		MainForm ModbusForm()
		{
			Device.Start();
			MainForm form = Recorded.FormUsing("MODBUS");
			Ui.Driving(() => { form.Show(); Application.DoEvents(); });
			Directory.CreateDirectory(dir);
			foreach (string f in new[] { "blank.dev", "blank.prj" })
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(dir, f));
			MainForm.AppPath = dir;
			forms.Add(form);
			return form;
		}

		/// <summary>The recorder added through OpcServerBrowser (its Modbus probe answered).</summary>
		static void AddRecorder(MainForm form, string rate = "2")
		{
			// Opens the server browser through the form's Add handler. The find button must list
			// at least one server before OK, or the assert fails inside the dialog. The default
			// rate "2" is stored as 2000 ms.
			Ui.WithDialog<OpcServerBrowser>(() => Ui.Call(form, "btnAddOpcServer_Click", form, EventArgs.Empty), d =>
			{
				Ui.Get<TextBox>(d, "ipTextBox").Text = Device.Ip;
				d.findBtn.PerformClick();
				Assert.NotEmpty(Ui.Get<ListBox>(d, "opcserverList").Items);
				Ui.Get<TextBox>(d, "descripTextBox").Text = "rec";
				Ui.Get<TextBox>(d, "updateRateTextbox").Text = rate;
				d.btnOK.PerformClick();
			});
		}

		static void PickItems(MainForm form, params string[] names)
		{
			TreeView servers = Ui.Get<TreeView>(form, "serverTV");
			// Selects the first server node, so this assumes the recorder is the first server in
			// the tree. The double-click opens the item picker that OpcTests.AddItems fills.
			servers.SelectedNode = servers.Nodes[0];
			Ui.Call(form, "serverTV_DoubleClick", form, EventArgs.Empty);
			OpcTests.AddItems(form, names);
		}

		[Fact]
		public void DeviceFileIsSavedListedLoadedAndDeletedAndTheRateIsTwoOrFourSeconds()
		{
			MainForm form = ModbusForm();
			{
				AddRecorder(form);
				PickItems(form, "Channel.Value_03");
				// Index 2 is the entry for Value_03. The text holds <, > and &, so the round trip
				// through the .dev file is checked for those characters.
				MainForm.m_ModbusDeviceMgrServer[0].channels[2].value_alliance = "V <3> & 4_03";
				string file = Path.Combine(dir, "rectest.dev");
				Ui.Driving(() => Ui.Call(form, "saveDeviceFileBtn_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(file));
				Assert.Contains("Channel.Value_03", File.ReadAllText(file));

				ComboBox files = Ui.Get<ComboBox>(form, "filesComboBox");
				// The file list is refreshed only by this DropDown handler, so the new file shows
				// up only after the handler runs.
				Ui.Call(form, "filesComboBox_DropDown", form, EventArgs.Empty);
				Assert.Contains("rectest.dev", files.Items.Cast<object>().Select(o => o.ToString()));
				// Selecting a file loads it. blank.dev empties slot 0's IP, and rectest.dev then
				// brings back the IP together with channel 3's needed flag and text.
				files.SelectedItem = "blank.dev";
				Assert.Equal("", MainForm.m_ModbusDeviceMgrServer[0].IP);
				files.SelectedItem = "rectest.dev";
				Assert.Equal(Device.Ip, MainForm.m_ModbusDeviceMgrServer[0].IP);
				Assert.True(MainForm.m_ModbusDeviceMgrServer[0].channels[2].value_needed);
				Assert.Equal("V <3> & 4_03", MainForm.m_ModbusDeviceMgrServer[0].channels[2].value_alliance);

				TreeView servers = Ui.Get<TreeView>(form, "serverTV");
				servers.SelectedNode = servers.Nodes[0];
				// The sender is a menu item titled Update Rate, as the server context menu would
				// pass it.
				var rate = new MenuItem("Update Rate");
				// The dialog closed as it opens gives 0 s: refused.
				var boxes = Ui.Driving(() => Ui.Call(form, "serverContextMenuItem_Click", rate, EventArgs.Empty));
				// A rate of 0 is refused and leaves UpdateRate at 2000 ms. Only 2 or 4 seconds are
				// accepted.
				Assert.Contains("can only be 2 or 4", boxes.Last());
				Assert.Equal(2000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);
				Ui.WithDialog<UpdateRateDlg>(() => Ui.Call(form, "serverContextMenuItem_Click", rate, EventArgs.Empty), d =>
				{
					Ui.Get<TextBox>(d, "updateRateTextBox").Text = "4";
					Ui.Call(d, "okBtn_Click", d, EventArgs.Empty);
				});
				// A rate of 4 seconds is stored as 4000 ms, that is, seconds times 1000.
				Assert.Equal(4000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);

				// Choosing rectest.dev in the delete dialog and answering OK removes the file from
				// disk.
				Ui.WithDialog<DeleteFileDlg>(() => Ui.Call(form, "deletefileBtn_Click", form, EventArgs.Empty), d =>
				{
					d.fileListBox.SelectedItem = "rectest.dev";
					d.DialogResult = DialogResult.OK;
				});
				Assert.False(File.Exists(file));
			}
		}

		[Fact]
		public void RunShowsTheRecordersValuesTagsAndUnitsAndStopEndsPolling()
		{
			MainForm form = ModbusForm();
			{
				AddRecorder(form);
				Assert.Equal(Device.Ip, MainForm.m_ModbusDeviceMgrServer[0].IP);
				Assert.Equal(2000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);
				PickItems(form, "Channel.Value_01", "Channel.PointTag_02", "Channel.EngUnit_02", "Channel.High_01");
				Assert.Empty(Ui.Driving(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty)));

				DataTable table = MainForm.m_ModbusDeviceMgrServer[0].Grid.DeviceDataTable;
				// Finds the one row whose first column ends with the item name and returns column
				// 2 as text. Single throws if no row matches or if two rows share that ending.
				string Cell(string item) => (string)table.Rows.Cast<DataRow>().Single(r => ((string)r[0]).EndsWith(item))[2];
				// Values arrive from the poller after Run returns. The test waits until High_01
				// shows 100.000 (three decimals) before it reads the other cells.
				Ui.Until(() => Cell("High_01") == "100.000");
				float v = float.Parse(Cell("Value_01"));
				Assert.InRange(v, 10, 90);
				Assert.StartsWith("CH02", Cell("PointTag_02"));
				Assert.StartsWith("%", Cell("EngUnit_02"));
				Assert.Equal("100.000", Cell("High_01"));

				// A second click on Run stops it: the poller's m_MdbusTerminate flag is set and
				// RunningType goes back to 0.
				Ui.Driving(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty));
				Assert.True(Ui.Get<bool>(MainForm.m_ModbusDeviceMgrServer[0].myModbus, "m_MdbusTerminate"));
				Assert.Equal(0, MainForm.m_ModbusDeviceMgrServer[0].RunningType);
			}
		}

		/// <summary>
		/// Single fails when no child has the text, and also when several children share it.
		/// </summary>
		static TreeNode Node(TreeNodeCollection nodes, string text) => nodes.Cast<TreeNode>().Single(n => n.Text == text);

		[Fact]
		public void RecorderFilesAreBrowsedUploadedAndItsConfigOpensInTheConfigTabs()
		{
			MainForm form = ModbusForm();
			{
				Ui.Get<TextBox>(form, "ftpiptextBox").Text = Device.Ip;
				Ui.Get<TextBox>(form, "ftpusernametextBox").Text = "admin";
				Ui.Get<TextBox>(form, "ftppasswordtextBox").Text = "admin";
				Ui.Call(form, "connectbtn_Click", form, EventArgs.Empty);
				TreeView tree = Ui.Get<TreeView>(form, "filetreeView");
				// Connecting over FTP lists four drives. They are sorted before the comparison, so
				// the device's listing order does not matter.
				Assert.Equal(new[] { "CF Card", "Internal", "USB HD", "USB HD2" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));

				TreeNode sd = Node(tree.Nodes, "Internal");
				tree.SelectedNode = sd;
				// The children of Internal are loaded only by this double-click. LOG must come
				// back with ImageIndex 0.
				Ui.Call(form, "filetreeView_DoubleClick", form, EventArgs.Empty);
				Assert.Equal(0, Node(sd.Nodes, "LOG").ImageIndex);

				tree.SelectedNode = Node(sd.Nodes, "DC6000.xml");
				// The properties box shows the file under \SD Card\, the device folder behind the
				// Internal node, and gives its size in bytes as that file's length on disk.
				Assert.Single(Ui.Driving(() => Ui.Call(form, "propertymenuItem_Click", form, EventArgs.Empty)), t => t.Contains("\\SD Card\\DC6000.xml") && t.Contains(new FileInfo(Path.Combine(Device.Root, "SD Card", "DC6000.xml")).Length + " Bytes"));

				// Double-clicking the XML file opens it as the recorder's configuration. Its unit
				// tag becomes Recorder 1 and Save As is enabled.
				Assert.Empty(Ui.Driving(() => Ui.Call(form, "filetreeView_DoubleClick", form, EventArgs.Empty)));
				Assert.Equal("Recorder 1", MainForm.DataChart.System.RecorderUnitTag);
				Assert.True(Ui.Get<Button>(form, "configsaveasbtn").Enabled);

				string local = Path.Combine(dir, "note.txt");
				File.WriteAllText(local, "from the PC");
				tree.SelectedNode = Node(sd.Nodes, "LOG");
				// The upload puts the local file into the selected LOG folder. It lands as SD
				// Card\LOG\note.txt under Device.Root.
				Ui.Driving(() => Ui.Call(form, "uploadmenuItem_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(local));
				Assert.Equal("from the PC", File.ReadAllText(Path.Combine(Device.Root, "SD Card", "LOG", "note.txt")));
			}
		}

		[Fact]
		public void LiveDisplayShowsTheRecordersScreenUntilStopped()
		{
			MainForm form = ModbusForm();
			{
				Ui.Get<TextBox>(form, "livedisplayIptextBox").Text = Device.Ip;
				Ui.Get<TextBox>(form, "livedisplayUsertextBox").Text = "admin";
				Ui.Get<TextBox>(form, "livedisplaypwtextBox").Text = "admin";
				// Logs in with the typed address and credentials. Each frame fetched is written to
				// Livedata_bk.bmp in AppPath, and the picture box must match the size of the
				// device's Livedata.bmp.
				Ui.Call(form, "startlivediplaybtn_Click", form, EventArgs.Empty);
				PictureBox picture = Ui.Get<PictureBox>(form, "displaypictureBox");
				string shown = Path.Combine(dir, "Livedata_bk.bmp");
				Assert.Empty(Ui.Driving(() => Ui.Until(() => File.Exists(shown))));
				Assert.Equal(new System.Drawing.Bitmap(Path.Combine(Device.Root, "Windows", "www", "wwwpub", "Livedata.bmp")).Size, picture.Image.Size);

				// Stopping turns off livedisplaytimer and disconnects m_FTPClient.
				Ui.Call(form, "stoplivedisplaybtn_Click", form, EventArgs.Empty);
				Assert.False(Ui.Get<System.Windows.Forms.Timer>(form, "livedisplaytimer").Enabled);
				Assert.False(form.m_FTPClient.IsConnected);
			}
		}

		/// <summary>A record panel for address recording channels 1 and 2 every 2 s to file, started by
		/// hand or armed for the hour from now. A refusedRate is tried first: the boxes it shows are returned.</summary>
		static List<string> AddRecordPanel(MainForm form, string address, string file, bool armed, string refusedRate = null)
		{
			// Stays null unless a refusedRate is given.
			List<string> refused = null;
			Ui.WithDialog<RecordWidget>(() => Ui.Call(form, "recordwgtBtn_Click", form, EventArgs.Empty), d =>
			{
				// The address must have four dot-separated parts. Fewer than four throws
				// IndexOutOfRangeException on the text box assignments.
				string[] ip = address.Split('.');
				d.iptextbox1.Text = ip[0]; d.iptextbox2.Text = ip[1]; d.iptextBox3.Text = ip[2]; d.iptextBox4.Text = ip[3];
				d.descriptionTextBox.Text = "rec";
				d.filenametextBox.Text = file;
				d.recordRatetextBox.Text = "2";
				d.manualradioBtn.Checked = !armed;
				d.armradiobtn.Checked = armed;
				// The window starts now and ends an hour later. An armed panel starts recording on
				// its own inside that window, with no click on Start.
				d.recordStartdateTimePicker.Value = DateTime.Now;
				d.stoprecorddateTimePicker.Value = DateTime.Now.AddHours(1);
				d.chan1checkBox.Checked = true;
				d.chan2checkBox.Checked = true;
				if (refusedRate != null)
				{
					// After the refused rate the rate goes back to 2 and OK is pressed again. This
					// only works because a refusal leaves the dialog open.
					d.recordRatetextBox.Text = refusedRate;
					refused = Ui.Driving(() => Ui.Call(d, "okbtn_Click", d, EventArgs.Empty));
					d.recordRatetextBox.Text = "2";
				}
				Ui.Call(d, "okbtn_Click", d, EventArgs.Empty);
			});
			return refused;
		}

		[Fact]
		public void RecordToPcWritesAFileThatOpensWithTheRecordedValues()
		{
			MainForm form = ModbusForm();
			{
				string file = Path.Combine(dir, "rec.dat");
				// An empty rate is refused with the rate message and the dialog stays open.
				Assert.Contains("can only be 2 or 4", Assert.Single(AddRecordPanel(form, Device.Ip, file, false, "")));
				// The first panel added is chart 0. Its device is found by IP, not by slot number.
				RecordInfoCtl record = MainForm.m_RecordDataCharts[0];
				int slot = Array.FindIndex(MainForm.m_ModbusDeviceMgrServer, m => m.IP == Device.Ip);
				// Adding the panel marks the device as recording even before Start.
				Assert.True(MainForm.m_ModbusDeviceMgrServer[slot].IsRecording);

				Assert.Empty(Ui.Driving(() =>
				{
					Ui.Call(record, "startbtn_Click", record.startbtn, EventArgs.Empty);
					// Waits up to 20 for more than two points, so the file holds at least the two
					// points read back below.
					Ui.Until(() => record.m_RecordPointIndex > 2, 20);
					Ui.Call(record, "stopbtn_Click", record.stopbtn, EventArgs.Empty);
				}));
				// Stop clears only the ModbusRunningRecord bit. Other bits of RunningType are not
				// checked here.
				Assert.Equal(0, MainForm.m_ModbusDeviceMgrServer[slot].RunningType & MainForm.ModbusRunningRecord);

				// The file opens as a recorder file: its points hold the recorder's readings.
				// Open (behind the registration gate) reads it.
				Ui.WithDialog<AppOpenFileDlg>(() => Ui.Call(form, "openButton_Click", form, EventArgs.Empty), d =>
				{
					d.initialFiletextBox.Text = file;
					Ui.Call(d, "okbtn_Click", d, EventArgs.Empty);
				});
				// Trace 0 of the chart plot holds the file's first channel, which is recorder
				// channel 1.
				var trace = Ui.Get<Iocomp.Instrumentation.Plotting.Plot>(form, "dataChartPlot").Channels.Trace[0];
				Assert.True(trace.Count >= 2);
				Assert.InRange(trace[0].Y, 10, 90);
				// The channels' scales are saved as the recorder gives them: low 0, mid 50, high 100.
				DataRow config = Ui.Get<DB>(form, "MyDB").MyDataSet.Tables["Config"].Rows[0];
				// The values are compared as boxed floats, so the Config columns must hold float.
				// A double 0 would not be equal to 0f.
				Assert.Equal(new object[] { 0f, 50f, 100f }, new[] { "Low", "Mid", "High" }.Select(c => config[c]));

				// Deleting with Yes leaves slot 0 of m_RecordDataCharts null instead of moving
				// later panels down.
				Ui.Driving(() => Ui.Call(record, "deletebtn_Click", record.deletebtn, EventArgs.Empty), DialogResult.Yes);
				Assert.Null(MainForm.m_RecordDataCharts[0]);
			}
		}

		[Fact]
		public void ArmedRecordStartsItsOwnDeviceAndDeletingItKeepsTheNextDeviceRecording()
		{
			MainForm form = ModbusForm();
			{
				// The device manager holds another device in slot 0, so the panel's device takes
				// slot 1 while the panel is chart 0.
				MainForm.m_ModbusDeviceMgrServer[0].IP = "127.0.0.2";
				MainForm.m_ModbusDeviceMgrServer[0].UpdateRate = 2000;
				MainForm.m_ModbusDeviceMgrServer[0].IsDeviceManager = true;
				AddRecordPanel(form, Device.Ip, Path.Combine(dir, "rec.dat"), true);
				RecordInfoCtl record = MainForm.m_RecordDataCharts[0];
				Assert.Equal(Device.Ip, MainForm.m_ModbusDeviceMgrServer[1].IP);
				Assert.Empty(Ui.Driving(() =>
				{
					// No Start click is made: the armed panel has to begin recording by itself.
					Ui.Until(() => record.m_RecordPointIndex > 2, 20);
					Ui.Call(record, "stopbtn_Click", record.stopbtn, EventArgs.Empty);
				}));
				Assert.True(record.m_RecordPointIndex > 2);
				// The slot 0 device is never started by the panel, so its RunningType stays 0.
				Assert.Equal(0, MainForm.m_ModbusDeviceMgrServer[0].RunningType);

				// A second panel records a third device in slot 2. Deleting the first panel frees
				// slot 1, and the third device moves into it still recording.
				AddRecordPanel(form, "127.0.0.3", Path.Combine(dir, "rec3.dat"), false);
				Ui.Driving(() => Ui.Call(record, "deletebtn_Click", record.deletebtn, EventArgs.Empty), DialogResult.Yes);
				// Deleting the panel frees slot 1, and the device after it moves down into that
				// slot with its recording still on.
				Assert.Equal("127.0.0.3", MainForm.m_ModbusDeviceMgrServer[1].IP);
				Assert.True(MainForm.m_ModbusDeviceMgrServer[1].IsRecording);
				Assert.Equal(1, MainForm.m_ModbusDeviceMgrServer[1].myModbus.ModbusIndex); // its poller writes the clock there
			}
		}

		[Fact]
		public void APanelLeftBehindADeletedOneStartsAndRecords()
		{
			MainForm form = ModbusForm();
			{
				// Panel 0 is deleted, so panel 1 remains behind a null chart slot. Its Start must
				// still find its own device.
				AddRecordPanel(form, "127.0.0.3", Path.Combine(dir, "gone.dat"), false);
				AddRecordPanel(form, Device.Ip, Path.Combine(dir, "rec.dat"), false);
				RecordInfoCtl first = MainForm.m_RecordDataCharts[0], record = MainForm.m_RecordDataCharts[1];
				Ui.Driving(() => Ui.Call(first, "deletebtn_Click", first.deletebtn, EventArgs.Empty), DialogResult.Yes);
				Assert.Empty(Ui.Driving(() =>
				{
					Ui.Call(record, "startbtn_Click", record.startbtn, EventArgs.Empty);
					Ui.Until(() => record.m_RecordPointIndex > 2, 20);
					Ui.Call(record, "stopbtn_Click", record.stopbtn, EventArgs.Empty);
				}));
				Assert.True(record.m_RecordPointIndex > 2);
			}
		}

		[Fact]
		public void AuditLogListsTheRecordersConfigChangesAndShowsAndSavesItsLog()
		{
			MainForm form = ModbusForm();
			{
				Ui.Get<ComboBox>(form, "deviceipcomboBox").Text = Device.Ip;
				Ui.Get<ComboBox>(form, "deviceusernamecomboBox").Text = "admin";
				Ui.Get<TextBox>(form, "devicepwdtextbox").Text = "admin";
				// Logs in to the device with the typed address and user, and fills the activity
				// list from its audit log.
				Ui.Call(form, "remotebtn_Click", form, EventArgs.Empty);
				// START and END of one session make one entry: its start time and user.
				string entry = (string)Ui.Get<ListBox>(form, "logactivitylistBox").Items.Cast<object>().Single();
				// The entry is the session's start date and time to the minute, then spaces, then
				// the user.
				Assert.Matches(@"^09/28/\d{4} 14:30 +admin$", entry);

				string log = Path.Combine(dir, "DC6000.log"), saved = Path.Combine(dir, "saved.txt");
				// The device's log is copied into dir so that the file dialog opens a local copy.
				File.Copy(Path.Combine(Device.Root, "SD Card", "LOG", "DC6000.log"), log);
				string[] lines = null;
				// The first file dialog picks the copy. In the log dialog the lines are read, then
				// Save writes them to the file named by the second answer, and the dialog is
				// closed.
				Ui.Driving(() => Ui.Call(form, "devicelogmenuItem_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(log), (typeof(DeviceLogFileDlg), d =>
				{
					lines = Ui.Get<ListBox>(d, "logFileBox").Items.Cast<string>().ToArray();
					Ui.Call(d, "saveBtn_Click", d, EventArgs.Empty);
					d.Close();
				}), Ui.FileDialogAnswer(saved));
				// The dialog lists three lines with the configuration change first, while the
				// saved file starts with the power-on line. The listed order and the saved order
				// differ.
				Assert.Equal(3, lines.Length);
				Assert.EndsWith("14:45:00 Configuration changed", lines[0]);
				Assert.EndsWith("14:30:05 Power on", File.ReadAllLines(saved)[0]);
			}
		}

		/// <summary>A project saved from the dashboard: the recorder, a display of its channel 1
		/// and a trend of it (their items set as the widget setup sets them); after Run if run.</summary>
		string SaveProject(MainForm form, bool run = false)
		{
			AddRecorder(form);
			PickItems(form, "Channel.Value_01");
			Ui.Call(form, "ViewAllServers");
			// Widgets bind items by this name: IP, a space, the description in brackets, a
			// backslash, then the item.
			string item = Device.Ip + " [rec]\\Channel.Value_01";
			ComboBox widgets = Ui.Get<ComboBox>(form, "widgetsComboBox");
			// List index 5 places a SmallDisplayDoubleWidget and index 9 a TrendWidget. This is
			// the same order as the widget list checked in WidgetTests.
			Ui.Driving(() => widgets.SelectedIndex = 5, DialogResult.OK);
			Ui.Driving(() => widgets.SelectedIndex = 9, DialogResult.OK);
			var display = (SmallDisplayDoubleWidget)MainForm.TheSmallDoubleWidgets[0];
			var trend = (TrendWidget)MainForm.TheTrendWidgets[0];
			// Digital_S is changed on a copy and then assigned back to the widget.
			var d = display.Digital_S;
			d.name = item;
			display.Digital_S = d;
			display.IsActivated = trend.IsActivated = true;
			// Channel_S entries come out as object and have to be cast. The changed copy is stored
			// back at index 0.
			var channel = (TrendWidget.Channel_Struct)trend.Trend_S.Channel_S[0];
			channel.name = item;
			trend.Trend_S.Channel_S[0] = channel;
			if (run)
			{
				// the tags and units the recorder sent are saved with the project
				Assert.Empty(Ui.Driving(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty)));
				// Waits for channel 1's pointTag to arrive, so the saved project holds the tag the
				// recorder sent.
				Ui.Until(() => MainForm.m_ModbusDeviceMgrServer[0].channels[0].pointTag?.StartsWith("CH01") == true);
				Assert.StartsWith("CH01", MainForm.m_ModbusDeviceMgrServer[0].channels[0].pointTag);
			}
			string file = Path.Combine(dir, "plant.prj");
			Ui.Driving(() => Ui.Call(form, "saveProjectBtn_Click", form, EventArgs.Empty), DialogResult.OK, Ui.FileDialogAnswer(file));
			return file;
		}

		[Fact]
		public void ViewProjectShowsTheRecordersValuesInItsWidgetsAndTrends()
		{
			MainForm form = ModbusForm();
			{
				// The project is saved after Run, so the recorder's tag and unit go into
				// plant.prj.
				SaveProject(form, run: true);
				ComboBox projects = Ui.Get<ComboBox>(form, "pjcomboBox");
				Ui.Call(form, "projectscomboBox_DropDown", projects, EventArgs.Empty);
				Assert.Contains("plant.prj", projects.Items.Cast<object>());
				Assert.Empty(Ui.Driving(() =>
				{
					projects.SelectedItem = "plant.prj";
					// Waits up to 20 until the view holds one display with a positive value and a
					// trend with more than one point.
					Ui.Until(() => form.TheSmallDoubleViewWidgets.Count == 1 && ((SmallDisplayDoubleWidget)form.TheSmallDoubleViewWidgets[0]).displayDoubleCtl.Value > 0
						&& ((TrendWidget)form.TheTrendViewWidgets[0]).trendplot.Channels.Trace[0].Count > 1, 20);
				}));
				Assert.InRange(((SmallDisplayDoubleWidget)form.TheSmallDoubleViewWidgets[0]).displayDoubleCtl.Value, 10, 90);
				var trace = ((TrendWidget)form.TheTrendViewWidgets[0]).trendplot.Channels.Trace[0];
				Assert.True(trace.Count > 1);
				Assert.InRange(trace[trace.Count - 1].Y, 10, 90);
			}
		}

		[Fact]
		public void ProjectIpIsChangedButNotToAnotherDevicesIp()
		{
			MainForm form = ModbusForm();
			{
				// Slot 1 is given a second device before the save, so the project holds two IPs.
				MainForm.m_ModbusDeviceMgrServer[1].IP = "127.0.0.2";
				MainForm.m_ModbusDeviceMgrServer[1].Description = "second";
				MainForm.m_ModbusDeviceMgrServer[1].IsDeviceManager = true;
				string file = SaveProject(form);
				ComboBox projects = Ui.Get<ComboBox>(form, "projectscomboBox");
				Ui.Call(form, "projectscomboBox_DropDown", projects, EventArgs.Empty);
				Ui.WithDialog<ProjectIPDlg>(() => projects.SelectedItem = "plant.prj", d =>
				{
					// The IP dialog lists the project's IPs in device slot order.
					Assert.Equal(new[] { Device.Ip, "127.0.0.2" }, d.ipscomboBox.Items.Cast<string>());
					d.ipscomboBox.SelectedIndex = 0;
					string refused = null;
					Ui.WithDialog<IPChangeDlg>(() => d.editbtn.PerformClick(), c =>
					{
						c.newiptextBox.Text = "127.0.0.2";
						// An IP that another device already holds is refused with a message naming
						// it. The edit dialog stays open for the second try.
						refused = Ui.Driving(() => Ui.Call(c, "okbtn_Click", c, EventArgs.Empty)).Single();
						c.newiptextBox.Text = "127.0.0.3";
						Ui.Call(c, "okbtn_Click", c, EventArgs.Empty);
					});
					Assert.Contains("127.0.0.2 exists", refused);
					Assert.Equal("127.0.0.3", d.ipscomboBox.SelectedItem);
					// Cancel on the outer dialog does not undo the change. The new IP is already
					// in the file that is read below.
					d.cancelbtn.PerformClick();
				});
				string saved = File.ReadAllText(file);
				// The new IP replaces Device.Ip, while the second device's IP element stays as it
				// was.
				Assert.Contains(">127.0.0.3</", saved);
				Assert.Contains("<IP>127.0.0.2</IP>", saved);
				Assert.DoesNotContain("<IP>" + Device.Ip + "</IP>", saved);
			}
		}
	}
}
