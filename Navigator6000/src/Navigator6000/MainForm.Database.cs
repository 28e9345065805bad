/*
 * Moves the form's data set to and from a binary record file and searches both the file and the
 * loaded rows. ReadDB scans a file from a given offset for records that start with the bytes 0x55
 * and 170 and a mode byte that picks the table. It fills rows in the named tables of a DataSet,
 * carries Point values forward through PointHistory, adds them to m_ChanTableSummary, and leaves a
 * resume offset in m_FilePosition. SaveDB writes every table back through SaveTABLE in the same
 * layout. SearchDBTimeStamp rescans a file for rows at one second, SearchTableTimeStamp and
 * SearchChannel filter rows already in MyDB.MyDataSet, and WriteToLogFile appends hex-encoded
 * activity lines.
 */
namespace Navigator6000
{
    #region using directives
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    #endregion using directives

    public partial class MainForm : Form
    {
        //########################################################################################
        // function ReadDB()
        //########################################################################################
        private bool ReadDB(string Fn, DataSet mDs, bool ResetRows, long filePosition)
        {
            // Reads records from Fn, starting at filePosition, into the tables of mDs. Returns
            // true when the scan reaches the end of the stream or stops early for memory, and
            // false when a password is refused or an exception escapes. Each record is the two
            // marker bytes and a mode byte, then a UInt16 for column 1, a tick count for column 2
            // and a UInt64 presence mask for column 3. After these comes one value for each column
            // from 4 on whose mask bit is set.
            int column;
            int charIndex;
            ulong mask;
            ulong bit;
            byte mode = 0;
            DateTime time;
            // Tick counts in the file are offsets from this zero DateTime, so adding a record's
            // Int64 reproduces the Ticks value that SaveTABLE wrote.
            DateTime t = new DateTime(0L);
            string typeName;
            string encoded;
            string tableName = "";
            DataRow row;
            FileStream fs = null;
            BinaryReader r = null;
            long maxFileSize;
            int millisecond;
            int columnCount;
            float value;
            string formatted;
            string text;
            string[] parts;
            string fileName;
            PasswordDialog.passwordDlg dlg;
            string password;
            DialogResult result;
            int intValue;
            bool accepted;
            bool rowFailed;
            bool stopReading;
            bool flag;
            try
            {
                // BeginLoadData suspends notifications, index upkeep and constraints during the
                // bulk load, and every exit path below calls EndLoadData on all seven tables.
                // ResetRows decides whether this call replaces the loaded rows or appends to them,
                // as an incremental read that resumes at m_FilePosition does.
                mDs.Tables["Point"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Point"].Rows.Clear();
                }
                mDs.Tables["Alarm"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Alarm"].Rows.Clear();
                }
                mDs.Tables["Event"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Event"].Rows.Clear();
                }
                mDs.Tables["Memo"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Memo"].Rows.Clear();
                }
                mDs.Tables["Header"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Header"].Rows.Clear();
                }
                mDs.Tables["Trailer"].BeginLoadData();
                if (ResetRows)
                {
                    mDs.Tables["Trailer"].Rows.Clear();
                }
                // Unlike the other six tables, Config is never cleared here, even when ResetRows
                // is set.
                mDs.Tables["Config"].BeginLoadData();
                fs = new FileStream(Fn, FileMode.Open, FileAccess.Read);
                fs.Position = filePosition;
                r = new BinaryReader( fs);
                // This compares the saved m_FilePosition, not the filePosition argument, with the
                // file length. When they are equal nothing has been appended since the last read,
                // so the scan is skipped and only the closing steps run.
                if (m_FilePosition == fs.Length)
                {
                    fs.Position = fs.Length;
                }
                else
                {
                    // Resynchronises on every record by discarding bytes one at a time until 0x55
                    // followed by 170 is found, so stray or partial data between records is
                    // skipped. Any exception while reading the marker or the mode byte, normally
                    // end of stream, ends the loop and leads to a normal finish.
                    while (true)
                    {
                        try
                        {
                            if (r.ReadByte() != 0x55)
                            {
                                continue;
                            }
                            if (r.ReadByte() != 170)
                            {
                                continue;
                            }
                            mode = r.ReadByte();
                        }
                        catch
                        {
                            break;
                        }
                        // The mode byte selects the target table and is also stored in column 0.
                        // An unknown mode skips straight to the next marker search. inCONFIG is
                        // true only while a Config record is being read.
                        switch (mode)
                        {
                            case 1:
                                tableName = "Point";
                                this.inCONFIG = false;
                                break;

                            case 2:
                                tableName = "Alarm";
                                this.inCONFIG = false;
                                break;

                            case 3:
                                tableName = "Event";
                                this.inCONFIG = false;
                                break;

                            case 4:
                                tableName = "Memo";
                                this.inCONFIG = false;
                                break;

                            case 0:
                                tableName = "Header";
                                this.inCONFIG = false;
                                break;

                            case 5:
                                tableName = "Trailer";
                                this.inCONFIG = false;
                                break;

                            case 6:
                                tableName = "Config";
                                this.inCONFIG = true;
                                break;

                            default:
                                tableName = "";
                                this.inCONFIG = false;
                                continue;
                        }
                        // The m_MaxFileSize label selects a byte threshold for the memory check
                        // below. Any label other than "512KB" or "1M" falls through to the largest
                        // threshold.
                        maxFileSize = 0L;
                        if (MainForm.m_MaxFileSize == "512KB")
                        {
                            maxFileSize = 0x7d000L;
                        }
                        else if (MainForm.m_MaxFileSize == "1M")
                        {
                            maxFileSize = 0xf4240L;
                        }
                        else
                        {
                            maxFileSize = 0x1e8480L;
                        }
                        // Early stop applies only when four things hold: the file exceeds the
                        // threshold, memory load is at or above m_MaximumMemoryLoad, the record
                        // just found is a Header, and Point rows are already loaded. Rows so far
                        // are committed and m_FilePosition is moved back the three bytes already
                        // read, so a later call re-reads this Header. A marker at offset 1000
                        // leaves the stream at 1003 and stores 1000.
                        if (((fs.Length > maxFileSize) && (((long) MainForm.MemoryStatus.dwMemoryLoad) >= this.m_MaximumMemoryLoad)) && ((tableName == "Header") && (mDs.Tables["Point"].Rows.Count > 0)))
                        {
                            mDs.Tables["Point"].EndLoadData();
                            mDs.Tables["Alarm"].EndLoadData();
                            mDs.Tables["Event"].EndLoadData();
                            mDs.Tables["Memo"].EndLoadData();
                            mDs.Tables["Header"].EndLoadData();
                            mDs.Tables["Trailer"].EndLoadData();
                            mDs.Tables["Config"].EndLoadData();
                            this.m_FilePosition = fs.Position - 3L;
                            this.m_FileOpened = Fn;
                            r.Close();
                            fs.Close();
                            mDs.AcceptChanges();
                            return true;
                        }
                        // The row is added only after every present field has been read. A
                        // truncated field below abandons it with continue, which resumes the
                        // marker search from wherever the stream now stands.
                        row = mDs.Tables[tableName].NewRow();
                        row[0] = mode;
                        try
                        {
                            row[1] = r.ReadUInt16();
                        }
                        catch
                        {
                            continue;
                        }
                        time = t;
                        try
                        {
                            time = time.AddTicks(r.ReadInt64());
                        }
                        catch
                        {
                            continue;
                        }
                        millisecond = time.Millisecond;
                        // Column 2 holds the time as text: the date in the form
                        // ReturnCorrectDateFormat gives, a space, then hour, minute and second
                        // with two digits and milliseconds with three, separated by colons, as in
                        // "08:05:09:042". SaveTABLE and SearchTableTimeStamp parse this text back,
                        // so its layout must stay in step with them.
                        row[2] = MainForm.ReturnCorrectDateFormat(time) + " " + time.Hour.ToString("D2") + ":" + time.Minute.ToString("D2") + ":" + time.Second.ToString("D2") + ":" + millisecond.ToString("D3");
                        try
                        {
                            row[3] = r.ReadUInt64();
                        }
                        catch
                        {
                            continue;
                        }
                        // Bit n of the mask stands for column n + 4. A set bit means the value
                        // follows in the stream, and a clear bit means the column is filled below
                        // without reading. With a mask of 5 (binary 101), columns 4 and 6 are read
                        // and column 5 is filled.
                        mask = (ulong) row[3];
                        bit = 1L;
                        columnCount = 0;
                        // The column count comes from the table schema, not from the record, so
                        // the file and the schema must agree on which optional columns exist and
                        // in what order.
                        columnCount = mDs.Tables[tableName].Columns.Count;
                        // rowFailed drops only the current record, while stopReading ends the
                        // whole scan once this record's column loop exits.
                        rowFailed = false;
                        stopReading = false;
                        for (column = 4; column < columnCount; bit = bit << 1, column++)
                        {
                            if ((mask & bit) == bit)
                            {
                                // The column's DataType decides how many bytes are read and how.
                                // The ColumnMapping of each present column is also set to Element
                                // as it is met.
                                typeName = mDs.Tables[tableName].Columns[column].DataType.ToString();
                                mDs.Tables[tableName].Columns[column].ColumnMapping = MappingType.Element;
                                if (typeName == "System.Single")
                                {
                                    try
                                    {
                                        value = r.ReadSingle();
                                    }
                                    catch
                                    {
                                        rowFailed = true;
                                        break;
                                    }
                                    // Values are rounded by formatting with Decimals places and
                                    // parsing back. With Decimals 2, a stored 3.14159 becomes
                                    // "3.14" and then 3.14f.
                                    formatted = value.ToString("F" + MainForm.Decimals.ToString());
                                    // For Point records, PointHistory keeps the latest value and
                                    // status of each channel, indexed by column - 4. Later records
                                    // whose mask omits that channel reuse these.
                                    if (tableName == "Point")
                                    {
                                        if (value != float.NaN)
                                        {
                                            this.PointHistory[column - 4].Value = Convert.ToSingle(formatted);
                                        }
                                        row[column] = this.PointHistory[column - 4].Value;
                                        // Only values whose text form is not "NaN" enter the
                                        // channel's running minimum, maximum, total and count. A
                                        // channel that never gets such a value keeps Valid false.
                                        if (this.PointHistory[column - 4].Value.ToString() != "NaN")
                                        {
                                            if (!this.m_ChanTableSummary[column - 4].Valid)
                                            {
                                                this.m_ChanTableSummary[column - 4].Valid = true;
                                            }
                                            if (this.PointHistory[column - 4].Value < this.m_ChanTableSummary[column - 4].Min)
                                            {
                                                this.m_ChanTableSummary[column - 4].Min = this.PointHistory[column - 4].Value;
                                            }
                                            if (this.PointHistory[column - 4].Value > this.m_ChanTableSummary[column - 4].Max)
                                            {
                                                this.m_ChanTableSummary[column - 4].Max = this.PointHistory[column - 4].Value;
                                            }
                                            this.m_ChanTableSummary[column - 4].Total += this.PointHistory[column - 4].Value;
                                            this.m_ChanTableSummary[column - 4].Count++;
                                        }
                                    }
                                    else
                                    {
                                        row[column] = Convert.ToSingle(formatted);
                                    }
                                }
                                else if (typeName == "System.Byte")
                                {
                                    try
                                    {
                                        if (tableName == "Point")
                                        {
                                            // Status bytes of Point records are remembered in
                                            // PointHistory just as values are, so absent statuses
                                            // can be carried forward.
                                            this.PointHistory[column - 4].Status = r.ReadByte();
                                            row[column] = this.PointHistory[column - 4].Status;
                                        }
                                        else
                                        {
                                            row[column] = r.ReadByte();
                                        }
                                    }
                                    catch
                                    {
                                        rowFailed = true;
                                        break;
                                    }
                                }
                                else if (typeName == "System.String")
                                {
                                    text = "";
                                    // Memo strings are read without the XOR step used for other
                                    // tables. A memo that begins "File" keeps only the text after
                                    // the last backslash of its second colon-separated field, so
                                    // "File:dir\a.txt" becomes "File:a.txt".
                                    if (tableName == "Memo")
                                    {
                                        try
                                        {
                                            text = r.ReadString();
                                            parts = text.Split(':');
                                            if (parts[0] == "File")
                                            {
                                                fileName = parts[1].Substring(parts[1].LastIndexOf('\\') + 1);
                                                text = parts[0] + ":" + fileName;
                                            }
                                        }
                                        catch
                                        {
                                            rowFailed = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            encoded = r.ReadString();
                                        }
                                        catch
                                        {
                                            rowFailed = true;
                                            break;
                                        }
                                        // Every other string is decoded by XORing each character
                                        // with '9'. SaveTABLE applies the same XOR on write, and
                                        // applying it twice restores the original character.
                                        for (charIndex = 0; charIndex < encoded.Length; charIndex++)
                                        {
                                            text = text + ((char) (encoded[charIndex] ^ '9'));
                                        }
                                    }
                                    // A non-empty column 5 in a Header record (mode 0) is taken as
                                    // a password. The user is prompted until the entry equals it;
                                    // Cancel on the dialog, or Cancel in the retry message box,
                                    // ends the prompt unaccepted.
                                    if ((text != "") && (mode == 0) && (column == 5))
                                    {
                                        accepted = false;
                                        do
                                        {
                                            // A new dialog is created for each attempt and
                                            // disposed once its entry has been read.
                                            dlg = new PasswordDialog.passwordDlg();
                                            if (dlg.ShowDialog(this) != DialogResult.OK)
                                            {
                                                break;
                                            }
                                            password = dlg.getPass();
                                            dlg.Dispose();
                                            Application.DoEvents();
                                            if (password == text)
                                            {
                                                accepted = true;
                                                break;
                                            }
                                            result = MessageBox.Show("Incorrect Password", "Password Error", MessageBoxButtons.RetryCancel);
                                        }
                                        while (result == DialogResult.Retry);
                                        // A refused password closes the file, rejects changes made
                                        // to mDs since its last AcceptChanges, ends bulk loading
                                        // on every table and returns false.
                                        if (!accepted)
                                        {
                                            r.Close();
                                            fs.Close();
                                            mDs.RejectChanges();
                                            mDs.Tables["Point"].EndLoadData();
                                            mDs.Tables["Alarm"].EndLoadData();
                                            mDs.Tables["Event"].EndLoadData();
                                            mDs.Tables["Memo"].EndLoadData();
                                            mDs.Tables["Header"].EndLoadData();
                                            mDs.Tables["Trailer"].EndLoadData();
                                            mDs.Tables["Config"].EndLoadData();
                                            return false;
                                        }
                                    }
                                    row[column] = text;
                                }
                                else if (typeName == "System.Int32")
                                {
                                    try
                                    {
                                        intValue = r.ReadInt32();
                                    }
                                    catch
                                    {
                                        rowFailed = true;
                                        break;
                                    }
                                    row[column] = intValue;
                                }
                                else if (typeName == "System.Int16")
                                {
                                    // A failed Int16 read sets stopReading, which ends the whole
                                    // scan after this column loop, instead of skipping only the
                                    // record as the other types do.
                                    try
                                    {
                                        row[column] = r.ReadInt16();
                                    }
                                    catch
                                    {
                                        stopReading = true;
                                        break;
                                    }
                                }
                                else if (typeName == "System.UInt16")
                                {
                                    try
                                    {
                                        row[column] = r.ReadUInt16();
                                    }
                                    catch
                                    {
                                        rowFailed = true;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Absent columns get defaults. In Point records, Single and Byte
                                // columns carry the channel's last value and status forward from
                                // PointHistory, and a carried value still feeds the summary. Other
                                // tables get NaN, zero or an empty string.
                                typeName = mDs.Tables[tableName].Columns[column].DataType.ToString();
                                if (typeName == "System.Single")
                                {
                                    if (tableName == "Point")
                                    {
                                        row[column] = this.PointHistory[column - 4].Value;
                                        if (this.PointHistory[column - 4].Value.ToString() != "NaN")
                                        {
                                            if (!this.m_ChanTableSummary[column - 4].Valid)
                                            {
                                                this.m_ChanTableSummary[column - 4].Valid = true;
                                            }
                                            if (this.PointHistory[column - 4].Value < this.m_ChanTableSummary[column - 4].Min)
                                            {
                                                this.m_ChanTableSummary[column - 4].Min = this.PointHistory[column - 4].Value;
                                            }
                                            if (this.PointHistory[column - 4].Value > this.m_ChanTableSummary[column - 4].Max)
                                            {
                                                this.m_ChanTableSummary[column - 4].Max = this.PointHistory[column - 4].Value;
                                            }
                                            this.m_ChanTableSummary[column - 4].Total += this.PointHistory[column - 4].Value;
                                            this.m_ChanTableSummary[column - 4].Count++;
                                        }
                                    }
                                    else
                                    {
                                        row[column] = float.NaN;
                                    }
                                }
                                else if (typeName == "System.Byte")
                                {
                                    if (tableName == "Point")
                                    {
                                        row[column] = this.PointHistory[column - 4].Status;
                                    }
                                    else
                                    {
                                        row[column] = 0;
                                    }
                                }
                                else if (typeName == "System.String")
                                {
                                    row[column] = "";
                                }
                                else if (typeName == "System.Int32")
                                {
                                    row[column] = 0;
                                }
                                else if (typeName == "System.Int16")
                                {
                                    row[column] = (short) 0;
                                }
                                else if (typeName == "System.UInt16")
                                {
                                    row[column] = (ushort) 0;
                                }
                            }
                        }
                        if (stopReading)
                        {
                            break;
                        }
                        if (rowFailed)
                        {
                            continue;
                        }
                        // Each complete row is added, and DoEvents lets the form repaint and
                        // handle input during long reads.
                        mDs.Tables[tableName].Rows.Add(row);
                        Application.DoEvents();
                    }
                }
                mDs.Tables["Point"].EndLoadData();
                mDs.Tables["Alarm"].EndLoadData();
                mDs.Tables["Event"].EndLoadData();
                mDs.Tables["Memo"].EndLoadData();
                mDs.Tables["Header"].EndLoadData();
                mDs.Tables["Trailer"].EndLoadData();
                mDs.Tables["Config"].EndLoadData();
                // The stream position where the scan ended is saved so that a later call can pass
                // it back and read only what has been appended since.
                this.m_FilePosition = fs.Position;
                r.Close();
                fs.Close();
                mDs.AcceptChanges();
                flag = true;
            }
            catch (Exception exception)
            {
                // Any other exception, such as a file that cannot be opened, is shown to the user
                // and reported as false.
                MessageBox.Show(exception.Message);
                flag = false;
            }
            return flag;
        }


        
        //########################################################################################
        // function SaveTABLE()
        //########################################################################################
        private bool SaveTABLE(string TableName, DataSet mDs, BinaryWriter Bw)
        {
            // Writes every row of TableName to Bw in the record layout ReadDB reads, and returns
            // false if any step throws, leaving what was already written in the stream. Column 0
            // must hold a byte, column 1 a ushort, column 2 time text in ReadDB's layout and
            // column 3 the ulong mask, because each is cast directly.
            int rowIndex;
            int column;
            int month;
            int day;
            int hour;
            int minute;
            int year;
            int second;
            int millisecond;
            int charIndex;
            ulong bit;
            ulong mask;
            DateTime time;
            char ch;
            string stamp;
            string part;
            string typeName;
            string text;
            string encoded;
            try
            {
                for (rowIndex = 0; rowIndex < mDs.Tables[TableName].Rows.Count; rowIndex++)
                {
                    // Each record starts with the two marker bytes that ReadDB and
                    // SearchDBTimeStamp search for, then the mode byte from column 0.
                    Bw.Write((byte) 0x55);
                    Bw.Write((byte) 170);
                    Bw.Write((byte) mDs.Tables[TableName].Rows[rowIndex][0]);
                    Bw.Write((ushort) mDs.Tables[TableName].Rows[rowIndex][1]);
                    stamp = (string) mDs.Tables[TableName].Rows[rowIndex][2];
                    // The time text is taken apart by fixed positions, which assumes a
                    // ten-character date before the first space. With "dd/dd/dddd 08:05:09:042",
                    // the hour is at 11 and 12, the minute at 14 and 15, the second at 17 and 18,
                    // and the milliseconds start at 20.
                    GetCorrectDateFormat(stamp.Substring(0, stamp.IndexOf(' ')), out month, out day, out year);
                    ch = stamp[11];
                    part = ch.ToString();
                    ch = stamp[12];
                    part = part + ch.ToString();
                    hour = int.Parse(part);
                    ch = stamp[14];
                    part = ch.ToString();
                    ch = stamp[15];
                    part = part + ch.ToString();
                    minute = int.Parse(part);
                    ch = stamp[17];
                    part = ch.ToString();
                    ch = stamp[18];
                    part = part + ch.ToString();
                    second = int.Parse(part);
                    // Milliseconds take one to three digits, so shorter text still parses: ":042"
                    // gives 42 and ":7" gives 7.
                    ch = stamp[20];
                    part = ch.ToString();
                    if (stamp.Length > 0x15)
                    {
                        ch = stamp[0x15];
                        part = part + ch.ToString();
                    }
                    if (stamp.Length > 0x16)
                    {
                        ch = stamp[0x16];
                        part = part + ch.ToString();
                    }
                    millisecond = int.Parse(part);
                    // The rebuilt DateTime's Ticks are written as a ulong, and ReadDB reads the
                    // same eight bytes back as an Int64 added to a zero DateTime.
                    time = new DateTime(year, month, day, hour, minute, second, millisecond);
                    Bw.Write((ulong)time.Ticks);
                    Bw.Write((ulong)mDs.Tables[TableName].Rows[rowIndex][3]);
                    // Only columns whose mask bit is set are written, in column order, which
                    // matches how ReadDB consumes them; bit n again stands for column n + 4.
                    mask = (ulong)mDs.Tables[TableName].Rows[rowIndex][3];
                    bit = 1L;
                    for (column = 4; column < mDs.Tables[TableName].Columns.Count; bit = bit << 1, column++)
                    {
                        if ((mask & bit) == bit)
                        {
                            typeName = mDs.Tables[TableName].Columns[column].DataType.ToString();
                            if (typeName == "System.Single")
                            {
                                Bw.Write((float) mDs.Tables[TableName].Rows[rowIndex][column]);
                            }
                            else if (typeName == "System.Byte")
                            {
                                Bw.Write((byte) mDs.Tables[TableName].Rows[rowIndex][column]);
                            }
                            else if (typeName == "System.Int32")
                            {
                                Bw.Write((int) mDs.Tables[TableName].Rows[rowIndex][column]);
                            }
                            else if (typeName == "System.String")
                            {
                                text = (string) mDs.Tables[TableName].Rows[rowIndex][column];
                                // Strings are XORed with '9' one character at a time and written
                                // with the length prefix that BinaryWriter.Write(string) adds,
                                // which BinaryReader.ReadString expects.
                                encoded = "";
                                for (charIndex = 0; charIndex < text.Length; charIndex++)
                                {
                                    encoded = encoded + ((char) (text[charIndex] ^ '9'));
                                }
                                Bw.Write(encoded);
                            }
                            else if (typeName == "System.Int16")
                            {
                                Bw.Write((short) mDs.Tables[TableName].Rows[rowIndex][column]);
                            }
                            else if (typeName == "System.UInt16")
                            {
                                Bw.Write((ushort) mDs.Tables[TableName].Rows[rowIndex][column]);
                            }
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the whole data set to Fn in the fixed order Header, Config, Point, Alarm, Event,
        /// Memo, Trailer. Pb moves from 0 to 100 in steps weighted by table: 30 for Point, 20 for
        /// Alarm and 10 for each of the rest. At the first table that fails, it closes the file and
        /// returns false.
        /// </summary>
        private bool SaveDB(string Fn, DataSet mDs, ProgressBar Pb)
        {
            // FileMode.Create truncates an existing file before anything is written, so after a
            // failed save the file holds only the tables written so far.
            FileStream output = new FileStream(Fn, FileMode.Create);
            BinaryWriter w = new BinaryWriter( output);
            Pb.Maximum = 100;
            Pb.Value = 0;
            if (!this.SaveTABLE("Header", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 10;
            if (!this.SaveTABLE("Config", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 10;
            // DoEvents between tables lets the progress bar repaint while the save runs on the UI
            // thread.
            Application.DoEvents();
            if (!this.SaveTABLE("Point", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 0x1e;
            Application.DoEvents();
            if (!this.SaveTABLE("Alarm", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 20;
            Application.DoEvents();
            if (!this.SaveTABLE("Event", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 10;
            Application.DoEvents();
            if (!this.SaveTABLE("Memo", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 10;
            Application.DoEvents();
            if (!this.SaveTABLE("Trailer", mDs, w))
            {
                w.Close();
                output.Close();
                return false;
            }
            Pb.Value += 10;
            Application.DoEvents();
            w.Close();
            output.Close();
            return true;
        }

        /// <summary>
        /// Scans Fn from its start and returns the rows of table whose time matches sDT to the
        /// second, decoding each record with the schema of MyDB.MyDataSet. Rows are built with
        /// NewRow but never added to any table. Matching rows are assumed to be consecutive: the
        /// first later row of the same table at a different second ends the scan.
        /// </summary>
        private System.Collections.ArrayList SearchDBTimeStamp(string Fn, DateTime sDT, string table)
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            byte mode = 0;
            string typeName;
            string encoded;
            string tableName;
            DateTime time;
            DateTime t = new DateTime(0L);
            int column;
            int charIndex;
            ulong mask;
            ulong bit;
            FileStream input = null;
            BinaryReader r = null;
            DataRow row;
            string text;
            PasswordDialog.passwordDlg dlg;
            string password;
            DialogResult result;
            int intValue;
            bool accepted;
            try
            {
                // End of stream while looking for a marker closes the file and returns what was
                // found. A read failure inside a record lands in the outer catch and also returns
                // the partial list.
                input = new FileStream(Fn, FileMode.Open, FileAccess.Read);
                r = new BinaryReader(input);
                while (true)
                {
                    try
                    {
                        if (r.ReadByte() != 0x55)
                        {
                            continue;
                        }
                        if (r.ReadByte() != 170)
                        {
                            continue;
                        }
                        mode = r.ReadByte();
                    }
                    catch
                    {
                        r.Close();
                        input.Close();
                        return list;
                    }
                    // Unlike in ReadDB, unknown modes are not skipped; they are decoded with the
                    // layout of the table named "Trash".
                    switch (mode)
                    {
                        case 1:
                            tableName = "Point";
                            break;

                        case 2:
                            tableName = "Alarm";
                            break;

                        case 3:
                            tableName = "Event";
                            break;

                        case 4:
                            tableName = "Memo";
                            break;

                        case 0:
                            tableName = "Header";
                            break;

                        case 5:
                            tableName = "Trailer";
                            break;

                        case 6:
                            tableName = "Config";
                            break;

                        default:
                            tableName = "Trash";
                            break;
                    }
                    // Every record is decoded in full, including those of other tables, so the
                    // reader ends just past their fields before it looks for the next marker.
                    row = this.MyDB.MyDataSet.Tables[tableName].NewRow();
                    row[0] = mode;
                    row[1] = r.ReadUInt16();
                    time = t;
                    time = time.AddTicks(r.ReadInt64());
                    // This time text uses a fixed MM/dd/yyyy layout and unpadded milliseconds,
                    // which differs from the column 2 text ReadDB builds.
                    row[2] = time.ToString("MM/dd/yyyy HH:mm:ss") + " " + time.Millisecond;
                    row[3] = r.ReadUInt64();
                    mask = (ulong) row[3];
                    bit = 1L;
                    for (column = 4; column < this.MyDB.MyDataSet.Tables[tableName].Columns.Count; bit = bit << 1, column++)
                    {
                        if ((mask & bit) == bit)
                        {
                            typeName = this.MyDB.MyDataSet.Tables[tableName].Columns[column].DataType.ToString();
                            if (typeName == "System.Single")
                            {
                                row[column] = r.ReadSingle();
                            }
                            else if (typeName == "System.Byte")
                            {
                                row[column] = r.ReadByte();
                            }
                            else if (typeName == "System.String")
                            {
                                text = "";
                                encoded = r.ReadString();
                                // An empty string is stored as is. A non-empty column 5 in a
                                // Header triggers the same password prompt as ReadDB, and a
                                // refusal returns the rows matched so far.
                                if (encoded != "")
                                {
                                    for (charIndex = 0; charIndex < encoded.Length; charIndex++)
                                    {
                                        text = text + ((char) (encoded[charIndex] ^ '9'));
                                    }
                                    if ((mode == 0) && (column == 5))
                                    {
                                        accepted = false;
                                        do
                                        {
                                            dlg = new PasswordDialog.passwordDlg();
                                            if (dlg.ShowDialog(this) != DialogResult.OK)
                                            {
                                                break;
                                            }
                                            password = dlg.getPass();
                                            dlg.Dispose();
                                            Application.DoEvents();
                                            if (password == text)
                                            {
                                                accepted = true;
                                                break;
                                            }
                                            result = MessageBox.Show("Incorrect Password", "Password Error", MessageBoxButtons.RetryCancel);
                                        }
                                        while (result == DialogResult.Retry);
                                        if (!accepted)
                                        {
                                            r.Close();
                                            input.Close();
                                            return list;
                                        }
                                    }
                                }
                                row[column] = text;
                            }
                            else if (typeName == "System.Int32")
                            {
                                intValue = r.ReadInt32();
                                row[column] = intValue;
                            }
                            else if (typeName == "System.Int16")
                            {
                                row[column] = r.ReadInt16();
                            }
                            else if (typeName == "System.UInt16")
                            {
                                row[column] = r.ReadUInt16();
                            }
                        }
                        else
                        {
                            // Absent fields get NaN, zero or an empty string. Point values are not
                            // carried forward here, and PointHistory and m_ChanTableSummary are
                            // left untouched.
                            typeName = this.MyDB.MyDataSet.Tables[tableName].Columns[column].DataType.ToString();
                            if (typeName == "System.Single")
                            {
                                row[column] = float.NaN;
                            }
                            else if (typeName == "System.Byte")
                            {
                                row[column] = 0;
                            }
                            else if (typeName == "System.String")
                            {
                                row[column] = "";
                            }
                            else if (typeName == "System.Int32")
                            {
                                row[column] = 0;
                            }
                            else if (typeName == "System.Int16")
                            {
                                row[column] = (short) 0;
                            }
                        }
                    }
                    // Times are compared as "MM/dd/yyyy HH:mm:ss" text, so milliseconds are
                    // ignored: a record at 08:05:09.042 matches an sDT of 08:05:09.900.
                    if ((tableName == table) && (time.ToString("MM/dd/yyyy HH:mm:ss") == sDT.ToString("MM/dd/yyyy HH:mm:ss")))
                    {
                        list.Add(row);
                    }
                    if ((tableName == table) && ((time.ToString("MM/dd/yyyy HH:mm:ss") != sDT.ToString("MM/dd/yyyy HH:mm:ss")) && (list.Count > 0)))
                    {
                        break;
                    }
                    Application.DoEvents();
                }
                r.Close();
                input.Close();
            }
            catch
            {
                if (r != null)
                {
                    r.Close();
                }
                if (input != null)
                {
                    input.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the loaded rows of table in MyDB.MyDataSet whose column 2 time lies between
        /// fromDT and toDT inclusive, in row order. If no table has that name, the list is empty.
        /// Text that fails to parse ends the search and returns the rows found before it.
        /// </summary>
        private ArrayList SearchTableTimeStamp(DateTime fromDT, DateTime toDT, string table)
        {
            ArrayList list = new ArrayList();
           
            try
            {
                for (int i = 0; i < this.MyDB.MyDataSet.Tables.Count; i++)
                {
                    if (this.MyDB.MyDataSet.Tables[i].ToString() == table)
                    {
                        int timeColumn = 2;
                        DataRowCollection rows = this.MyDB.MyDataSet.Tables[table].Rows;
                        for (int j = 0; j < rows.Count; j++)
                        {
                            string stamp = (string) rows[j][timeColumn];
                            // Cutting at the last ':' drops the milliseconds, and the last space
                            // then splits date from time. For example, "<date> 08:05:09:042" gives
                            // "<date> 08:05:09", with date "<date>" and time "08:05:09".
                            string dateAndTime = stamp.Substring(0, stamp.LastIndexOf(':'));
                            string date = dateAndTime.Substring(0, dateAndTime.LastIndexOf(' '));
                            int month;
                            int day;
                            int year;
                            GetCorrectDateFormat(date, out month, out day, out year);
                            // The date is rebuilt as month/day/year, with two-digit month and day,
                            // and parsed with DefaultCulture. Because the milliseconds were
                            // dropped, rows are compared at whole-second resolution.
                            string time = month.ToString("D2") + "/" + day.ToString("D2") + "/" + year.ToString() + " " + dateAndTime.Substring(dateAndTime.LastIndexOf(' ') + 1);
                            DateTime timeStamp = DateTime.Parse(time, DefaultCulture);
                            if ((timeStamp >= fromDT) && (timeStamp <= toDT))
                            {
                                DataRow value = rows[j];
                                list.Add(value);
                            }
                        }
                    }
                }
                return list;
            }
            catch
            {
                return list;
            }
        }

        /// <summary>
        /// Keeps, in their original order, the rows whose channel byte equals channel. The channel
        /// is read from column 10 for Alarm, column 4 for Config and column 5 for Event and Memo.
        /// Rows of any other table keep channel 0, so all of them match when channel is 0 and none
        /// match otherwise.
        /// </summary>
        private ArrayList SearchChannel(ArrayList rows, int channel, string table)
        {
            ArrayList list = new ArrayList();
            int index = 0;
            while (index < rows.Count)
            {
                DataRow row = (DataRow) rows[index];
                byte rowChannel = 0;
                if (table == "Alarm")
                {
                    rowChannel = (byte) row[10];
                }
                else if (table == "Config")
                {
                    rowChannel = (byte) row[4];
                }
                else if (table == "Event")
                {
                    rowChannel = (byte) row[5];
                }
                else if (table == "Memo")
                {
                    rowChannel = (byte) row[5];
                }
                // channel is cast to byte, keeping only its low eight bits, so 256 compares as 0
                // and 257 as 1.
                if (rowChannel == (byte) channel)
                {
                    list.Add(rows[index]);
                }
                index++;
            }
            return list;
        }

        /// <summary>
        /// Appends one line to Log.dat in APPLICATIONDATAFOLDER. When m_ActivityLogLocation names a
        /// different folder that exists, it appends the same line to Log.dat there. The line is the
        /// local time as "MM/DD/YYYY HH:MM:SS " followed by log, all written as hexadecimal.
        /// </summary>
        private void WriteToLogFile(string log)
        {
            int index;
            string hex = "";
            // Opening with append true adds to the end of an existing Log.dat and creates the file
            // when it is missing.
            StreamWriter writer = new StreamWriter(string.Format("{0}\\Log.dat", APPLICATIONDATAFOLDER), true);
            DateTime now = DateTime.Now;
            string stamp = now.Month.ToString("D2") + "/" + now.Day.ToString("D2") + "/" + now.Year.ToString("D4") + " " + now.Hour.ToString("D2") + ":" + now.Minute.ToString("D2") + ":" + now.Second.ToString("D2") + " ";
            log = stamp + log;
            // Each character is cut to its low eight bits and written as uppercase hex without
            // padding, so 'A' (65) becomes "41" but a tab (9) becomes the single digit "9".
            for (index = 0; index < log.Length; index++)
            {
                byte code = (byte)  log[index];
                string digits = code.ToString("X");
                hex = hex + digits;
            }
            writer.WriteLine(hex);
            writer.Flush();
            writer.Close();
            writer.Dispose();
            writer = null;
            // A missing backup folder only produces a message box, and the line has already been
            // written to the application data folder by then.
            if ((m_ActivityLogLocation != "") && (m_ActivityLogLocation != APPLICATIONDATAFOLDER))
            {
                if (!Directory.Exists(m_ActivityLogLocation))
                {
                    MessageBox.Show(m_ActivityLogLocation + " does not exist. Acvitity log can not write to the backup directory.");
                }
                else
                {
                    writer = new StreamWriter(m_ActivityLogLocation + "\\Log.dat", true);
                    writer.WriteLine(hex);
                    writer.Flush();
                    writer.Close();
                    writer.Dispose();
                    writer = null;
                }
            }
        }
    }
}
