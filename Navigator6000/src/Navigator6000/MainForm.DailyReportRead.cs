/*
 * Reads a binary log of marker-framed records into the Point, Alarm, Event, Memo, Header, Trailer
 * and Config tables of a DataSet, and builds per-channel daily statistics from the point values as
 * it goes. ReadDBForDailyReport finds each record and uses a 64-bit field mask to decide which
 * columns are read from the stream. Absent columns get defaults, or the point history carried
 * forward, and every point value that is not NaN goes to AddDailyReportToChannel. That method
 * keeps one list per channel and appends a new S_DailyReport when IsANewDailyReport sees a
 * different calendar date; otherwise it folds the value into the last entry. m_FilePosition and
 * PointHistory carry state between records and between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Management;
using System.DirectoryServices;
using System.Resources;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads records from Fn into mDs, starting at filePosition, and returns true when it
        /// reaches the end of the stream or finds nothing new. It returns false after a cancelled
        /// or failed password prompt, where pending DataSet changes are rejected, and after an
        /// unexpected exception, which is shown in a message box. With ResetRows true, six tables
        /// are emptied first; otherwise new rows are appended to the rows already loaded.
        /// </summary>
        private bool ReadDBForDailyReport(string Fn, DataSet mDs, bool ResetRows, long filePosition)
        {

            int i,j;
            UInt64 BitMask64, buffer64;
            Byte RecordIdentifier = 0, k1, k2;
            System.DateTime RecordTime;
            System.DateTime BaseTime = new DateTime(0);
            string remote_Table = "";
            string buffer = "";
            string buffer1 = "";
            DataRow row;
            float Buffer42Float;
            int Temp;

            S_DailyReport dailyReport;


            try
            {
                

               // BeginLoadData suspends notifications, index upkeep and constraint checks while
               // rows are added; both the normal exit and the password abort pair it with
               // EndLoadData. Config is the only table not cleared when ResetRows is true, so its
               // rows build up across calls.
               mDs.Tables["Point"].BeginLoadData();
                if (ResetRows) mDs.Tables["Point"].Rows.Clear();
                 mDs.Tables["Alarm"].BeginLoadData();
                if (ResetRows) mDs.Tables["Alarm"].Rows.Clear();
                 mDs.Tables["Event"].BeginLoadData();
                if (ResetRows) mDs.Tables["Event"].Rows.Clear();
                mDs.Tables["Memo"].BeginLoadData();
                if (ResetRows) mDs.Tables["Memo"].Rows.Clear();
                mDs.Tables["Header"].BeginLoadData();
                if (ResetRows) mDs.Tables["Header"].Rows.Clear();
                mDs.Tables["Trailer"].BeginLoadData();
                if (ResetRows) mDs.Tables["Trailer"].Rows.Clear();
                mDs.Tables["Config"].BeginLoadData();
               FileStream ifile = new FileStream(Fn, FileMode.Open, FileAccess.Read);
                // The stream starts at the caller's filePosition, but the skip test below compares
                // the m_FilePosition field, which the previous call left behind.
                ifile.Position = filePosition;
                BinaryReader ifileBR = new BinaryReader(ifile);
                // When m_FilePosition already equals the file length, nothing has been appended
                // since the last call, so the record loop is skipped entirely.
                if (m_FilePosition == ifile.Length)
                {
                    ifile.Position = ifile.Length;
                    goto EXIT;
                }
                
            // Each record starts with the byte 0x55, then 0xAA, then an identifier byte. Any other
            // byte is skipped one at a time, so after damaged data the reader picks up again at
            // the next marker; a read past the end of the stream ends the loop.
            NEXT_RECORD:
                while (true)
                {
                    try
                    {
                        k1 = ifileBR.ReadByte();
                        if (k1 == 0x55)
                        {
                            k2 = ifileBR.ReadByte();
                            if (k2 == 0xAA)
                            {
                                RecordIdentifier = ifileBR.ReadByte();
                            }
                            else continue;
                        }
                        else continue;
                    }
                    catch { break; }

                    // The identifier picks the target table. An unknown identifier sends the
                    // reader back to search for the next marker without reading a body. inCONFIG
                    // is true only while a Config record is being read.
                    switch (RecordIdentifier)
                    {
                        case 0x01: // Points Table
                            remote_Table = "Point";
                            inCONFIG = false;
                            break;
                        case 0x02: // Alarms Table
                            remote_Table = "Alarm";
                            inCONFIG = false;
                            break;
                        case 0x03: // Events Table
                            remote_Table = "Event";
                            inCONFIG = false;
                            break;
                        case 0x04: // Memos Table
                            remote_Table = "Memo";
                            inCONFIG = false;
                            break;
                        case 0x00: // Header Table
                            remote_Table = "Header";
                            inCONFIG = false;
                            break;
                        case 0x05: // Trailer Table
                            remote_Table = "Trailer";
                            inCONFIG = false;
                            break;
                        case 0x06: // Config Table
                            remote_Table = "Config";
                            inCONFIG = true;
                            break;
                        default: // Unknown
                            remote_Table = "";
                            inCONFIG = false;
                            continue;
                            
                    }

                    // All tables share the first four columns: identifier, sequence number,
                    // formatted timestamp and field mask. If any of these reads fails, the
                    // half-built row is dropped and scanning resumes from the current stream
                    // position.
                    row = mDs.Tables[remote_Table].NewRow();
                    row[0] = RecordIdentifier;

                    try { row[1] = ifileBR.ReadUInt16(); } // Record Sequence #
                    catch { continue; }

                    // The timestamp is an Int64 tick count added to DateTime(0), which is
                    // DateTime.MinValue, so the stored value counts ticks from the start of the
                    // DateTime range.
                    RecordTime = BaseTime;
                    try
                    {
                        RecordTime= RecordTime.AddTicks(ifileBR.ReadInt64());
                    }
                    catch { continue; }
                    
                    Temp = RecordTime.Millisecond;
                    // The time part is hours, minutes and seconds followed by milliseconds after a
                    // further colon, e.g. 14:05:09 with 7 ms gives "14:05:09:007"; the date part
                    // comes from ReturnCorrectDateFormat.
                    row[2] = ReturnCorrectDateFormat(RecordTime) + " " + RecordTime.Hour.ToString("D2") + ":" + RecordTime.Minute.ToString("D2") + ":" + RecordTime.Second.ToString("D2") + ":" + Temp.ToString("D3");
                    try { row[3] = ifileBR.ReadUInt64(); } // Field Mask
                    catch { continue; }
                    BitMask64 = (UInt64)row[3];
                    // Bit n of the mask, counting from the lowest, says whether column n+4 is
                    // present in the stream. Example: mask 0x5 means columns 4 and 6 are read, and
                    // column 5 is filled without consuming any bytes.
                    buffer64 = 0x1;

                    int sizeOfTable = 0;
                    sizeOfTable = mDs.Tables[remote_Table].Columns.Count;
                    // Columns are read in table order with a read that matches each column's type,
                    // so the schema must list columns in the same order and types the writer used;
                    // otherwise every later field in the record is misaligned.
                    for (i = 4; i < sizeOfTable; buffer64 <<= 1, i++)
                    {
                        if ((BitMask64 & buffer64) == buffer64)
                        {
                            buffer1 = mDs.Tables[remote_Table].Columns[i].DataType.ToString();
                            mDs.Tables[remote_Table].Columns[i].ColumnMapping = MappingType.Element;

                            switch (buffer1)
                            {
                                case "System.Single":
                                    try { Buffer42Float = ifileBR.ReadSingle(); }
                                    catch { goto NEXT_RECORD; }
                                    // Redefine the number of decimals here
                                    String s42 = Buffer42Float.ToString("F" + Decimals.ToString());
                                    // The value is rounded through text to Decimals places, so
                                    // 3.14159 with Decimals 2 becomes 3.14. In Point records only
                                    // a value that is not NaN updates PointHistory, so a NaN
                                    // sample leaves that point's previous value in the row.
                                    if (remote_Table == "Point")
                                    {
                                        // Each accepted sample is wrapped in a new S_DailyReport
                                        // seeded as a one-sample report: min, max, average and
                                        // total all equal the value, the count is 1, and start and
                                        // end time equal the record time. The 999998 and -999998
                                        // seeds remain only for a NaN value, and such a report is
                                        // never passed on.
                                        dailyReport = new S_DailyReport();
                                        dailyReport.min = 999998;
                                        dailyReport.max = -999998;
                                        dailyReport.average = 0;
                                        dailyReport.totalSampleValue = 0;
                                        dailyReport.totalSamples = 0;
                                        dailyReport.startDT = RecordTime;
                                        dailyReport.endDT = RecordTime;
                                        if (!float.IsNaN(Buffer42Float))
                                        {
                                            dailyReport.totalSampleValue += Buffer42Float;

                                            dailyReport.min = Buffer42Float;
                                            dailyReport.max = Buffer42Float;
                                            dailyReport.average = Buffer42Float;
                                            dailyReport.totalSamples++;
                                            // Column i maps to point i-4, so PointHistory needs an
                                            // entry for every Single column of the Point table,
                                            // and the daily lists cover only points 0 to 17.
                                            PointHistory[i - 4].Value = Convert.ToSingle(s42);
                                        }
                                        row[i] = PointHistory[i - 4].Value;
                                        if (!float.IsNaN(Buffer42Float))
                                            AddDailyReportToChannel(i - 4, Buffer42Float, dailyReport);
                                        continue;
                                    }

                                    // Single values in tables other than Point are stored after
                                    // the same rounding, with no history kept.
                                    row[i] = Convert.ToSingle(s42);
                                    continue;

                                case "System.Byte":
                                    try
                                    {
                                        // Point status bytes also go into PointHistory, so a later
                                        // record without this column can repeat the last status.
                                        if (remote_Table == "Point")
                                        {
                                            PointHistory[i - 4].Status = ifileBR.ReadByte();
                                            row[i] = PointHistory[i - 4].Status;
                                        }
                                        else
                                        {
                                            row[i] = ifileBR.ReadByte();
                                        }
                                        continue;
                                    }
                                    catch { goto NEXT_RECORD; }

                                // Strings are BinaryReader length-prefixed strings. Memo text is
                                // stored exactly as read, and an empty string in any table is
                                // stored as empty with no decoding and no prompt.
                                case "System.String":
                                    buffer = "";
                                    try
                                    {
                                        buffer1 = ifileBR.ReadString();
                                    }
                                    catch { goto NEXT_RECORD; }
                                    if (remote_Table == "Memo")
                                    {
                                        buffer = buffer1;
                                        goto Set_String;
                                    }

                                    if (buffer1 == "")
                                    {
                                        goto Set_String;
                                    }
                                    // In every table except Memo, each character is XORed with a
                                    // fixed constant. The result is stored for ordinary columns,
                                    // and for Header column 5 it is the text the typed password
                                    // must equal.
                                    for (j = 0; j < buffer1.Length; j++)
                                    {
                                        buffer = buffer + (Char)(buffer1[j] ^ 0x39); // Decode password
                                    }
                                // Header column 5 makes the load wait until the user types the
                                // matching password before the row is kept.
                                Get_String:
                                    if ((RecordIdentifier == 0x00) && (i == 5))
                                    {
                                        // Open Password window!!
GetPass:
                                        PasswordDialog.passwordDlg Passform = new PasswordDialog.passwordDlg();

                                        // OK with a matching entry stores the decoded text and
                                        // carries on. A mismatch offers Retry, which shows the
                                        // dialog again; Cancel on either box leads to the abort
                                        // steps.
                                        if (Passform.ShowDialog(this) == DialogResult.OK)
                                        {   
                                            buffer1 = Passform.getPass();
                                            Passform.Dispose();
                                            Application.DoEvents();
                                            if (buffer1 != buffer)
                                            {
                                                DialogResult result = MessageBox.Show("Incorrect Password", "Password Error", MessageBoxButtons.RetryCancel);
                                                if (result == DialogResult.Retry)
                                                    goto GetPass;                                       
                                            }
                                            else
                                            {
                                                goto Set_String;
                                            }
                                        }
                                        else
                                        {
                                            // Aborting closes the file, rejects every change in
                                            // mDs since the last AcceptChanges (including rows
                                            // added earlier in this call), ends load mode and
                                            // returns false. m_FilePosition keeps its old value.
                                            ifileBR.Close();
                                            ifile.Close();
                                            mDs.RejectChanges();

                                            // Reject any other changes .... Close the dataset only at the end 
                                            mDs.Tables["Point"].EndLoadData();
                                            mDs.Tables["Alarm"].EndLoadData();
                                            mDs.Tables["Event"].EndLoadData();
                                            mDs.Tables["Memo"].EndLoadData();
                                            mDs.Tables["Header"].EndLoadData();
                                            mDs.Tables["Trailer"].EndLoadData();
                                            mDs.Tables["Config"].EndLoadData();
                                            return false;
                                        }

                                        // Reached when Retry is declined on the mismatch box; it
                                        // aborts the same way as a cancelled dialog.
                                        ifileBR.Close();
                                        ifile.Close();
                                        mDs.RejectChanges();

                                        // Reject any other changes .... Close the dataset only at the end 
                                        mDs.Tables["Point"].EndLoadData();
                                        mDs.Tables["Alarm"].EndLoadData();
                                        mDs.Tables["Event"].EndLoadData();
                                        mDs.Tables["Memo"].EndLoadData();
                                        mDs.Tables["Header"].EndLoadData();
                                        mDs.Tables["Trailer"].EndLoadData();
                                        mDs.Tables["Config"].EndLoadData();
                                        return false;
                                    }

                                Set_String:
                                    row[i] = buffer;
                                    continue;

                                // Int32 and UInt16 columns are stored as read, and a short read
                                // drops the row and resumes the marker search.
                                case "System.Int32":
                                    try { Temp = ifileBR.ReadInt32(); }
                                    catch { goto NEXT_RECORD; }
                                    row[i] = Temp;
                                    continue;
                                // A failed Int16 read jumps to EXIT instead, which ends the whole
                                // load and commits the rows read so far.
                                case "System.Int16":
                                    try { row[i] = ifileBR.ReadInt16(); }
                                    catch { goto EXIT; }
                                    continue;
                                case "System.UInt16":
                                    try { row[i] = ifileBR.ReadUInt16(); }
                                    catch { goto NEXT_RECORD; }
                                    continue;
                                default:
                                    continue;
                            }
                        }
                        else
                        {
                            // Columns whose mask bit is clear consume nothing from the stream and
                            // receive a default for their column type. Point values and statuses
                            // are the exception: they repeat PointHistory.
                            buffer1 = mDs.Tables[remote_Table].Columns[i].DataType.ToString();

                            switch (buffer1)
                            {
                                case "System.Single":
                                    // A missing Point value repeats the last known value. If that
                                    // value is not NaN, it is counted again as a sample at this
                                    // record's time, so a channel keeps gaining samples while it
                                    // is absent from records.
                                    if (remote_Table == "Point")
                                    {
                                        row[i] = PointHistory[i - 4].Value;
                                        if (PointHistory[i - 4].Value.ToString() != "NaN")
                                        {
                                            dailyReport = new S_DailyReport();
                                            dailyReport.min = 999998;
                                            dailyReport.max = -999998;
                                            dailyReport.average = 0;
                                            dailyReport.totalSampleValue = 0;
                                            dailyReport.totalSamples = 0;
                                            dailyReport.startDT = RecordTime;
                                            dailyReport.endDT = RecordTime;
                                            if (PointHistory[i - 4].Value != float.NaN)
                                            {
                                                dailyReport.totalSampleValue += PointHistory[i - 4].Value;
                                                dailyReport.min = PointHistory[i - 4].Value;
                                                dailyReport.max = PointHistory[i - 4].Value;
                                                dailyReport.average = PointHistory[i - 4].Value;
                                                dailyReport.totalSamples++;
                                            }
                                            AddDailyReportToChannel(i - 4, PointHistory[i - 4].Value, dailyReport);
                                        }
                                        continue;
                                    }
                                    // A missing Single outside the Point table is stored as NaN,
                                    // not zero.
                                    row[i] = float.NaN;
                                    continue;
                                case "System.Byte":
                                     if (remote_Table == "Point")
                                     {
                                         // A missing Point status repeats the last status read for
                                         // that point.
                                         row[i] = PointHistory[i - 4].Status;
                                         continue;
                                     }
                                     // Missing bytes outside the Point table default to 0, and
                                     // missing strings and integers below get empty or zero values
                                     // of the column's exact type.
                                     row[i] = 0;
                                    continue;
                                case "System.String":
                                    row[i] = "";
                                    continue;
                                case "System.Int32":
                                    row[i] = 0;
                                    continue;
                                case "System.Int16":
                                    row[i] = (Int16)0;
                                    continue;
                                case "System.UInt16":
                                    row[i] = (UInt16)0;
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }

                   
                    // Add a new record
                    mDs.Tables[remote_Table].Rows.Add(row);
                    Application.DoEvents(); // A simple dirty fix to allow processing of other DSM messages while Importing takes place;
                }

            // EXIT is reached at end of stream, when there was nothing new to read, or through the
            // Int16 failure path; all seven tables leave load mode here.
            EXIT:

                // Terminate the data loading process
                mDs.Tables["Point"].EndLoadData();
                mDs.Tables["Alarm"].EndLoadData();
                mDs.Tables["Event"].EndLoadData();
                mDs.Tables["Memo"].EndLoadData();
                mDs.Tables["Header"].EndLoadData();
                mDs.Tables["Trailer"].EndLoadData();
                mDs.Tables["Config"].EndLoadData();

               // Saving the stream position lets the next call compare it with the file length and
               // skip the work when nothing was appended.
               m_FilePosition=ifile.Position;
                ifileBR.Close();
                ifile.Close();
                ifile.Dispose();
                // AcceptChanges commits the added rows, so a later password abort's RejectChanges
                // cannot remove rows committed here.
                mDs.AcceptChanges();
                return true;
            }

            catch (Exception msg)
            {
                // Exceptions outside the per-read handlers, such as a missing file or table, are
                // shown here and reported as false.
                MessageBox.Show(msg.Message);
                return false;
            }
        }

        #region Daily Report Decode Functions

        /// <summary>
        /// Adds one point sample to the daily report list of channel chan; indexes 0 to 17 map to
        /// m_Chan1DailyReport through m_Chan18DailyReport, and other numbers are ignored. The first
        /// sample of a list, or the first of a new calendar date, is appended as the seeded report
        /// passed in, and later samples of the same date update the last entry. Any exception is
        /// swallowed, so building reports never stops the file load.
        /// </summary>
        public void AddDailyReportToChannel(Int32 chan, float val, S_DailyReport dailyReport)
        {
            try
            {
                
                float average = 0;
                if (chan == 0)
                {
                    // An empty list takes the seed as it is; its count is already 1, so val is not
                    // counted a second time.
                    if (m_Chan1DailyReport.Count == 0)
                    {
                        m_Chan1DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        // Only the last entry is compared, so samples must arrive in time order; a
                        // sample from an older date after a newer one still starts another entry.
                        S_DailyReport tempDR = (S_DailyReport)m_Chan1DailyReport[m_Chan1DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The closing date's average is total divided by count, computed only
                            // when the next date's first sample arrives, so the newest entry keeps
                            // its first sample as its average until then. Example: samples 2, 4
                            // and 6 on one date give total 12 and count 3, and the next date's
                            // first sample sets that average to 4.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan1DailyReport[m_Chan1DailyReport.Count - 1] = tempDR;
                            m_Chan1DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // Same-date samples raise count and total, move endDT forward and
                            // widen min and max; the average is left for the date change.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            // The updated tempDR is written back into the last slot of the list.
                            m_Chan1DailyReport[m_Chan1DailyReport.Count - 1] = tempDR;
                        }
                        
                    }

                }
                else if (chan == 1)
                {
                    // Index 1 feeds m_Chan2DailyReport, with the same append-or-accumulate steps
                    // as index 0.
                    if (m_Chan2DailyReport.Count == 0)
                    {
                        m_Chan2DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan2DailyReport[m_Chan2DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // Example: values 10.5 and 11.5 on one date leave total 22 and count
                            // 2, so the average stored when the date changes is 11.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan2DailyReport[m_Chan2DailyReport.Count - 1] = tempDR;
                            m_Chan2DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // A sample smaller than min, e.g. -3 against a min of 0, replaces min;
                            // max changes only when the sample is larger.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan2DailyReport[m_Chan2DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 2)
                {
                    // Index 2 feeds m_Chan3DailyReport.
                    if (m_Chan3DailyReport.Count == 0)
                    {
                        m_Chan3DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan3DailyReport[m_Chan3DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The count here is at least 1, because every stored entry starts from
                            // a one-sample seed built by the reader.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan3DailyReport[m_Chan3DailyReport.Count - 1] = tempDR;
                            m_Chan3DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan3DailyReport[m_Chan3DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 3)
                {
                    // Index 3 feeds m_Chan4DailyReport.
                    if (m_Chan4DailyReport.Count == 0)
                    {
                        m_Chan4DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan4DailyReport[m_Chan4DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan4DailyReport[m_Chan4DailyReport.Count - 1] = tempDR;
                            m_Chan4DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            // endDT follows the latest sample, so startDT and endDT span the first
                            // and last samples seen for that date.
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan4DailyReport[m_Chan4DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 4)
                {
                    // Index 4 feeds m_Chan5DailyReport.
                    if (m_Chan5DailyReport.Count == 0)
                    {
                        m_Chan5DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan5DailyReport[m_Chan5DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // With a single sample, e.g. total 7 and count 1, the stored average
                            // is 7, the same as the seed.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan5DailyReport[m_Chan5DailyReport.Count - 1] = tempDR;
                            m_Chan5DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan5DailyReport[m_Chan5DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 5)
                {
                    // Index 5 feeds m_Chan6DailyReport.
                    if (m_Chan6DailyReport.Count == 0)
                    {
                        m_Chan6DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan6DailyReport[m_Chan6DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan6DailyReport[m_Chan6DailyReport.Count - 1] = tempDR;
                            m_Chan6DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // totalSamples rises by exactly one per call, while totalSampleValue
                            // rises by the sample itself.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan6DailyReport[m_Chan6DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 6)
                {
                    // Index 6 feeds m_Chan7DailyReport.
                    if (m_Chan7DailyReport.Count == 0)
                    {
                        m_Chan7DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan7DailyReport[m_Chan7DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The new date's seed is appended only after the old entry's average
                            // is stored, so the list always has the finished day before the new
                            // one.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan7DailyReport[m_Chan7DailyReport.Count - 1] = tempDR;
                            m_Chan7DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan7DailyReport[m_Chan7DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 7)
                {
                    // Index 7 feeds m_Chan8DailyReport.
                    if (m_Chan8DailyReport.Count == 0)
                    {
                        m_Chan8DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan8DailyReport[m_Chan8DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan8DailyReport[m_Chan8DailyReport.Count - 1] = tempDR;
                            m_Chan8DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            // Even a sample that leaves min and max unchanged still extends endDT
                            // and the totals.
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan8DailyReport[m_Chan8DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 8)
                {
                    // Index 8 feeds m_Chan9DailyReport.
                    if (m_Chan9DailyReport.Count == 0)
                    {
                        m_Chan9DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan9DailyReport[m_Chan9DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan9DailyReport[m_Chan9DailyReport.Count - 1] = tempDR;
                            m_Chan9DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // A repeated value, such as a carried-forward point, adds to the count
                            // and total like any new reading, e.g. 5, 5, 5 gives total 15 and
                            // count 3.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan9DailyReport[m_Chan9DailyReport.Count - 1] = tempDR;
                        }

                    }
                }

                else if (chan == 9)
                {
                    // Index 9 feeds m_Chan10DailyReport.
                    if (m_Chan10DailyReport.Count == 0)
                    {
                        m_Chan10DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan10DailyReport[m_Chan10DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // Example: total 30 over count 4 stores an average of 7.5.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan10DailyReport[m_Chan10DailyReport.Count - 1] = tempDR;
                            m_Chan10DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan10DailyReport[m_Chan10DailyReport.Count - 1] = tempDR;
                        }

                    }
                }


                else if (chan == 10)
                {
                    // Index 10 feeds m_Chan11DailyReport.
                    if (m_Chan11DailyReport.Count == 0)
                    {
                        m_Chan11DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan11DailyReport[m_Chan11DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan11DailyReport[m_Chan11DailyReport.Count - 1] = tempDR;
                            m_Chan11DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // Same-date accumulation for index 10; min, max and totals all refer
                            // to the same calendar date as the entry's startDT.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan11DailyReport[m_Chan11DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 11)
                {
                    // Index 11 feeds m_Chan12DailyReport.
                    if (m_Chan12DailyReport.Count == 0)
                    {
                        m_Chan12DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan12DailyReport[m_Chan12DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The finished entry keeps its min, max and endDT from accumulation;
                            // only the average is filled in at the date change.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan12DailyReport[m_Chan12DailyReport.Count - 1] = tempDR;
                            m_Chan12DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan12DailyReport[m_Chan12DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 12)
                {
                    // Index 12 feeds m_Chan13DailyReport.
                    if (m_Chan13DailyReport.Count == 0)
                    {
                        m_Chan13DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan13DailyReport[m_Chan13DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan13DailyReport[m_Chan13DailyReport.Count - 1] = tempDR;
                            m_Chan13DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // Negative values accumulate normally, e.g. -2 and -4 give total -6
                            // and count 2.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan13DailyReport[m_Chan13DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 13)
                {
                    // Index 13 feeds m_Chan14DailyReport.
                    if (m_Chan14DailyReport.Count == 0)
                    {
                        m_Chan14DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan14DailyReport[m_Chan14DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The new entry appended after this is the caller's seed, with its own
                            // startDT on the new date.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan14DailyReport[m_Chan14DailyReport.Count - 1] = tempDR;
                            m_Chan14DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan14DailyReport[m_Chan14DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 14)
                {
                    // Index 14 feeds m_Chan15DailyReport.
                    if (m_Chan15DailyReport.Count == 0)
                    {
                        m_Chan15DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan15DailyReport[m_Chan15DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan15DailyReport[m_Chan15DailyReport.Count - 1] = tempDR;
                            m_Chan15DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // Later samples pass the same date test against the stored startDT,
                            // not against endDT.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan15DailyReport[m_Chan15DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 15)
                {
                    // Index 15 feeds m_Chan16DailyReport.
                    if (m_Chan16DailyReport.Count == 0)
                    {
                        m_Chan16DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan16DailyReport[m_Chan16DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // Example: total 0.9 over count 3 stores an average of about 0.3, in
                            // single precision.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan16DailyReport[m_Chan16DailyReport.Count - 1] = tempDR;
                            m_Chan16DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan16DailyReport[m_Chan16DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 16)
                {
                    // Index 16 feeds m_Chan17DailyReport.
                    if (m_Chan17DailyReport.Count == 0)
                    {
                        m_Chan17DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan17DailyReport[m_Chan17DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan17DailyReport[m_Chan17DailyReport.Count - 1] = tempDR;
                            m_Chan17DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // Accumulation for index 16 follows the same rules as the other
                            // channels.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan17DailyReport[m_Chan17DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
                else if (chan == 17)
                {
                    // Index 17 feeds m_Chan18DailyReport; it is the last channel handled, so a
                    // point index of 18 or more adds nothing to any list.
                    if (m_Chan18DailyReport.Count == 0)
                    {
                        m_Chan18DailyReport.Add(dailyReport);
                    }
                    else
                    {
                        S_DailyReport tempDR = (S_DailyReport)m_Chan18DailyReport[m_Chan18DailyReport.Count - 1];
                        if (IsANewDailyReport(dailyReport.startDT, tempDR))
                        {
                            // The closed entry stays at index Count - 2 once the new seed is
                            // appended and is not revisited afterwards.
                            average = tempDR.totalSampleValue / tempDR.totalSamples;
                            tempDR.average = average;
                            m_Chan18DailyReport[m_Chan18DailyReport.Count - 1] = tempDR;
                            m_Chan18DailyReport.Add(dailyReport);
                        }
                        else
                        {
                            // The final same-date branch updates the channel 18 entry just as the
                            // other channels do.
                            tempDR.totalSamples++;
                            tempDR.totalSampleValue += val;
                            tempDR.endDT = dailyReport.endDT;
                            if (val < tempDR.min)
                            {
                                tempDR.min = val;
                            }
                            if (val > tempDR.max)
                            {
                                tempDR.max = val;
                            }
                            m_Chan18DailyReport[m_Chan18DailyReport.Count - 1] = tempDR;
                        }

                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Returns true when sampleDT falls on a different calendar date than compareToDR.startDT
        /// and ignores the time of day. Example: 23:59 on one day and 00:01 on the next give true;
        /// 00:01 and 23:59 on the same day give false. If an exception occurs, the answer is false,
        /// which folds the sample into the existing entry.
        /// </summary>
        public bool IsANewDailyReport(DateTime sampleDT, S_DailyReport compareToDR)
        {
            bool retVal = true;
            try
            {
                DateTime tempDT = compareToDR.startDT;
                // All three parts are compared because Day alone would treat the same day number
                // in two different months as one date.
                if (sampleDT.Day != tempDT.Day || sampleDT.Month != tempDT.Month || sampleDT.Year != tempDT.Year)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }
        #endregion
    }
}
