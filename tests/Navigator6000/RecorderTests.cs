using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using global::Navigator6000;
using Microsoft.Win32;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Jobs against the recorder stand-in (stubs/device): device manager, Run/Stop,
	/// real-time view, record to PC, files over FTP, live display, audit log, project IPs.</summary>
	public class RecorderTests
	{
		static MainForm ModbusForm()
		{
			Device.Start();
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
			{
				object old = key.GetValue("Communication");
				key.SetValue("Communication", "MODBUS");
				try { return new MainForm(); }
				finally { if (old == null) key.DeleteValue("Communication"); else key.SetValue("Communication", old); }
			}
		}

		/// <summary>Pumps messages until done() or seconds pass.</summary>
		static void Until(Func<bool> done, int seconds = 10)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
		}

		/// <summary>Runs action; the first shown form of type T is handled by fill.</summary>
		static void WithDialog<T>(Action action, Action<T> fill) where T : Form
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			bool done = false;
			timer.Tick += delegate
			{
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null || done) return;
				done = true;
				fill(f);
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			Assert.True(done, typeof(T).Name + " was not shown");
		}

		/// <summary>The recorder added through OpcServerBrowser (its Modbus probe answered).</summary>
		static void AddRecorder(MainForm form, string rate = "2")
		{
			WithDialog<OpcServerBrowser>(() => Ui.Call(form, "btnAddOpcServer_Click", form, EventArgs.Empty), d =>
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
			servers.SelectedNode = servers.Nodes[0];
			Ui.Call(form, "serverTV_DoubleClick", form, EventArgs.Empty);
			TreeView items = Ui.Get<TreeView>(form, "itemTV");
			foreach (string name in names)
			{
				items.SelectedNode = items.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
				Ui.Call(form, "addItemBtn_Click", form, EventArgs.Empty);
			}
		}

		/// <summary>Runs open and answers the (Mono) file dialog it shows with path.</summary>
		static void FileDialogAnswer(string path, Action open)
		{
			WithDialog<Form>(open, f =>
			{
				var dialog = (FileDialog)f.GetType().GetField("owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f);
				Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
				Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
			});
		}

		[Fact]
		public void DeviceFileIsSavedListedLoadedAndDeletedAndTheRateIsTwoOrFourSeconds()
		{
			using (MainForm form = ModbusForm())
			{
				AddRecorder(form);
				PickItems(form, "Channel.Value_03");
				string file = Path.Combine(MainForm.AppPath, "rectest.dev");
				FileDialogAnswer(file, () => Ui.Call(form, "saveDeviceFileBtn_Click", form, EventArgs.Empty));
				Assert.Contains("Channel.Value_03", File.ReadAllText(file));

				ComboBox files = Ui.Get<ComboBox>(form, "filesComboBox");
				Ui.Call(form, "filesComboBox_DropDown", form, EventArgs.Empty);
				Assert.Contains("rectest.dev", files.Items.Cast<object>().Select(o => o.ToString()));
				files.SelectedItem = "blank.dev";
				Assert.Equal("", MainForm.m_ModbusDeviceMgrServer[0].IP);
				files.SelectedItem = "rectest.dev";
				Assert.Equal(Device.Ip, MainForm.m_ModbusDeviceMgrServer[0].IP);
				Assert.True(MainForm.m_ModbusDeviceMgrServer[0].channels[2].value_needed);

				TreeView servers = Ui.Get<TreeView>(form, "serverTV");
				servers.SelectedNode = servers.Nodes[0];
				var rate = new MenuItem("Update Rate");
				// The dialog closed as it opens gives 0 s: refused.
				var boxes = Ui.Answering(() => Ui.Call(form, "serverContextMenuItem_Click", rate, EventArgs.Empty));
				Assert.Contains("can only be 2 or 4", boxes.Last());
				Assert.Equal(2000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);
				WithDialog<UpdateRateDlg>(() => Ui.Call(form, "serverContextMenuItem_Click", rate, EventArgs.Empty), d =>
				{
					Ui.Get<TextBox>(d, "updateRateTextBox").Text = "4";
					Ui.Call(d, "okBtn_Click", d, EventArgs.Empty);
				});
				Assert.Equal(4000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);

				WithDialog<DeleteFileDlg>(() => Ui.Call(form, "deletefileBtn_Click", form, EventArgs.Empty), d =>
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
			using (MainForm form = ModbusForm())
			{
				AddRecorder(form);
				Assert.Equal(Device.Ip, MainForm.m_ModbusDeviceMgrServer[0].IP);
				Assert.Equal(2000, MainForm.m_ModbusDeviceMgrServer[0].UpdateRate);
				PickItems(form, "Channel.Value_01", "Channel.PointTag_02", "Channel.EngUnit_02", "Channel.High_01");
				Assert.Empty(Ui.Answering(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty)));

				DataTable table = MainForm.m_ModbusDeviceMgrServer[0].Grid.DeviceDataTable;
				Until(() => table.Rows.Cast<DataRow>().All(r => (string)r[2] != ""));
				string Cell(string item) => (string)table.Rows.Cast<DataRow>().Single(r => ((string)r[0]).EndsWith(item))[2];
				float v = float.Parse(Cell("Value_01"));
				Assert.InRange(v, 10, 90);
				Assert.StartsWith("CH02", Cell("PointTag_02"));
				Assert.StartsWith("%", Cell("EngUnit_02"));
				Assert.Equal("100.000", Cell("High_01"));

				Ui.Answering(() => Ui.Call(form, "runBtn_Click", form, EventArgs.Empty));
				Assert.True(Ui.Get<bool>(MainForm.m_ModbusDeviceMgrServer[0].myModbus, "m_MdbusTerminate"));
				Assert.Equal(0, MainForm.m_ModbusDeviceMgrServer[0].RunningType);
			}
		}
	}
}
