/*
 * Writes a one-channel recording with two memos, opens it, and checks that each memo becomes an
 * image annotation at its row's time. Double-clicking the text memo shows its text in a box over
 * the plot. Double-clicking the file memo opens a modeless MemoImageDlg whose picture prints to a
 * file, and the log grows only when printing goes ahead. Dispose closes any viewer left open, then
 * the form.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using global::Navigator6000;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Xunit;

namespace Tests.Navigator6000
{
	/// <summary>Memos on the graph: a text memo and an image memo (MemoImageDlg, printed).</summary>
	public class RecordedMemoTests : IDisposable
	{
		static readonly DateTime T0 = new DateTime(2024, 3, 5, 10, 0, 0);
		readonly MainForm form = Recorded.Start();

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().OfType<MemoImageDlg>().ToList()) f.Close();
			form.Dispose();
		}

		[Fact]
		public void MemosShowTheirTextOrTheirImageWhichPrints()
		{
			Directory.CreateDirectory(Recorded.Dir);
			// Saves a 40-by-30 bitmap beside the data file. The file memo names it under \SD Card,
			// and the viewer is expected to show this 40-pixel-wide image.
			using (var bmp = new Bitmap(40, 30)) bmp.Save(Path.Combine(Recorded.Dir, "photo.png"));
			Recorded.Open(form, Recorded.Record("memo.dat", T0, 20, 1, (c, k) => k, null,
				(5, 1, "Memo:door opened"), (12, 1, "File:\\SD Card\\photo.png")));

			Assert.Equal(2, Ui.Get<DB>(form, "MyDB").MyDataSet.Tables["Memo"].Rows.Count);
			Plot plot = Ui.Get<Plot>(form, "dataChartPlot");
			var memos = plot.Annotations.OfType<PlotAnnotationImage>().ToList();
			Assert.Equal(2, memos.Count);
			// With one row a second, the memos sit at T0 plus 5 and plus 12 seconds.
			Assert.Equal(T0.AddSeconds(5).ToOADate(), memos[0].X, 7);
			Assert.Equal(T0.AddSeconds(12).ToOADate(), memos[1].X, 7);

			Ui.Call(memos[0], "RaiseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			TextBox text = Ui.Get<TextBox>(form, "MemoTextBox");
			Assert.Contains(text, plot.Controls.Cast<Control>());
			// The Memo: prefix is dropped from the shown text.
			Assert.Equal("door opened", text.Text);

			Assert.Empty(Ui.Driving(() => Ui.Call(memos[1], "RaiseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)), DialogResult.OK));
			// No box is answered for the viewer, because it stays open as a modeless form and is
			// found through Application.OpenForms.
			MemoImageDlg viewer = Application.OpenForms.OfType<MemoImageDlg>().Single();
			Assert.Equal(40, viewer.pictureBox1.Image.Width);

			string ps = Path.Combine(Recorded.Dir, "memo.ps");
			File.Delete(ps);
			var doc = Ui.Get<PrintDocument>(viewer, "printPictureBox");
			doc.PrinterSettings.PrintToFile = true;
			doc.PrinterSettings.PrintFileName = ps;
			string log = MainForm.APPLICATIONDATAFOLDER + "\\Log.dat";
			// The log's length before printing is the baseline. A cancelled print dialog must
			// leave it unchanged, and a confirmed one must make it grow.
			long logged = File.Exists(log) ? new FileInfo(log).Length : 0;
			Assert.Single(Ui.Driving(() => viewer.printBtn.PerformClick(), DialogResult.Cancel));	// the print dialog, cancelled
			Assert.Equal(logged, File.Exists(log) ? new FileInfo(log).Length : 0);
			Assert.Single(Ui.Driving(() => viewer.printBtn.PerformClick(), DialogResult.OK));	// the print dialog
			Assert.True(File.Exists(ps));
			Assert.True(new FileInfo(log).Length > logged);
		}
	}
}
