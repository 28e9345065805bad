namespace Navigator6000
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// Prints the selected rows and columns of a DataGrid page by page. The rows and columns are
	/// MainForm's print lists: m_PrintTagRows/m_PrintTagColumns for the tag grid (named "Tag"),
	/// m_PrintSelectedRows/m_PrintSelectedColumns for the others. Each Print call fills one page
	/// from the given position and says whether rows are left for another page.
	/// </summary>
	public class PrinterClass
	{
		private PrintDocument printDocument;
		private DataGrid printGrid;
		private int nextRow;
		private int pageCounter;

		public PrinterClass()
		{
		}

		public PrinterClass(PrintDocument document, DataGrid grid)
		{
			printDocument = document;
			printGrid = grid;
		}

		public DataGrid PrintGrid
		{
			get { return printGrid; }
		}

		/// <summary>
		/// Pages printed so far; the caller sets it back to 0 after the last page.
		/// </summary>
		public int PageCounter
		{
			get { return pageCounter; }
			set
			{
				pageCounter = value;
				if (value == 0)
					nextRow = 0;
			}
		}

		private DataTable Table()
		{
			object source = printGrid.DataSource;
			if (source is DataView)
				return ((DataView)source).Table;
			if (source is DataSet && printGrid.DataMember != "")
				return ((DataSet)source).Tables[printGrid.DataMember];
			return source as DataTable;
		}

		private string Header(DataTable table, int column)
		{
			if (printGrid.TableStyles.Count > 0 && column < printGrid.TableStyles[0].GridColumnStyles.Count)
				return printGrid.TableStyles[0].GridColumnStyles[column].HeaderText;
			return table.Columns[column].ColumnName;
		}

		/// <summary>
		/// Draws the header row and as many rows as fit below currentY; currentY ends below the
		/// last row. Returns true when rows remain for the next page.
		/// </summary>
		public bool Print(Graphics g, ref float currentX, ref float currentY, int rowCount, int columnCount)
		{
			bool tag = printGrid.Name == "Tag";
			ArrayList rows = tag ? MainForm.m_PrintTagRows : MainForm.m_PrintSelectedRows;
			ArrayList columns = tag ? MainForm.m_PrintTagColumns : MainForm.m_PrintSelectedColumns;
			DataTable table = Table();
			if (table == null)
				return false;

			Font font = new Font("Microsoft Sans Serif", 8);
			float rowHeight = font.GetHeight(g) + 4;
			PageSettings page = printDocument.DefaultPageSettings;
			float bottom = (page.Landscape ? page.PaperSize.Width : page.PaperSize.Height) - page.Margins.Bottom;

			float[] widths = new float[columnCount];
			for (int c = 0; c < columnCount; c++)
			{
				int column = (int)columns[c];
				widths[c] = g.MeasureString(Header(table, column), font).Width;
				for (int r = 0; r < rowCount; r++)
					widths[c] = Math.Max(widths[c], g.MeasureString(table.Rows[(int)rows[r]][column].ToString(), font).Width);
				widths[c] += 8;
			}

			float x = currentX;
			for (int c = 0; c < columnCount; c++)
			{
				g.DrawRectangle(Pens.Black, x, currentY, widths[c], rowHeight);
				g.DrawString(Header(table, (int)columns[c]), font, Brushes.Black, x + 4, currentY + 2);
				x += widths[c];
			}
			currentY += rowHeight;

			while (nextRow < rowCount && currentY + rowHeight <= bottom)
			{
				DataRow row = table.Rows[(int)rows[nextRow]];
				x = currentX;
				for (int c = 0; c < columnCount; c++)
				{
					g.DrawRectangle(Pens.Black, x, currentY, widths[c], rowHeight);
					g.DrawString(row[(int)columns[c]].ToString(), font, Brushes.Black, x + 4, currentY + 2);
					x += widths[c];
				}
				currentY += rowHeight;
				nextRow++;
			}
			font.Dispose();
			pageCounter++;
			return nextRow < rowCount;
		}
	}
}
