/*
 * Holds a DataSet with seven named tables for saved chart data: points, alarms, events, memos,
 * headers, trailers and config. The constructor only creates the tables. Create then adds them to
 * the set and defines their columns, and Dispose clears and detaches them. Every table starts with
 * the same Type, ID, Time and Control columns, and each then adds its own payload columns.
 */
using System;
using System.Data;

namespace Navigator6000
{
	public class SavedDB : IDisposable
	{
		/// <summary>
		/// The table fields are public and are the same objects the set holds after Create, so rows
		/// can be added through either the field or MyDataSet.Tables by name.
		/// </summary>
		public DataSet      MyDataSet;
		public DataTable    MyDataTable;
		public DataTable    MyAlarmTable;
		public DataTable    MyEventTable;
		public DataTable	MyMemoTable;
		public DataTable	MyHeaderTable;
		public DataTable    MyTrailerTable;
		public DataTable    MyConfigTable;

		public void Dispose()
		{
			// Clear empties the rows of every table in the set. Tables.Remove throws for a table
			// the set does not hold, so Dispose expects Create to have run. A second call would
			// dereference the nulled MyDataSet.
			MyDataSet.Clear();
			MyDataSet.Tables.Remove(MyDataTable);
			MyDataSet.Tables.Remove(MyAlarmTable);    
			MyDataSet.Tables.Remove(MyEventTable);
			MyDataSet.Tables.Remove(MyMemoTable);
			MyDataSet.Tables.Remove(MyHeaderTable);
			MyDataSet.Tables.Remove(MyTrailerTable);    
            
			// Dropping the references means later use of this object throws NullReferenceException
			// instead of reaching detached tables.
			MyDataTable = null;
			MyEventTable = null;
			MyHeaderTable = null;
			MyMemoTable = null;
			MyTrailerTable = null;
			MyAlarmTable = null;
			MyDataSet = null;    
		}
		public SavedDB()
		{
			// The names given here are the keys Create uses with Tables["..."], so renaming one
			// makes its lookup return null. The null reference then throws inside the try, and
			// Create returns false.
			MyDataSet = new DataSet();
			MyDataTable = new DataTable("Point");
			MyAlarmTable = new DataTable("Alarm");
			MyEventTable = new DataTable("Event");
			MyMemoTable = new DataTable("Memo");
			MyHeaderTable = new DataTable("Header");
			MyTrailerTable = new DataTable("Trailer");
			MyConfigTable = new DataTable("Config");
		}

		~SavedDB()
		{
		}

		/// <summary>
		/// Adds the tables and then their columns. The Tables.Add calls sit outside the try, so a
		/// second Create throws there instead of returning false.
		/// </summary>
		public bool Create()
		{
			// Add Tables to Data Set
			MyDataSet.Tables.Add(MyDataTable);
			MyDataSet.Tables.Add(MyAlarmTable);
			MyDataSet.Tables.Add(MyEventTable);
			MyDataSet.Tables.Add(MyMemoTable);
			MyDataSet.Tables.Add(MyHeaderTable);
			MyDataSet.Tables.Add(MyTrailerTable);
			MyDataSet.Tables.Add(MyConfigTable);

			try
			{
				// Add Columns to Point Table
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Type",    typeof(byte)));
				// These four shared columns come first in each table, so they are ordinals 0 to 3
				// everywhere.
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("ID",      typeof(ushort)));
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Time",    typeof(DateTime)));
				MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Control", typeof(ulong)));

				// Chan1 to Chan18 take ordinals 4 to 21. For example, Chan1 is 4 and Chan18 is 21.
				for (int ii = 1; ii < 19; ii++)
				{
					MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Chan"+ii, typeof(float)));
				}
				
				// Status1 to Status18 follow at ordinals 22 to 39, so Status n sits 18 places
				// after Chan n, giving the Point table 40 columns.
				for (int ii = 1; ii < 19; ii++)
				{
					MyDataSet.Tables["Point"].Columns.Add(new DataColumn("Status"+ii, typeof(byte)));
				}
				MyDataSet.AcceptChanges();

				// Add Columns to Alarm Table
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Type",        typeof(byte)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("ID",          typeof(ushort)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Time",        typeof(DateTime)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("Control",     typeof(ulong)));
				MyDataSet.Tables["Alarm"].Columns.Add(new DataColumn("AlarmString", typeof(string)));

				// Add Columns to Event Table
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Type",        typeof(byte)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("ID",          typeof(ushort)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Time",        typeof(DateTime)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("Control",     typeof(ulong)));
				MyDataSet.Tables["Event"].Columns.Add(new DataColumn("EventString", typeof(string)));

				// Add Columns to Memo Table
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Type",        typeof(byte)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("ID",          typeof(ushort)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Time",        typeof(DateTime)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Control",     typeof(ulong)));
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("MemoString",  typeof(string)));
				// Memo rows also carry the byte channel they refer to.
				MyDataSet.Tables["Memo"].Columns.Add(new DataColumn("Channel",     typeof(byte)));

				// Add Columns to Header Table
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Type",       typeof(byte)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("ID",         typeof(ushort)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Time",       typeof(DateTime)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Control",    typeof(ulong)));
				// The Header table adds Rows as an int and three string columns after the shared
				// four.
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Rows",       typeof(int)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("PassWord",   typeof(string)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("UserID",     typeof(string)));
				MyDataSet.Tables["Header"].Columns.Add(new DataColumn("Status",     typeof(string)));

				// Add Columns to Trailer Table
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Type",      typeof(byte)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("ID",        typeof(ushort)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Time",      typeof(DateTime)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("Control",   typeof(ulong)));
				MyDataSet.Tables["Trailer"].Columns.Add(new DataColumn("CS",        typeof(int)));

				// Add Columns to Config Table
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Type",       typeof(byte)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("ID",         typeof(ushort)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Time",       typeof(DateTime)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Control",    typeof(ulong)));
				// Config rows hold per-channel scale limits and labels. The colours are kept as
				// strings here, not as integers.
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Channel",    typeof(byte)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Low",        typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Mid",        typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("High",       typeof(float)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("UnitTag",    typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("EngUnits",   typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("OpcTagName", typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Color",      typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("BackColor",  typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("AlarmColor", typeof(string)));
				MyDataSet.Tables["Config"].Columns.Add(new DataColumn("Extended", typeof(string)));
				return true;
			}
			catch
			{
				// Any column definition failure, such as a duplicate column name, is reported as
				// false, with the tables already added left in the set.
				return false;
			}
		}
	}
}
