using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Microsoft.Win32;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>N7 user annotations on the graph (kept in the data file's annotation file) and
	/// N18 adding an OPC server from OpcServerBrowser.</summary>
	public class MainFormBTests : IDisposable
	{
		readonly string dir = Path.Combine(Path.GetTempPath(), "mfb" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}

		/// <summary>Runs action; the first open form of type T is filled by fill (which closes it).</summary>
		static void WithDialog<T>(Action action, Action<T> fill) where T : Form
		{
			var timer = new Timer { Interval = 50 };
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

		static void Set(object owner, string field, object value) =>
			owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);

		/// <summary>A form showing a copy of the sample recording, as the demo start does.</summary>
		MainForm FormWithRecording(out string datFile)
		{
			Directory.CreateDirectory(dir);
			datFile = Path.Combine(dir, "Sample18A.dat");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData", "Sample18A.dat"), datFile);
			var form = new MainForm();
			Ui.Call(form, "DecodeDemo", datFile);
			Set(form, "m_FileOpened", datFile);
			return form;
		}

		[Fact]
		public void AnnotationIsKeptWithTheDataFileAndDeletedFromIt()
		{
			MainForm form = FormWithRecording(out string datFile);
			string annotationFile = Path.Combine(dir, "Sample18A.dat_Annotation.txt");
			using (form)
			{
				Plot plot = Ui.Get<Plot>(form, "dataChartPlot");
				Assert.True(plot.Channels.Trace[0].Count > 0);
				Set(form, "PlotMouseDown_x", plot.Width / 2);
				Set(form, "PlotMouseDown_y", plot.Height / 2);
				WithDialog<GraphTextAnnotationForm>(() => Ui.Call(form, "datatextmenuItem_Click", form, EventArgs.Empty), d =>
				{
					d.graphAnnotationtextBox.Text = "heater on";
					d.okbtn.PerformClick();
				});
				Assert.Contains("heater on", File.ReadAllText(annotationFile));
			}

			// The file read again brings the note back on its channel.
			using (form = FormWithRecording(out datFile))
			{
				Ui.Call(form, "LoadUserAnnotation");
				Ui.Call(form, "MakeUserAnnotationVisible", true);
				MainForm.S_GraphAnnotation note = form.m_GraphAnnotations[0];
				Assert.Equal("heater on", note.graphTextAnnotation.Text);
				Assert.True(note.chanNum >= 0);
				Assert.True(note.graphTextAnnotation.Visible);
				Assert.Contains(note.graphTextAnnotation, Ui.Get<Plot>(form, "dataChartPlot").Annotations);
				Assert.Equal(-1, form.m_GraphAnnotations[1].chanNum);

				// Delete in the edit box removes it from the plot and the file.
				Ui.Answering(() => Ui.Call(form, "graphTextAnnotation_DoubleClick", note.graphTextAnnotation, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), DialogResult.No);
				Assert.Equal(-1, form.m_GraphAnnotations[0].chanNum);
				Assert.DoesNotContain(note.graphTextAnnotation, Ui.Get<Plot>(form, "dataChartPlot").Annotations);
				Assert.False(File.Exists(annotationFile));
			}
		}

		static MainForm FormUsing(string communication)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
			{
				object old = key.GetValue("Communication");
				key.SetValue("Communication", communication);
				try { return new MainForm(); }
				finally { if (old == null) key.DeleteValue("Communication"); else key.SetValue("Communication", old); }
			}
		}

		[Fact]
		public void ModbusItemPickedFromTheListMarksThatChannelField()
		{
			using (MainForm form = FormUsing("MODBUS"))
			{
				MainForm.m_ModbusDeviceMgrServer[0].IP = "127.0.0.1";
				MainForm.m_ModbusDeviceMgrServer[0].Description = "rec";
				MainForm.m_ModbusDeviceMgrServer[0].IsDeviceManager = true;
				Ui.Call(form, "ViewAllServers");
				TreeView servers = Ui.Get<TreeView>(form, "serverTV");
				servers.SelectedNode = servers.Nodes[0];
				Ui.Call(form, "serverTV_DoubleClick", form, EventArgs.Empty);
				TreeView items = Ui.Get<TreeView>(form, "itemTV");
				items.SelectedNode = items.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Channel.Alarm2SetPoint_03");
				Assert.Empty(Ui.Answering(() => Ui.Call(form, "addItemBtn_Click", form, EventArgs.Empty)));

				Assert.True(MainForm.m_ModbusDeviceMgrServer[0].channels[2].alarm2SP_needed);
				Assert.False(MainForm.m_ModbusDeviceMgrServer[0].channels[2].alarm1SP_needed);
				Assert.Equal(MainForm.MaxChannels * MainForm.MAX_CHANNEL_ITEM, items.Nodes[0].Nodes.Count);
			}
		}

		[Fact]
		public void AddingAnOpcServerPutsItInTheFirstFreeSlotAndTheTree()
		{
			using (MainForm form = FormUsing("NORDY"))
			{
				WithDialog<OpcServerBrowser>(() => Ui.Call(form, "btnAddOpcServer_Click", form, EventArgs.Empty), d =>
				{
					Ui.Get<TextBox>(d, "ipTextBox").Text = "127.0.0.1";
					d.findBtn.PerformClick();
					ListBox servers = Ui.Get<ListBox>(d, "opcserverList");
					servers.SelectedIndex = 0;
					Ui.Get<TextBox>(d, "descripTextBox").Text = "boiler";
					d.btnOK.PerformClick();
				});
				TreeView tree = Ui.Get<TreeView>(form, "serverTV");
				Assert.Equal(MainForm.OpcServers[0].appID + " [boiler]", tree.Nodes.Cast<TreeNode>().Single().Text);
				Assert.Equal(0, MainForm.OpcServers[0].ServerID);
				Assert.Equal("127.0.0.1", MainForm.OpcServers[0].Path);
				Assert.Equal(2000, MainForm.OpcServers[0].UpdateRate);
			}
		}
	}
}
