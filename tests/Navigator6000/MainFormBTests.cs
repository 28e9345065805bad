/*
 * Builds forms directly and reaches their private fields and handlers by reflection. The
 * annotation test copies the sample recording into a per-instance temp folder and points the form
 * at the copy, so the annotation file is written beside it and removed in Dispose. It then edits
 * and deletes an annotation through its double-click handler. The OPC test fills OpcServerBrowser
 * and then checks the static OpcServers list and the server tree.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Editing and deleting a user annotation on the graph (kept in the data file's
	/// annotation file) and adding an OPC server from OpcServerBrowser.</summary>
	public class MainFormBTests : IDisposable
	{
		public MainFormBTests() { Recorded.Install(); }

		/// <summary>
		/// A new folder for each test instance; it is only created when needed, hence the Exists
		/// check in Dispose.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "mfb" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}

		/// <summary>
		/// Writes an instance field by name, public or not. GetField gives null for an unknown
		/// name, so SetValue then throws and fails the test.
		/// </summary>
		static void Set(object owner, string field, object value) =>
			owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(owner, value);

		/// <summary>A form showing a copy of the sample recording, as the demo start does.</summary>
		MainForm FormWithRecording(out string datFile)
		{
			Directory.CreateDirectory(dir);
			string copy = datFile = Path.Combine(dir, "Sample18A.dat");
			// The sample is only copied, so the annotation file is made beside the copy.
			if (!File.Exists(copy))
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData", "Sample18A.dat"), copy);
			var form = new MainForm();
			// Load fills the graph's channel lists (and, unregistered, shows the demo file).
			Ui.Driving(() => Ui.Call(form, "MainForm_Load", form, EventArgs.Empty));
			Ui.Driving(() => Ui.Call(form, "DecodeDemo", copy));
			// m_FileOpened points at the copy, so the annotation file is the copy's path with
			// "_Annotation.txt" appended.
			Set(form, "m_FileOpened", copy);
			return form;
		}

		[Fact]
		public void AnnotationEditedAndDeletedInItsBoxChangesTheAnnotationFile()
		{
			using (MainForm form = FormWithRecording(out string datFile))
			{
				string annotationFile = Path.Combine(dir, "Sample18A.dat_Annotation.txt");
				Plot plot = Ui.Get<Plot>(form, "dataChartPlot");
				// The new annotation takes its place from the last mouse-down, set here to the
				// plot's centre.
				Set(form, "PlotMouseDown_x", plot.Width / 2);
				Set(form, "PlotMouseDown_y", plot.Height / 2);
				Ui.WithDialog<GraphTextAnnotationForm>(() => Ui.Call(form, "datatextmenuItem_Click", form, EventArgs.Empty), d =>
				{
					d.graphAnnotationtextBox.Text = "heater on";
					d.okbtn.PerformClick();
				});
				MainForm.S_GraphAnnotation note = form.m_GraphAnnotations[0];
				// Left button with a click count of 2 at position 0,0, as a double-click passes
				// it.
				var click = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);

				Ui.WithDialog<GraphTextAnnotationForm>(() => Ui.Call(form, "graphTextAnnotation_DoubleClick", note.graphTextAnnotation, click), d =>
				{
					Assert.Equal("heater on", d.graphAnnotationtextBox.Text);
					d.graphAnnotationtextBox.Text = "heater off";
					d.okbtn.PerformClick();
				});
				// One annotation gives one line, ending with a tab and the edited text.
				Assert.EndsWith("\theater off", File.ReadAllLines(annotationFile).Single());

				// Answering No to the box the double-click shows deletes the annotation: its
				// chanNum becomes -1, its text and line leave the plot, and the now empty
				// annotation file is deleted.
				Ui.Driving(() => Ui.Call(form, "graphTextAnnotation_DoubleClick", note.graphTextAnnotation, click), DialogResult.No);
				Assert.Equal(-1, form.m_GraphAnnotations[0].chanNum);
				Assert.DoesNotContain(note.graphTextAnnotation, plot.Annotations);
				Assert.DoesNotContain(note.graphLineAnnotation, plot.Annotations);
				Assert.False(File.Exists(annotationFile));
			}
		}

		[Fact]
		public void AddingAnOpcServerPutsItInTheFirstFreeSlotAndTheTree()
		{
			using (MainForm form = Recorded.FormUsing("NORDY"))
			{
				Ui.WithDialog<OpcServerBrowser>(() => Ui.Call(form, "btnAddOpcServer_Click", form, EventArgs.Empty), d =>
				{
					Ui.Get<TextBox>(d, "ipTextBox").Text = "127.0.0.1";
					d.findBtn.PerformClick();
					ListBox servers = Ui.Get<ListBox>(d, "opcserverList");
					servers.SelectedIndex = 0;
					Ui.Get<TextBox>(d, "descripTextBox").Text = "boiler";
					d.btnOK.PerformClick();
				});
				TreeView tree = Ui.Get<TreeView>(form, "serverTV");
				// The node text is the server's appID with the description in brackets. Slot 0
				// gets ServerID 0, the typed address and an update rate of 2000 that the test
				// never set.
				Assert.Equal(MainForm.OpcServers[0].appID + " [boiler]", tree.Nodes.Cast<TreeNode>().Single().Text);
				Assert.Equal(0, MainForm.OpcServers[0].ServerID);
				Assert.Equal("127.0.0.1", MainForm.OpcServers[0].Path);
				Assert.Equal(2000, MainForm.OpcServers[0].UpdateRate);
			}
		}
	}
}
