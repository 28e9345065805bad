/*
 * Builds an in-memory ADO.NET schema: one DataSet holding seven tables named Point, Alarm, Event,
 * Memo, Header, Trailer and Config, which callers reach through the public fields. The constructor
 * only creates the empty tables. Create then attaches them to the DataSet and defines their
 * columns, so it has to run once before any rows are added or Dispose is called. Every table
 * starts with the same four columns, Type, ID, Time and Control, and some are marked hidden so XML
 * written from the DataSet leaves them out. Dispose empties and detaches the tables and drops the
 * references.
 */
using System;
using System.Data;

namespace Navigator6000
{
	public class DB :IDisposable
	{
		/// <summary>
		/// Create attaches all seven tables to this DataSet; it is null after Dispose.
		/// </summary>
		public DataSet MyDataSet;
		/// <summary>
		/// Holds the table named "Point". Create gives it 18 value columns and 18 status columns.
		/// </summary>
		public DataTable MyDataTable;
		public DataTable MyAlarmTable;
		public DataTable MyEventTable;
		public DataTable MyMemoTable;
		public DataTable MyHeaderTable;
		public DataTable MyTrailerTable;
		public DataTable MyConfigTable;
		#region IDisposable Members

		/// <summary>
		/// Relies on Create having run, because DataTableCollection.Remove throws ArgumentException
		/// for a table not in the collection. A second Dispose throws because MyDataSet is then
		/// null.
		/// </summary>
		public void Dispose()
		{
			// Clearing first removes the rows of every table in the DataSet before the Point,
			// Alarm, Event, Memo, Header and Trailer tables are detached.
			MyDataSet.Clear();

			MyDataSet.Tables.Remove(MyDataTable);
			MyDataSet.Tables.Remove(MyAlarmTable);
			MyDataSet.Tables.Remove(MyEventTable);
			MyDataSet.Tables.Remove(MyMemoTable);
			MyDataSet.Tables.Remove(MyHeaderTable);
			MyDataSet.Tables.Remove(MyTrailerTable);
		
			MyDataTable = null;
			MyEventTable = null;
			MyHeaderTable = null;
			MyMemoTable = null;
			MyTrailerTable = null;
			MyAlarmTable = null;
			MyDataSet = null;
		}

		#endregion
		
		/// <summary>
		/// Tables get their names here but stay detached and without columns until Create runs.
		/// </summary>
		public DB()
		{
			MyDataSet = new DataSet();
			MyDataTable = new DataTable("Point");
			MyAlarmTable = new DataTable("Alarm");
			MyEventTable = new DataTable("Event");
			MyMemoTable = new DataTable("Memo");
			MyHeaderTable = new DataTable("Header");
			MyTrailerTable = new DataTable("Trailer");
			MyConfigTable = new DataTable("Config");
		}
		~DB()
		{
		}

		/// <summary>
		/// Returns true once every column has been defined, or false if any column setup throws.
		/// </summary>
		public bool Create()
		{
			int i;
			// These Add calls sit outside the try, so a failure here propagates instead of
			// returning false. For example, calling Create twice throws because each table already
			// belongs to this DataSet.
			MyDataSet.Tables.Add(MyDataTable);
			MyDataSet.Tables.Add(MyAlarmTable);
			MyDataSet.Tables.Add(MyEventTable);
			MyDataSet.Tables.Add(MyMemoTable);
			MyDataSet.Tables.Add(MyHeaderTable);
			MyDataSet.Tables.Add(MyTrailerTable);
			MyDataSet.Tables.Add(MyConfigTable);

			try
			{
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Control",typeof(ulong)));

				// Loop runs i = 1 to 18, giving Chan1 at column index 4 through Chan18 at index
				// 21.
				for (i=1;i<19;i++)
				{
					MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Chan"+i.ToString(),typeof(float)));
				}

				// Adds Status1 at index 22 through Status18 at index 39, so each StatusN sits 18
				// columns after ChanN.
				for (i=1;i<19;i++)
				{
					MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Status"+i.ToString(),typeof(byte)));
				}

				
				// Hidden columns stay in the table but are left out of XML written from the
				// DataSet. Here that covers Type, ID, Control and all 18 status columns, so only
				// Time and Chan1 to Chan18 are written. The indices below depend on the column
				// order above.
				MyDataSet.Tables["Point"].Columns[0].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[1].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[3].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[22].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[23].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[24].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[25].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[26].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[27].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[28].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[29].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[30].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[31].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[32].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[33].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[34].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[35].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[36].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[37].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[38].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Point"].Columns[39].ColumnMapping = MappingType.Hidden;
				
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("AlarmString",typeof(string)));
				
				// As for Point, only Time and AlarmString are written to XML; Type, ID and Control
				// (indices 0, 1 and 3) stay hidden.
				MyDataSet.Tables["Alarm"].Columns[0].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Alarm"].Columns[1].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Alarm"].Columns[3].ColumnMapping = MappingType.Hidden;

				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("EventString",typeof(string)));
				
				// Same hiding as Alarm: only Time and EventString are written.
				MyDataSet.Tables["Event"].Columns[0].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Event"].Columns[1].ColumnMapping = MappingType.Hidden;
				MyDataSet.Tables["Event"].Columns[3].ColumnMapping = MappingType.Hidden;

				// Memo, Header, Trailer and Config set no mappings, so all their columns,
				// including the four shared ones, are written to XML.
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("MemoString",typeof(string)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Channel",typeof(byte)));

				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Rows",typeof(int)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("PassWord",typeof(string)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("UserID",typeof(string)));
                MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Source", typeof(string)));

				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("CS",typeof(int)));

				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Type",typeof(byte)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("ID",typeof(ushort)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Time",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Control",typeof(ulong)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Channel",typeof(byte)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Low",typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Mid",typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("High",typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("UnitTag",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("EngUnits",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("OpcTagName",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Color",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("BackColor",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("AlarmColor",typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Extended",typeof(string)));
				// Runs with no rows present, so every table is left empty with no pending row
				// changes.
				MyDataSet.AcceptChanges();
				return true;
			}
			catch
			{
				// Any exception from column setup lands here. Tables already attached stay
				// attached, keeping whatever columns were added before the failure.
				return false;
			}
		}
	}
}
