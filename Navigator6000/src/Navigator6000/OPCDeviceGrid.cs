/*
 * A user control wrapping a DataGrid bound to DeviceDataTable, a "Device" table with three string
 * columns: Tag, Time and Value. The constructor builds the columns, binds the grid and then
 * applies a table style with fixed column widths. Callers reach the grid through TableDataGrid and
 * resize the control through SetSize. BlankDataTable is a second table that is emptied of rows and
 * columns at construction.
 */
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Navigator6000
{
	public class OPCDeviceGrid : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.DataGrid tableDataGrid;
		private System.ComponentModel.Container components = null;

		public DataTable DeviceDataTable = new DataTable("Device");
		public DataTable BlankDataTable = new DataTable("Blank");

		public OPCDeviceGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			BlankDataTable.Rows.Clear();
			BlankDataTable.Columns.Clear();
			DeviceDataTable.Columns.Add(new DataColumn("Tag", typeof(string)));
			DeviceDataTable.Columns.Add(new DataColumn("Time", typeof(string)));
			DeviceDataTable.Columns.Add(new DataColumn("Value", typeof(string)));
			// The binding must come before SetColumnWidth, because that method reads its table
			// from DataSource.
			tableDataGrid.DataSource = DeviceDataTable;
			// Set Column Width and size
			SetColumnWidth();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableDataGrid = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.tableDataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// tableDataGrid
			// 
			this.tableDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tableDataGrid.DataMember = "";
			this.tableDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.tableDataGrid.Location = new System.Drawing.Point(0, 0);
			this.tableDataGrid.Name = "tableDataGrid";
			this.tableDataGrid.Size = new System.Drawing.Size(440, 152);
			this.tableDataGrid.TabIndex = 0;
			// 
			// OPCDeviceGrid
			// 
			this.Controls.Add(this.tableDataGrid);
			this.Name = "OPCDeviceGrid";
			this.Size = new System.Drawing.Size(432, 150);
			((System.ComponentModel.ISupportInitialize)(this.tableDataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public DataGrid TableDataGrid()
		{
			return tableDataGrid;
		}

		/// <summary>
		/// The control is kept two pixels taller than the grid it holds.
		/// </summary>
		public void SetSize(int width, int height)
		{
			this.tableDataGrid.Width = width;
			this.tableDataGrid.Height = height;
			this.Width = width;
			this.Height = height + 2;
		}

		private void SetColumnWidth()
		{
			DataGridTableStyle tableGridStyles = new DataGridTableStyle();
			try
			{
				// Get table info
				DataTable dt = (DataTable) this.tableDataGrid.DataSource;
				// Clear all table styles
				tableDataGrid.TableStyles.Clear();
				// Add table styles
				tableGridStyles.MappingName = dt.TableName;
				// Add column styles
				for (int ii = 0; ii < dt.Columns.Count; ii++) 
				{
					DataColumn column = dt.Columns[ii];
					DataGridTextBoxColumn textColumn = new DataGridTextBoxColumn();
					textColumn.TextBox.Enabled = true;
					textColumn.HeaderText = column.ColumnName;
					textColumn.MappingName = column.ColumnName ;
					// Set Column Width
					if (ii == 0)
					{
						// Tag gets 200 pixels and Time and Value 160 each, 520 in total.
						textColumn.Width = 200;
					}
					else
					{
						textColumn.Width = 160;
					}
					// Add new column
					tableGridStyles.GridColumnStyles.Add(textColumn);
				}
				// set styles in table grid
				tableDataGrid.TableStyles.Add(tableGridStyles);
			}
			catch
			{
				
			}
		}
		
	}
}
