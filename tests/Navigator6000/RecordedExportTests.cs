/*
 * Opens a recording with 12 rows at 20-second steps over two channels, then exports it. CheckOnly
 * ticks exactly the listed column indices; index 0 is the time column and 1 and 2 are channels 1
 * and 2, as the headings show. Export deletes the old output, presses a button, passes a
 * file-dialog answer built from the output path, expects no message and returns the written lines.
 * The gap test reopens the same form on a second recording, and the MKT test uses a form of its
 * own.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>The checked columns exported as CSV, the interval report, MKT.</summary>
	public class RecordedExportTests : IDisposable
	{
		static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 10);
		readonly MainForm form = Recorded.Start();
		readonly CheckedListBox columns;

		public RecordedExportTests()
		{
			// a row every 20 s for 4 minutes; channel 1 counts the rows, channel 2 is 25 + row
			Recorded.Open(form, Recorded.Record("export.dat", T0, TimeSpan.FromSeconds(20), 12, 2, (c, k) => c == 1 ? k : 25 + k));
			columns = Ui.Get<CheckedListBox>(form, "columnCheckedListBox");
		}

		public void Dispose() => form.Dispose();

		void CheckOnly(params int[] items)
		{
			// Item i is checked exactly when i appears in items; every other item is cleared.
			for (int i = 0; i < columns.Items.Count; i++) columns.SetItemChecked(i, Array.IndexOf(items, i) >= 0);
		}

		string[] Export(string button, string name)
		{
			string csv = Path.Combine(Recorded.Dir, name);
			// Deleting first ensures the lines read back come from this export; File.Delete does
			// nothing when the file is absent.
			File.Delete(csv);
			Assert.Empty(Ui.Driving(() => RecordedGraphTests.Press(form, button), DialogResult.OK, Ui.FileDialogAnswer(csv)));
			return File.ReadAllLines(csv);
		}

		[Fact]
		public void CsvExportWritesTheCheckedColumnsOfEveryRow()
		{
			CheckOnly(0, 2);
			string[] lines = Export("exportButton", "export.csv");
			// the tag table, a blank line, the heading, then a line a row
			Assert.Equal(new[] { "Item,Chan2,", "Chan Tag,Tag2,", "Eng. Unit,C,", " ", "Time,Chan2-Tag2," }, lines.Take(5));
			// 17 lines are the 5 header lines plus 12 rows.
			Assert.Equal(17, lines.Length);
			// lines[6] is the second row (k = 1, 20 s after T0), where channel 2 is 25 + 1 = 26
			// formatted with the program's decimal count.
			Assert.Equal("03/05/2024 10:00:30:000," + 26f.ToString("F" + MainForm.Decimals) + ",", lines[6]);
		}

		[Fact]
		public void IntervalReportKeepsOneRowAMinute()
		{
			CheckOnly(0, 1);
			Ui.Get<ComboBox>(form, "reportIntervalcomboBox").SelectedIndex = 0;
			string[] lines = Export("intervalReportBtn", "interval.csv");
			Assert.Equal("Time,Chan1-Tag1,", lines[4]);
			// Of the rows at 0, 20 … 220 s, those at 0, 60, 120 and 180 s are kept, one per
			// minute.
			Assert.Equal(new[] { "03/05/2024 10:00:10:000,", "03/05/2024 10:01:10:000,", "03/05/2024 10:02:10:000,", "03/05/2024 10:03:10:000," },
				lines.Skip(5).Select(l => l.Substring(0, 24)));
		}

		[Fact]
		public void IntervalReportGoesOnAfterAGapAndKeepsTheRangesLastRow()
		{
			// a row every 90 s: minutes 0, 1, 3, 4 and 6, the range ending on the last
			Recorded.Open(form, Recorded.Record("gap.dat", T0, TimeSpan.FromSeconds(90), 5, 1, (c, k) => k));
			CheckOnly(0, 1);
			Ui.Get<ComboBox>(form, "reportIntervalcomboBox").SelectedIndex = 0;
			Ui.Get<CheckBox>(form, "fillDateCheckbox").Checked = true;
			Ui.Get<CheckBox>(form, "fillTimeCheckbox").Checked = true;
			Ui.Get<DateTimePicker>(form, "fromDateTimePicker").Value = T0;
			// The range runs from T0 to T0 + 360 s and holds rows at 0, 90, 180, 270 and 360 s.
			Ui.Get<DateTimePicker>(form, "endDateTimePicker").Value = T0.AddSeconds(360);
			string[] lines = Export("intervalReportBtn", "gap.csv");
			// Every row appears, because each 90 s step falls into a later minute, and the last
			// row, on the range end, is kept; characters 11 to 18 are the time of day.
			Assert.Equal(new[] { "10:00:10", "10:01:40", "10:03:10", "10:04:40", "10:06:10" }, lines.Skip(5).Select(l => l.Substring(11, 8)));
		}

		[Fact]
		public void MktOfAChannelFollowsTheArrheniusMean()
		{
			MainForm form2 = Recorded.Start();
			try
			{
				// 68 and 86 F in turn: the MKT lies above their mean, 77 F
				Recorded.Open(form2, Recorded.Record("mkt.dat", T0, 10, 1, (c, k) => k % 2 == 0 ? 68 : 86));
				var channels = Ui.Get<ComboBox>(form2, "MKTChannelscomboBox");
				channels.SelectedIndex = 0;
				RecordedGraphTests.Press(form2, "mktbtn");

				// The expected value repeats the computation: 68 and 86 F are 293.15 K and 303.15
				// K, MKT = r / ln((e^(r/293.15) + e^(r/303.15)) / 2), then K − 273.15 gives C and
				// C·1.8 + 32 gives F.
				double r = MainForm.m_HeatActGasConstantRatio;
				double k20 = 293.15, k30 = 303.15;
				double mkt = r / Math.Log((Math.Exp(r / k20) + Math.Exp(r / k30)) / 2);
				double expected = (mkt - 273.15) * 1.8 + 32;
				Assert.Equal(expected.ToString("F" + MainForm.Decimals), Ui.Get<TextBox>(form2, "mkttextBox").Text);
				// A plausibility range: above the plain mean of 77 F and no higher than the
				// maximum of 86 F.
				Assert.InRange(expected, 77.5, 86);
			}
			finally { form2.Dispose(); }
		}
	}
}
