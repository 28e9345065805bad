using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using global::Navigator6000;

namespace Tests.Navigator6000
{
	/// <summary>Recorder data files made with the program's own writer (RecordInfoCtl.SaveDB,
	/// 55 AA blocks), and the main window that reads them, started as Program.Main starts it.</summary>
	public static class Recorded
	{
		public static readonly string Dir = Path.Combine(Path.GetTempPath(), "recorded-tests");

		/// <summary>Writes channels 1..channels, one row a second from start; channel c's value at
		/// row k is value(c, k). A password goes into an extra header block first; memos are
		/// (row, channel, text) rows.</summary>
		public static string Record(string name, DateTime start, int rows, int channels, Func<int, int, float> value,
			string password = null, params (int row, int chan, string text)[] memos) =>
			Record(name, start, TimeSpan.FromSeconds(1), rows, channels, value, password, memos);

		public static string Record(string name, DateTime start, TimeSpan step, int rows, int channels, Func<int, int, float> value,
			string password = null, params (int row, int chan, string text)[] memos)
		{
			Directory.CreateDirectory(Dir);
			string file = Path.Combine(Dir, name);
			File.Delete(file);
			File.Delete(file + "_Annotation.txt");
			var ctl = new RecordInfoCtl();
			RecordWidget w = ctl.m_recordWgt;
			w.m_RecordChannels = new ArrayList();
			ulong used = 0;
			for (int c = 1; c <= channels; c++)
			{
				w.m_RecordChannels.Add(c.ToString());
				w.m_RecordChannelVals[c - 1] = new RecordWidget.S_Channel { low = 0, mid = 50, high = 100, tag = "Tag" + c, engUnit = "C", chanColor = Color.Red };
				used |= 1UL << (c - 1);
			}
			DataSet ds = ctl.ADOdb.MyDataSet;
			if (password != null)
			{
				ds.Tables["Header"].Rows.Add((byte)0, (ushort)1, start, 15UL, 0, password, "user", "0");
				using (var bw = new BinaryWriter(File.Open(file, FileMode.Create)))
					ctl.SaveTABLE("Header", ds, bw);
				ds.Tables["Header"].Rows.Clear();
			}
			for (int k = 0; k < rows; k++)
			{
				DataRow r = ds.Tables["Point"].NewRow();
				r[0] = (byte)1; r[1] = (ushort)1; r[2] = start + TimeSpan.FromTicks(step.Ticks * k); r[3] = (used << 18) + used;
				for (int c = 1; c <= 18; c++)
				{
					r["Chan" + c] = c <= channels ? value(c, k) : 0f;
					r["Status" + c] = (byte)0;
				}
				ds.Tables["Point"].Rows.Add(r);
			}
			foreach (var m in memos)
				ds.Tables["Memo"].Rows.Add((byte)4, (ushort)1, start + TimeSpan.FromTicks(step.Ticks * m.row), 3UL, m.text, (byte)m.chan);
			ctl.m_HeadTrailerDT = start;
			if (!ctl.SaveDB(file, ds))
				throw new IOException("SaveDB failed");
			ctl.Dispose();
			return file;
		}

		/// <summary>Installed as Program registers it: the data path is the folder holding the
		/// program and its data files.</summary>
		public static void Install()
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
				key.SetValue("Path", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
		}

		public static MainForm Start()
		{
			Install();
			MainForm form = null;
			// a box at start (none is expected) is answered and reported, not left hanging
			List<string> boxes = Ui.Driving(() =>
			{
				form = new MainForm();
				form.Show();
				Application.DoEvents();
			}, DialogResult.OK);
			if (boxes.Count > 0)
				throw new InvalidOperationException("start showed: " + string.Join(" | ", boxes));
			return form;
		}

		/// <summary>A main window made with client ("MODBUS" or "NORDY") chosen in the options;
		/// the stored choice is restored after.</summary>
		public static MainForm FormUsing(string communication)
		{
			using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MainForm.m_ProductName))
			{
				object old = key.GetValue("Communication");
				key.SetValue("Communication", communication);
				try { return new MainForm(); }
				finally { if (old == null) key.DeleteValue("Communication"); else key.SetValue("Communication", old); }
			}
		}

		/// <summary>The Open button's path: AppOpenFileDlg gets the file typed in and OK.</summary>
		public static List<string> Open(MainForm form, string file, params (Type type, Action<Form> handle)[] more)
		{
			var steps = new List<(Type, Action<Form>)> { (typeof(AppOpenFileDlg), f =>
			{
				((AppOpenFileDlg)f).initialFiletextBox.Text = file;
				((AppOpenFileDlg)f).okbtn.PerformClick();
			}) };
			steps.AddRange(more);
			return Ui.Driving(() => Ui.Call(form, "openButton_Click", form, EventArgs.Empty), DialogResult.OK, steps.ToArray());
		}
	}
}
