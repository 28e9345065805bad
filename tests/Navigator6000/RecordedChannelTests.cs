/*
 * Opens a 30-row, two-channel recording, shows the data tab and selects the statistics page named
 * "Chan 2", whose widget is ChannelPages[1]. One test reads that page's range, tag, manual zoom
 * and print preview; the other runs a time search and checks the grid rows and plot frame it
 * produces. Each test class instance owns its form and disposes it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>A channel's statistics tab and the search by time that fills its grid.</summary>
	public class RecordedChannelTests : IDisposable
	{
		static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
		readonly MainForm form = Recorded.Start();
		readonly ChannelTabPageWidget page;

		public RecordedChannelTests()
		{
			// channel 2 runs 20, 22, ... 38, then 20 again
			Recorded.Open(form, Recorded.Record("chan.dat", T0, 30, 2, (c, k) => c * 10 + 2 * (k % 10)));
			Ui.Get<TabControl>(form, "viewTabControl").SelectedTab = Ui.Get<TabPage>(form, "dttabPage");
			Ui.Get<TabControl>(form, "datatabControl").SelectedIndex = 0;
			var tabs = Ui.Get<TabControl>(form, "statisticsTabControl");
			foreach (TabPage p in tabs.TabPages) if (p.Name == "Chan 2") tabs.SelectedTab = p;
			// ChannelPages is zero-based, so index 1 is the widget for channel 2.
			page = Ui.Get<ChannelTabPageWidget[]>(form, "ChannelPages")[1];
		}

		public void Dispose() => form.Dispose();

		[Fact]
		public void TheChannelTabShowsItsTraceRangeAndZoom()
		{
			Assert.Equal(30, page.ChannelPlot().Channels.Trace[0].Count);
			// Channel 2 runs 20 to 38 in steps of 2, three times over the 30 rows: max 38, min 20,
			// mean 290 / 10 = 29.
			Assert.Equal(38.0, double.Parse(page.MaxTextBox().Text), 3);
			Assert.Equal(20.0, double.Parse(page.MinTextBox().Text), 3);
			Assert.Equal(29.0, double.Parse(page.AverageTextBox().Text), 3);
			Assert.Equal("Tag2", page.TagTextBox().Text);
			Assert.StartsWith("Chan 2: Tag2", Ui.Get<EditEx>(form, "chanEditbox").Text);

			Ui.Driving(() => RecordedGraphTests.Press(page, "manualzoombtn"), DialogResult.OK, (typeof(IndividualChanManualZoomDlg), f =>
			{
				var dlg = (IndividualChanManualZoomDlg)f;
				dlg.mintextBox.Text = "10";
				dlg.maxtextBox.Text = "50";
				dlg.okbtn.PerformClick();
			}));
			// A manual zoom of 10 to 50 gives Min 10 and Span 50 − 10 = 40.
			Assert.Equal(10, page.ChannelPlot().YAxes[0].Min);
			Assert.Equal(40, page.ChannelPlot().YAxes[0].Span);

			int pictures = 0;
			Ui.Driving(() => RecordedGraphTests.Press(form, "printPreviewbtn"), DialogResult.OK, (typeof(Form), f =>
			{
				// The preview is expected to hold exactly one picture inside its first control.
				pictures = f.Controls[0].Controls.OfType<PictureBox>().Count();
				f.Close();
			}));
			Assert.Equal(1, pictures);
			Assert.EndsWith("File:                     chan.dat", page.ChannelPlot().Labels[0].Text);
		}

		[Fact]
		public void SearchByTimeFillsTheGridAndFramesThePlot()
		{
			Ui.Driving(() => RecordedGraphTests.Press(form, "searchButton"), DialogResult.OK, (typeof(ChannelSearchDlg), f =>
			{
				var dlg = (ChannelSearchDlg)f;
				// Rows k = 12 to 15 match the search window, giving 20 + 2·(k % 10) = 24, 26, 28,
				// 30; that is four rows, one a second.
				dlg.FromDateTimePicker().Value = T0.AddSeconds(12);
				dlg.ToDateTimePicker().Value = T0.AddSeconds(15);
				dlg.btnOK.PerformClick();
			}));

			var rows = ((DataTable)page.ChannelGrid().DataSource).Rows;
			Assert.Equal(4, rows.Count);
			Assert.Equal(new object[] { 24f, 26f, 28f, 30f }, new object[] { rows[0][1], rows[1][1], rows[2][1], rows[3][1] });
			Assert.Equal("No", rows[0][2]);
			Plot plot = page.ChannelPlot();
			// The X axis is framed on the search window itself, compared in OLE date days to seven
			// places.
			Assert.Equal(T0.AddSeconds(12).ToOADate(), plot.XAxes[0].Min, 7);
			Assert.Equal(T0.AddSeconds(15).ToOADate(), plot.XAxes[0].Min + plot.XAxes[0].Span, 7);
		}
	}
}
