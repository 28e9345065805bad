/*
 * Each test opens a new MainForm on a 40-row, 3-channel recording written by Recorded. It then
 * drives the graph through the form's own buttons, menus and dialogs, and reads the result back
 * from the Iocomp plot's axes, channels, cursors and annotations. Buttons are pressed through
 * Press, which raises their Click handlers directly, and dialogs are answered inside Ui.Driving.
 * Dispose closes the form, so each test starts from the plot as it was first drawn.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>The graph tools on an opened recording.</summary>
	public class RecordedGraphTests : IDisposable
	{
		/// <summary>
		/// Start time of the recording. X axis positions are checked against its OLE Automation
		/// dates, since the axis Min and Span are compared with ToOADate values.
		/// </summary>
		static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
		readonly MainForm form = Recorded.Start();
		readonly string file;
		readonly Plot plot;

		public RecordedGraphTests()
		{
			// Channel c reads c*10 plus the row number mod 5, so channel 2 runs from 20 to 24. The
			// cursor test's pattern rests on that range.
			file = Recorded.Record("graph.dat", T0, 40, 3, (c, k) => c * 10 + k % 5);
			Recorded.Open(form, file);
			plot = Ui.Get<Plot>(form, "dataChartPlot");
		}

		public void Dispose() => form.Dispose();

		/// <summary>A click on one of the form's own buttons, through its wired Click event.</summary>
		internal static void Press(object owner, string button) =>
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(Ui.Get<Button>(owner, button), new object[] { EventArgs.Empty });

		[Fact]
		public void ZoomInOutAndFitChangeTheTimeSpan()
		{
			// One row a second for 40 rows puts the last point 39 s after the first. Zoom-all is
			// expected to fit exactly that span, starting at the first row.
			double first = T0.ToOADate(), last = T0.AddSeconds(39).ToOADate();
			Press(form, "zoomAllButton");
			Assert.Equal(first, plot.XAxes[0].Min, 6);
			Assert.Equal(last - first, plot.XAxes[0].Span, 6);

			// Zoom in halves the span. The two zoom-outs then double it twice, taking it from half
			// the full span to twice the full span.
			Press(form, "zoomInButton");
			Assert.Equal((last - first) / 2, plot.XAxes[0].Span, 6);
			Press(form, "zoomOutButton");
			Press(form, "zoomOutButton");
			Assert.Equal((last - first) * 2, plot.XAxes[0].Span, 6);

			// Pen, zoom-window and select act as one mode group. The pressed button is disabled,
			// and the one pressed before it is enabled again.
			Press(form, "penButton");
			Assert.False(Ui.Get<Button>(form, "penButton").Enabled);
			Press(form, "zoomWindowButton");
			Assert.True(Ui.Get<Button>(form, "penButton").Enabled);
			Assert.False(Ui.Get<Button>(form, "zoomWindowButton").Enabled);
			Press(form, "selectButton");
			Assert.True(Ui.Get<Button>(form, "zoomWindowButton").Enabled);
			Assert.False(Ui.Get<Button>(form, "selectButton").Enabled);
		}

		[Fact]
		public void OriginalBringsBackTheScalesAsFirstPlotted()
		{
			// The scales are captured straight after opening, before any change. After
			// btnOrigScale they must come back exactly, with no tolerance.
			double min = plot.XAxes[0].Min, span = plot.XAxes[0].Span, yMin = plot.YAxes[1].Min, ySpan = plot.YAxes[1].Span;
			Press(form, "zoomInButton");
			plot.YAxes[1].Min = -5;
			plot.YAxes[1].Span = 50;
			Press(form, "btnOrigScale");
			Assert.Equal(min, plot.XAxes[0].Min);
			Assert.Equal(span, plot.XAxes[0].Span);
			Assert.Equal(yMin, plot.YAxes[1].Min);
			Assert.Equal(ySpan, plot.YAxes[1].Span);
		}

		[Fact]
		public void ManualZoomAndZoomScalesSetTheChosenAxes()
		{
			// Channel 1's axis is moved first so the test can show that the manual zoom leaves the
			// axis of an unchecked channel alone.
			plot.YAxes[0].Min = -50;
			Ui.Driving(() => Press(form, "manualzoombtn"), DialogResult.OK, (typeof(ManualZoomDlg), f =>
			{
				var dlg = (ManualZoomDlg)f;
				dlg.chan2checkBox.Checked = true;
				dlg.mintextBox.Text = "-5";
				dlg.maxtextBox.Text = "45";
				dlg.okbtn.PerformClick();
			}));
			// A min of -5 and a max of 45 become Min -5 with Span 50.
			Assert.Equal(-5, plot.YAxes[1].Min);
			Assert.Equal(50, plot.YAxes[1].Span);
			Assert.Equal(-50, plot.YAxes[0].Min);

			Ui.Driving(() => Press(form, "zoomscalebtn"), DialogResult.OK, (typeof(ZoomScalesDlg), f =>
			{
				var dlg = (ZoomScalesDlg)f;
				dlg.chan1checkBox.Checked = true;
				dlg.chan2checkBox.Checked = true;
				dlg.okbtn.PerformClick();
			}));
			// OrigY_ScaleSet is private, so the min field of entry 0 is read by reflection. Both
			// zoomed axes are expected to take that value.
			var orig = Ui.Get<Array>(form, "OrigY_ScaleSet");
			double min = (double)orig.GetValue(0).GetType().GetField("min").GetValue(orig.GetValue(0));
			Assert.Equal(min, plot.YAxes[0].Min);
			Assert.Equal(min, plot.YAxes[1].Min);
		}

		[Fact]
		public void CursorShowsEachChannelsValueWithItsUnit()
		{
			Press(form, "dataCursorButton");
			Assert.True(plot.DataCursors.Channels[0].Visible);
			Assert.True(plot.DataCursors.Channels[2].Visible);
			Assert.False(plot.DataCursors.Channels[3].Visible);
			Assert.True(Ui.Get<ListBox>(form, "cursorvalslistBox").Visible);
			plot.Refresh();	// the plot draws the shown cursors, no drag
			// Item 1 belongs to channel 2, whose values lie in 20..24 and whose unit is the C that
			// Recorded writes for every channel.
			var label = (Label)Ui.Get<ListBox>(form, "cursorvalslistBox").Items[1];
			Assert.Matches(@"^\s*2\d(\.\d+)? C$", label.Text);

			Press(form, "dataCursorButton");
			Assert.False(plot.DataCursors.Channels[0].Visible);
		}

		[Fact]
		public void ScaleTraceAndGridlineBoxesShowAndHide()
		{
			((CheckBox)Ui.Get<ListBox>(form, "channelstracelistBox").Items[1]).Checked = false;
			// Item i of each list box drives trace i or axis i of the plot.
			Assert.False(plot.Channels.Trace[1].Visible);
			((CheckBox)Ui.Get<ListBox>(form, "channelsScalelistBox").Items[2]).Checked = false;
			Assert.False(plot.YAxes[2].Visible);
			var grid = (CheckBox)Ui.Get<ListBox>(form, "channelsgridlinelistBox").Items[0];
			// The grid line box is toggled rather than set, so the check holds whichever state it
			// starts in.
			grid.Checked = !grid.Checked;
			Assert.Equal(grid.Checked, plot.YAxes[0].GridLines.Visible);
		}

		[Fact]
		public void TraceStyleFromTheChannelDialog()
		{
			Ui.Driving(() => Ui.Get<MenuItem>(form, "plotSetupMenu").PerformClick(), DialogResult.OK, (typeof(ChannelDialogBox), f =>
			{
				var dlg = (ChannelDialogBox)f;
				dlg.channelComboBox.SelectedIndex = 1;
				dlg.TraceLineThickness = 2;	// index of thickness 3
				dlg.TraceLineType = 1;	// Dash
				dlg.TraceColor = System.Drawing.Color.Lime;
				dlg.applyButton.PerformClick();
			}));
			Assert.Equal(3, plot.Channels.Trace[1].Trace.Thickness);
			Assert.Equal(Iocomp.Types.PlotPenStyle.Dash, plot.Channels.Trace[1].Trace.Style);
			Assert.Equal(System.Drawing.Color.Lime.ToArgb(), plot.Channels.Trace[1].Color.ToArgb());
			// The chosen colour is applied to the channel's Y axis as well as to its trace.
			Assert.Equal(System.Drawing.Color.Lime.ToArgb(), plot.YAxes[1].Color.ToArgb());
		}

		[Fact]
		public void AnAnnotationIsKeptInTheDataFilesAnnotationFile()
		{
			// Annotations live in a text file named after the data file. It is deleted first so
			// that the single-line check sees only this note.
			string notes = file + "_Annotation.txt";
			File.Delete(notes);
			Ui.Driving(() => Ui.Get<MenuItem>(form, "datatextmenuItem").PerformClick(), DialogResult.OK, (typeof(GraphTextAnnotationForm), f =>
			{
				var dlg = (GraphTextAnnotationForm)f;
				dlg.channelscomboBox.SelectedItem = "CH 2";
				dlg.graphAnnotationtextBox.Text = "door opened";
				dlg.okbtn.PerformClick();
			}));
			// The first tab-separated field is 1 for CH 2, and the note text is the last field.
			Assert.StartsWith("1\t", Assert.Single(File.ReadAllLines(notes)));
			Assert.EndsWith("\tdoor opened", File.ReadAllLines(notes)[0]);

			// A second window opening the same file must restore the note from the annotation file
			// as a visible text annotation.
			MainForm again = Recorded.Start();
			try
			{
				Recorded.Open(again, file);
				Iocomp.Classes.PlotAnnotationText text = null;
				foreach (object a in Ui.Get<Plot>(again, "dataChartPlot").Annotations)
					if (a is Iocomp.Classes.PlotAnnotationText t && t.Text == "door opened") text = t;
				Assert.NotNull(text);
				Assert.True(text.Visible);
			}
			finally { again.Dispose(); }
		}
	}
}
