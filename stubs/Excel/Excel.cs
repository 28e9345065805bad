// Stand-in for Microsoft.Office.Interop.Excel: the Excel program is a host that cannot be had here
// (and there is no COM). Only the members Navigator6000 calls. Opening a workbook reads the CSV
// file into the cells of one sheet; ranges then act on those cells, and Visible shows the sheet
// in a plain window.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlHAlign { xlHAlignLeft }

	public class ApplicationClass : Application { }

	public class Application
	{
		readonly Workbooks workbooks;
		Form window;
		bool visible;

		public Application() { workbooks = new Workbooks(this); }

		public Workbooks Workbooks { get { return workbooks; } }

		public Workbook ActiveWorkbook { get; internal set; }

		public bool UserControl { get; set; }

		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (value && window == null && ActiveWorkbook != null)
				{
					window = ActiveWorkbook.Sheet.ToWindow(ActiveWorkbook.Name);
					window.FormClosed += delegate { window = null; visible = false; };
					window.Show();
				}
				else if (!value && window != null) window.Close();
			}
		}
	}

	public class Workbooks
	{
		readonly Application app;

		internal Workbooks(Application app) { this.app = app; }

		/// <summary>Opens a CSV file (comma-separated, double quotes around a field that holds
		/// commas) as a workbook of one sheet; it becomes the active workbook.</summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
			object Editable, object Notify, object Converter, object AddToMru)
		{
			Worksheet sheet = new Worksheet();
			foreach (string line in File.ReadAllText(Filename, Encoding.Default).Split('\n'))
				sheet.Rows_.Add(SplitCsv(line.TrimEnd('\r')));
			if (sheet.Rows_.Count > 0 && sheet.Rows_[sheet.Rows_.Count - 1].Count == 1 && sheet.Rows_[sheet.Rows_.Count - 1][0] == "")
				sheet.Rows_.RemoveAt(sheet.Rows_.Count - 1);
			Workbook book = new Workbook(Path.GetFileName(Filename), sheet);
			app.ActiveWorkbook = book;
			return book;
		}

		static List<string> SplitCsv(string line)
		{
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
				else if (c == '"') quoted = !quoted;
				else if (c == ',' && !quoted) { fields.Add(field.ToString()); field.Length = 0; }
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return fields;
		}
	}

	public class Workbook
	{
		internal readonly string Name;
		internal readonly Worksheet Sheet;

		internal Workbook(string name, Worksheet sheet)
		{
			Name = name;
			Sheet = sheet;
			Worksheets = new Sheets(sheet);
		}

		public Sheets Worksheets { get; private set; }
	}

	public class Sheets
	{
		readonly Worksheet[] sheets;

		internal Sheets(params Worksheet[] sheets) { this.sheets = sheets; }

		/// <summary>1-based, as in Excel.</summary>
		public object this[object index] { get { return sheets[Convert.ToInt32(index) - 1]; } }
	}

	public class Worksheet
	{
		internal const int MaxRows = 1048576, MaxColumns = 16384;
		internal readonly List<List<string>> Rows_ = new List<List<string>>();
		// Each format set on a range, in order; a cell takes the last one that covers it.
		internal readonly List<KeyValuePair<Range, KeyValuePair<string, object>>> Formats = new List<KeyValuePair<Range, KeyValuePair<string, object>>>();

		public Range Cells { get { return new Range(this, 1, 1, MaxRows, MaxColumns); } }

		public Range Rows { get { return new Range(this, 1, 1, MaxRows, MaxColumns, true); } }

		/// <summary>A1-style corners, e.g. get_Range("B6", "R105").</summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			int r1, c1, r2, c2;
			Parse((string)Cell1, out r1, out c1);
			Parse(Cell2 == null || Cell2 == Type.Missing ? (string)Cell1 : (string)Cell2, out r2, out c2);
			return new Range(this, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
		}

		static void Parse(string a1, out int row, out int col)
		{
			int i = 0;
			col = 0;
			for (; i < a1.Length && char.IsLetter(a1[i]); i++) col = col * 26 + char.ToUpperInvariant(a1[i]) - 'A' + 1;
			row = int.Parse(a1.Substring(i));
			if (col < 1 || col > MaxColumns || row < 1 || row > MaxRows) throw new ArgumentException("Bad cell reference " + a1);
		}

		internal object FormatOf(int row, int col, string name)
		{
			object value = null;
			foreach (KeyValuePair<Range, KeyValuePair<string, object>> f in Formats)
				if (f.Value.Key == name && f.Key.Covers(row, col)) value = f.Value.Value;
			return value;
		}

		internal Form ToWindow(string title)
		{
			System.Data.DataTable table = new System.Data.DataTable();
			foreach (List<string> r in Rows_)
				while (table.Columns.Count < r.Count) table.Columns.Add(Column(table.Columns.Count + 1));
			foreach (List<string> r in Rows_) table.Rows.Add(r.ToArray());
			DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = table };
			Form form = new Form { Text = title + " - Excel", Width = 800, Height = 500 };
			form.Controls.Add(grid);
			grid.DataBindingComplete += delegate
			{
				foreach (DataGridViewColumn c in grid.Columns)
				{
					object width = FormatOf(1, c.Index + 1, "ColumnWidth");
					if (width != null) c.Width = (int)(Convert.ToDouble(width) * 7) + 5;
				}
			};
			return form;
		}

		static string Column(int c)
		{
			return c <= 26 ? ((char)('A' + c - 1)).ToString() : Column((c - 1) / 26) + (char)('A' + (c - 1) % 26);
		}
	}

	/// <summary>A rectangle of cells; the formats set on it apply to those cells.</summary>
	public class Range
	{
		readonly Worksheet sheet;
		readonly int row1, col1, row2, col2;
		readonly bool rows; // a collection of rows, counted by rows

		internal Range(Worksheet sheet, int row1, int col1, int row2, int col2, bool rows = false)
		{
			this.sheet = sheet;
			this.row1 = row1; this.col1 = col1; this.row2 = row2; this.col2 = col2;
			this.rows = rows;
		}

		internal bool Covers(int row, int col)
		{
			return row >= row1 && row <= row2 && col >= col1 && col <= col2;
		}

		public int Count { get { return (row2 - row1 + 1) * (rows ? 1 : col2 - col1 + 1); } }

		public object ColumnWidth { get { return Get("ColumnWidth"); } set { Set("ColumnWidth", value); } }

		public object HorizontalAlignment { get { return Get("HorizontalAlignment"); } set { Set("HorizontalAlignment", value); } }

		public object NumberFormat { get { return Get("NumberFormat"); } set { Set("NumberFormat", value); } }

		object Get(string name) { return sheet.FormatOf(row1, col1, name); }

		void Set(string name, object value)
		{
			// A column width is set on whole columns, whichever rows the range spans.
			Range target = name == "ColumnWidth" ? new Range(sheet, 1, col1, Worksheet.MaxRows, col2) : this;
			sheet.Formats.Add(new KeyValuePair<Range, KeyValuePair<string, object>>(target, new KeyValuePair<string, object>(name, value)));
		}
	}
}
