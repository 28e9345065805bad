/*
 * Writes the eighteen per-channel daily report lists (m_Chan1DailyReport through
 * m_Chan18DailyReport) to a comma-separated file in the application data folder, then opens that
 * file in Excel for the user. ExportDailyReport switches the thread culture to en-US, starts Excel
 * through COM, writes a header line, and walks the lists by index: for each index i it writes one
 * line per channel, starting with channel 1. After the file is closed, Excel opens it, widens its
 * columns and is made visible. If Excel cannot be started or a later Excel step fails, the
 * caller's culture is restored and a message box is shown.
 */
using System;

using System.IO;
using System.Globalization;
using System.Threading;

using Excel = Microsoft.Office.Interop.Excel;

namespace Navigator6000
{
    public partial class MainForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing, and it reports failure only through the message
        /// box. It reads the channel lists and the Decimals value of this form. Lines are grouped
        /// by index, not by channel: if channel 1 holds A0 and A1 and channel 2 holds only B0, the
        /// file reads A0, B0, A1.
        /// </summary>
        public void ExportDailyReport()
        {
            // s holds the text of one line at a time, i is the list index, and k is the longest
            // list's count. All three are declared outside the try blocks.
            string s = "";
            int i = 0;
            int k = 0;
            // ci below is declared inside the try and is out of scope in the catch, so this copy,
            // taken before the switch, is the one the outer catch restores.
            CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Holds the same culture as savedCulture and is the value put back at the end of
                // the try when every step succeeds.
                CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                // en-US fixes the decimal separator to a period for the "F" formatting below.
                // Under a comma-decimal culture a value of 3.5 would come out as "3,5" and split
                // into two CSV fields.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                // Excel is started before any file is written. When Excel is not registered, this
                // call throws and control jumps to the outer catch, so no CSV is written at all.
                Excel.Application ex = new Excel.ApplicationClass();
                // The workbook collection is held here for the Open call made after the file is
                // complete.
                Excel.Workbooks excelappworkbooks = ex.Workbooks;

                // Exceptions raised while the file is being written are absorbed by the empty
                // catch below, and the method then goes on to open whatever reached the file.
                try
                {
                    // FileMode.Create truncates an existing DailyReport.csv, so each export
                    // replaces the previous one. FileShare.ReadWrite lets other processes open the
                    // file while this stream holds it.
                    FileStream dest = new FileStream(APPLICATIONDATAFOLDER + "\\" + "DailyReport" + ".csv", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                    // The header names seven columns. Only channel 1 lines fill Date; every other
                    // channel writes an empty first field in that column.
                    s += "Date,";
                    s += "Chan,";

                    s += "Start Time,";
                    s += "Min,";
                    s += "Max,";
                    s += "Average,";
                    // End Time has no trailing comma. Each data line below ends its End Time with
                    // a comma before the line feed, so data lines carry one more, empty, field
                    // than the header.
                    s += "End Time";

                    // Char 10 is a bare line feed, so every line in the file ends without a
                    // carriage return.
                    s += Convert.ToChar(10);

                    // Each char becomes exactly one byte through Convert.ToByte, so the buffer is
                    // s.Length bytes long. A char above 255 throws OverflowException, which the
                    // empty catch absorbs and which ends the writing at that line.
                    byte[] data = new byte[s.Length];
                    for (int j = 0; j < s.Length; j++)
                    {
                        data[j] = Convert.ToByte(s[j]);
                    }
                    // The header is written once, before any data line, so it always comes first
                    // in the file.
                    dest.Write(data, 0, s.Length);
                    data = null;

                    // Cleared before the data lines; each channel block also clears s itself
                    // before building its line.
                    s = "";

                    // k ends as the largest Count among the eighteen lists, so the loop visits
                    // every index that any channel has. For example, counts of 3 and 5 with all
                    // other lists empty give k = 5. With all lists empty, k stays 0 and only the
                    // header is written.
                    k = m_Chan1DailyReport.Count;
                    if (m_Chan2DailyReport.Count > k)
                        k = m_Chan2DailyReport.Count;
                    if (m_Chan3DailyReport.Count > k)
                        k = m_Chan3DailyReport.Count;
                    if (m_Chan4DailyReport.Count > k)
                        k = m_Chan4DailyReport.Count;
                    if (m_Chan5DailyReport.Count > k)
                        k = m_Chan5DailyReport.Count;
                    if (m_Chan6DailyReport.Count > k)
                        k = m_Chan6DailyReport.Count;
                    if (m_Chan7DailyReport.Count > k)
                        k = m_Chan7DailyReport.Count;
                    if (m_Chan8DailyReport.Count > k)
                        k = m_Chan8DailyReport.Count;
                    if (m_Chan9DailyReport.Count > k)
                        k = m_Chan9DailyReport.Count;
                    if (m_Chan10DailyReport.Count > k)
                        k = m_Chan10DailyReport.Count;
                    if (m_Chan11DailyReport.Count > k)
                        k = m_Chan11DailyReport.Count;
                    if (m_Chan12DailyReport.Count > k)
                        k = m_Chan12DailyReport.Count;
                    if (m_Chan13DailyReport.Count > k)
                        k = m_Chan13DailyReport.Count;
                    if (m_Chan14DailyReport.Count > k)
                        k = m_Chan14DailyReport.Count;
                    if (m_Chan15DailyReport.Count > k)
                        k = m_Chan15DailyReport.Count;
                    if (m_Chan16DailyReport.Count > k)
                        k = m_Chan16DailyReport.Count;
                    if (m_Chan17DailyReport.Count > k)
                        k = m_Chan17DailyReport.Count;
                    if (m_Chan18DailyReport.Count > k)
                        k = m_Chan18DailyReport.Count;


                    // Each pass writes up to eighteen lines in channel order. A channel is skipped
                    // when its list has fewer than i + 1 entries or when its entry at i is null.
                    for (i = 0; i < k; i++)
                    {
                        s = "";

                        // These fresh instances are replaced only when the matching list has a
                        // non-null entry at i. A channel without one writes nothing, so these
                        // default instances never reach the file.
                        S_DailyReport d1 = new S_DailyReport();
                        S_DailyReport d2 = new S_DailyReport();
                        S_DailyReport d3 = new S_DailyReport();
                        S_DailyReport d4 = new S_DailyReport();
                        S_DailyReport d5 = new S_DailyReport();
                        S_DailyReport d6 = new S_DailyReport();
                        S_DailyReport d7 = new S_DailyReport();
                        S_DailyReport d8 = new S_DailyReport();
                        S_DailyReport d9 = new S_DailyReport();
                        S_DailyReport d10 = new S_DailyReport();
                        S_DailyReport d11 = new S_DailyReport();
                        S_DailyReport d12 = new S_DailyReport();
                        S_DailyReport d13 = new S_DailyReport();
                        S_DailyReport d14 = new S_DailyReport();
                        S_DailyReport d15 = new S_DailyReport();
                        S_DailyReport d16 = new S_DailyReport();
                        S_DailyReport d17 = new S_DailyReport();
                        S_DailyReport d18 = new S_DailyReport();

                        // The Count check guards the index. For a list with 3 entries and i = 4,
                        // the block is skipped instead of reading past the end.
                        if (m_Chan1DailyReport.Count > i)
                        {
                            s = "";
                            // A null slot produces no line, so the file has no placeholder line
                            // for that channel at this index.
                            if (m_Chan1DailyReport[i] != null)
                            {
                                // The cast expects an S_DailyReport in the list. Any other object
                                // throws InvalidCastException, which ends the writing through the
                                // empty catch.
                                d1 = (S_DailyReport)m_Chan1DailyReport[i];

                                // The date is taken from startDT as month/day/year, with month and
                                // day padded to two digits and the year unpadded. For example,
                                // month 3 and day 7 give "03/" then "07/" followed by the year.
                                s += d1.startDT.Month.ToString("D2") + "/" + d1.startDT.Day.ToString("D2") + "/" + d1.startDT.Year.ToString() + ",";

                                // Each block writes its channel number as a literal, matching the
                                // list that block reads.
                                s += "1,";

                                // The start time is hour:minute:second:millisecond. D2 pads to at
                                // least two digits but never cuts digits. For example, 9 h 5 min 7
                                // s 42 ms gives "09:05:07:42", while a millisecond of 123 gives
                                // "123".
                                s += d1.startDT.Hour.ToString("D2") + ":" + d1.startDT.Minute.ToString("D2") + ":" + d1.startDT.Second.ToString("D2") + ":" + d1.startDT.Millisecond.ToString("D2") + ",";

                                // "F" followed by Decimals rounds to that many decimal places. For
                                // example, Decimals = 2 turns 3.14159 into "3.14", and Decimals =
                                // 0 turns 3.7 into "4". Decimals is read again for each of the
                                // three values.
                                s += d1.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d1.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d1.average.ToString("F" + Decimals.ToString()) + ",";

                                // The end time uses the same pattern as the start time but is read
                                // from endDT. It is followed by a comma, so the field before the
                                // line feed is empty.
                                s += d1.endDT.Hour.ToString("D2") + ":" + d1.endDT.Minute.ToString("D2") + ":" + d1.endDT.Second.ToString("D2") + ":" + d1.endDT.Millisecond.ToString("D2") + ",";

                                // The same bare line feed as the header ends each data line.
                                s += Convert.ToChar(10);

                                // A new buffer sized to this line is allocated for each line and
                                // dropped right after the write.
                                byte[] data1 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data1[j] = Convert.ToByte(s[j]);
                                }
                                // Each line goes to the stream as soon as it is built. If a later
                                // channel or index throws, the lines written before it are already
                                // in the file.
                                dest.Write(data1, 0, s.Length);
                                data1 = null;
                            }
                        }

                        // Channels 2 through 18 repeat channel 1's steps. They differ only in the
                        // list read, the channel literal, and the empty Date field.
                        if (m_Chan2DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan2DailyReport[i] != null)
                            {
                                d2 = (S_DailyReport)m_Chan2DailyReport[i];

                                // The empty first field keeps the columns aligned with the header,
                                // so the channel number still lands under Chan although no date is
                                // written.
                                s += "" + ",";
                                s += "2,";

                                // Channels after the first carry only times, so a reader relates
                                // them to a date through the channel 1 line that precedes them at
                                // the same index.
                                s += d2.startDT.Hour.ToString("D2") + ":" + d2.startDT.Minute.ToString("D2") + ":" + d2.startDT.Second.ToString("D2") + ":" + d2.startDT.Millisecond.ToString("D2") + ",";

                                s += d2.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d2.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d2.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d2.endDT.Hour.ToString("D2") + ":" + d2.endDT.Minute.ToString("D2") + ":" + d2.endDT.Second.ToString("D2") + ":" + d2.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data2 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data2[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data2, 0, s.Length);
                                data2 = null;
                            }
                        }

                        // Channel 3's line follows channel 2's line for the same index. A channel
                        // whose list ran out earlier drops out of the later groups, so groups near
                        // the end of the file can hold fewer than eighteen lines.
                        if (m_Chan3DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan3DailyReport[i] != null)
                            {
                                d3 = (S_DailyReport)m_Chan3DailyReport[i];

                                s += "" + ",";
                                s += "3,";

                                s += d3.startDT.Hour.ToString("D2") + ":" + d3.startDT.Minute.ToString("D2") + ":" + d3.startDT.Second.ToString("D2") + ":" + d3.startDT.Millisecond.ToString("D2") + ",";

                                s += d3.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d3.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d3.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d3.endDT.Hour.ToString("D2") + ":" + d3.endDT.Minute.ToString("D2") + ":" + d3.endDT.Second.ToString("D2") + ":" + d3.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data3 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data3[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data3, 0, s.Length);
                                data3 = null;
                            }
                        }

                        if (m_Chan4DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan4DailyReport[i] != null)
                            {
                                d4 = (S_DailyReport)m_Chan4DailyReport[i];

                                s += "" + ",";
                                s += "4,";

                                s += d4.startDT.Hour.ToString("D2") + ":" + d4.startDT.Minute.ToString("D2") + ":" + d4.startDT.Second.ToString("D2") + ":" + d4.startDT.Millisecond.ToString("D2") + ",";

                                s += d4.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d4.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d4.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d4.endDT.Hour.ToString("D2") + ":" + d4.endDT.Minute.ToString("D2") + ":" + d4.endDT.Second.ToString("D2") + ":" + d4.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data4 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data4[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data4, 0, s.Length);
                                data4 = null;
                            }
                        }

                        if (m_Chan5DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan5DailyReport[i] != null)
                            {
                                d5 = (S_DailyReport)m_Chan5DailyReport[i];

                                s += "" + ",";
                                s += "5,";

                                s += d5.startDT.Hour.ToString("D2") + ":" + d5.startDT.Minute.ToString("D2") + ":" + d5.startDT.Second.ToString("D2") + ":" + d5.startDT.Millisecond.ToString("D2") + ",";

                                s += d5.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d5.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d5.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d5.endDT.Hour.ToString("D2") + ":" + d5.endDT.Minute.ToString("D2") + ":" + d5.endDT.Second.ToString("D2") + ":" + d5.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data5 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data5[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data5, 0, s.Length);
                                data5 = null;
                            }
                        }

                        // One index i addresses the same position in every list. Entries are not
                        // matched by time, so lines share a group only because they share an
                        // index.
                        if (m_Chan6DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan6DailyReport[i] != null)
                            {
                                d6 = (S_DailyReport)m_Chan6DailyReport[i];

                                s += "" + ",";
                                s += "6,";

                                s += d6.startDT.Hour.ToString("D2") + ":" + d6.startDT.Minute.ToString("D2") + ":" + d6.startDT.Second.ToString("D2") + ":" + d6.startDT.Millisecond.ToString("D2") + ",";

                                s += d6.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d6.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d6.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d6.endDT.Hour.ToString("D2") + ":" + d6.endDT.Minute.ToString("D2") + ":" + d6.endDT.Second.ToString("D2") + ":" + d6.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data6 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data6[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data6, 0, s.Length);
                                data6 = null;
                            }
                        }

                        if (m_Chan7DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan7DailyReport[i] != null)
                            {
                                d7 = (S_DailyReport)m_Chan7DailyReport[i];

                                s += "" + ",";
                                s += "7,";

                                s += d7.startDT.Hour.ToString("D2") + ":" + d7.startDT.Minute.ToString("D2") + ":" + d7.startDT.Second.ToString("D2") + ":" + d7.startDT.Millisecond.ToString("D2") + ",";

                                s += d7.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d7.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d7.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d7.endDT.Hour.ToString("D2") + ":" + d7.endDT.Minute.ToString("D2") + ":" + d7.endDT.Second.ToString("D2") + ":" + d7.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data7 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data7[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data7, 0, s.Length);
                                data7 = null;
                            }
                        }

                        if (m_Chan8DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan8DailyReport[i] != null)
                            {
                                d8 = (S_DailyReport)m_Chan8DailyReport[i];

                                s += "" + ",";
                                s += "8,";

                                s += d8.startDT.Hour.ToString("D2") + ":" + d8.startDT.Minute.ToString("D2") + ":" + d8.startDT.Second.ToString("D2") + ":" + d8.startDT.Millisecond.ToString("D2") + ",";

                                s += d8.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d8.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d8.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d8.endDT.Hour.ToString("D2") + ":" + d8.endDT.Minute.ToString("D2") + ":" + d8.endDT.Second.ToString("D2") + ":" + d8.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data8 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data8[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data8, 0, s.Length);
                                data8 = null;
                            }
                        }

                        if (m_Chan9DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan9DailyReport[i] != null)
                            {
                                d9 = (S_DailyReport)m_Chan9DailyReport[i];

                                s += "" + ",";
                                s += "9,";

                                s += d9.startDT.Hour.ToString("D2") + ":" + d9.startDT.Minute.ToString("D2") + ":" + d9.startDT.Second.ToString("D2") + ":" + d9.startDT.Millisecond.ToString("D2") + ",";

                                s += d9.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d9.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d9.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d9.endDT.Hour.ToString("D2") + ":" + d9.endDT.Minute.ToString("D2") + ":" + d9.endDT.Second.ToString("D2") + ":" + d9.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data9 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data9[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data9, 0, s.Length);
                                data9 = null;
                            }
                        }

                        // From channel 10 on, the literal has two digits. This only lengthens the
                        // line, because the byte buffer is sized from s.Length.
                        if (m_Chan10DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan10DailyReport[i] != null)
                            {
                                d10 = (S_DailyReport)m_Chan10DailyReport[i];

                                s += "" + ",";
                                s += "10,";

                                s += d10.startDT.Hour.ToString("D2") + ":" + d10.startDT.Minute.ToString("D2") + ":" + d10.startDT.Second.ToString("D2") + ":" + d10.startDT.Millisecond.ToString("D2") + ",";

                                s += d10.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d10.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d10.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d10.endDT.Hour.ToString("D2") + ":" + d10.endDT.Minute.ToString("D2") + ":" + d10.endDT.Second.ToString("D2") + ":" + d10.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data10 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data10[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data10, 0, s.Length);
                                data10 = null;
                            }
                        }

                        if (m_Chan11DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan11DailyReport[i] != null)
                            {
                                d11 = (S_DailyReport)m_Chan11DailyReport[i];

                                s += "" + ",";
                                s += "11,";

                                s += d11.startDT.Hour.ToString("D2") + ":" + d11.startDT.Minute.ToString("D2") + ":" + d11.startDT.Second.ToString("D2") + ":" + d11.startDT.Millisecond.ToString("D2") + ",";

                                s += d11.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d11.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d11.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d11.endDT.Hour.ToString("D2") + ":" + d11.endDT.Minute.ToString("D2") + ":" + d11.endDT.Second.ToString("D2") + ":" + d11.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data11 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data11[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data11, 0, s.Length);
                                data11 = null;
                            }
                        }

                        if (m_Chan12DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan12DailyReport[i] != null)
                            {
                                d12 = (S_DailyReport)m_Chan12DailyReport[i];

                                s += "" + ",";
                                s += "12,";

                                s += d12.startDT.Hour.ToString("D2") + ":" + d12.startDT.Minute.ToString("D2") + ":" + d12.startDT.Second.ToString("D2") + ":" + d12.startDT.Millisecond.ToString("D2") + ",";

                                s += d12.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d12.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d12.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d12.endDT.Hour.ToString("D2") + ":" + d12.endDT.Minute.ToString("D2") + ":" + d12.endDT.Second.ToString("D2") + ":" + d12.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data12 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data12[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data12, 0, s.Length);
                                data12 = null;
                            }
                        }

                        // min, max and average are written in that order, matching the Min, Max
                        // and Average header columns.
                        if (m_Chan13DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan13DailyReport[i] != null)
                            {
                                d13 = (S_DailyReport)m_Chan13DailyReport[i];

                                s += "" + ",";
                                s += "13,";

                                s += d13.startDT.Hour.ToString("D2") + ":" + d13.startDT.Minute.ToString("D2") + ":" + d13.startDT.Second.ToString("D2") + ":" + d13.startDT.Millisecond.ToString("D2") + ",";

                                s += d13.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d13.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d13.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d13.endDT.Hour.ToString("D2") + ":" + d13.endDT.Minute.ToString("D2") + ":" + d13.endDT.Second.ToString("D2") + ":" + d13.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data13 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data13[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data13, 0, s.Length);
                                data13 = null;
                            }
                        }

                        if (m_Chan14DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan14DailyReport[i] != null)
                            {
                                d14 = (S_DailyReport)m_Chan14DailyReport[i];

                                s += "" + ",";
                                s += "14,";

                                s += d14.startDT.Hour.ToString("D2") + ":" + d14.startDT.Minute.ToString("D2") + ":" + d14.startDT.Second.ToString("D2") + ":" + d14.startDT.Millisecond.ToString("D2") + ",";

                                s += d14.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d14.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d14.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d14.endDT.Hour.ToString("D2") + ":" + d14.endDT.Minute.ToString("D2") + ":" + d14.endDT.Second.ToString("D2") + ":" + d14.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data14 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data14[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data14, 0, s.Length);
                                data14 = null;
                            }
                        }

                        if (m_Chan15DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan15DailyReport[i] != null)
                            {
                                d15 = (S_DailyReport)m_Chan15DailyReport[i];

                                s += "" + ",";
                                s += "15,";

                                s += d15.startDT.Hour.ToString("D2") + ":" + d15.startDT.Minute.ToString("D2") + ":" + d15.startDT.Second.ToString("D2") + ":" + d15.startDT.Millisecond.ToString("D2") + ",";

                                s += d15.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d15.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d15.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d15.endDT.Hour.ToString("D2") + ":" + d15.endDT.Minute.ToString("D2") + ":" + d15.endDT.Second.ToString("D2") + ":" + d15.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data15 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data15[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data15, 0, s.Length);
                                data15 = null;
                            }
                        }

                        // d16 is reassigned from the list here, so the instance created at the top
                        // of the pass is no longer used once this cast succeeds.
                        if (m_Chan16DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan16DailyReport[i] != null)
                            {
                                d16 = (S_DailyReport)m_Chan16DailyReport[i];

                                s += "" + ",";
                                s += "16,";

                                s += d16.startDT.Hour.ToString("D2") + ":" + d16.startDT.Minute.ToString("D2") + ":" + d16.startDT.Second.ToString("D2") + ":" + d16.startDT.Millisecond.ToString("D2") + ",";

                                s += d16.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d16.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d16.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d16.endDT.Hour.ToString("D2") + ":" + d16.endDT.Minute.ToString("D2") + ":" + d16.endDT.Second.ToString("D2") + ":" + d16.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data16 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data16[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data16, 0, s.Length);
                                data16 = null;
                            }
                        }

                        if (m_Chan17DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan17DailyReport[i] != null)
                            {
                                d17 = (S_DailyReport)m_Chan17DailyReport[i];

                                s += "" + ",";
                                s += "17,";

                                s += d17.startDT.Hour.ToString("D2") + ":" + d17.startDT.Minute.ToString("D2") + ":" + d17.startDT.Second.ToString("D2") + ":" + d17.startDT.Millisecond.ToString("D2") + ",";

                                s += d17.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d17.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d17.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d17.endDT.Hour.ToString("D2") + ":" + d17.endDT.Minute.ToString("D2") + ":" + d17.endDT.Second.ToString("D2") + ":" + d17.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data17 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data17[j] = Convert.ToByte(s[j]);
                                }
                                dest.Write(data17, 0, s.Length);
                                data17 = null;
                            }
                        }

                        // Channel 18 is the last list read. Adding a channel would need both a
                        // Count comparison in the k calculation and a block like this one.
                        if (m_Chan18DailyReport.Count > i)
                        {
                            s = "";
                            if (m_Chan18DailyReport[i] != null)
                            {
                                d18 = (S_DailyReport)m_Chan18DailyReport[i];

                                s += "" + ",";
                                s += "18,";

                                s += d18.startDT.Hour.ToString("D2") + ":" + d18.startDT.Minute.ToString("D2") + ":" + d18.startDT.Second.ToString("D2") + ":" + d18.startDT.Millisecond.ToString("D2") + ",";

                                s += d18.min.ToString("F" + Decimals.ToString()) + ",";
                                s += d18.max.ToString("F" + Decimals.ToString()) + ",";
                                s += d18.average.ToString("F" + Decimals.ToString()) + ",";

                                s += d18.endDT.Hour.ToString("D2") + ":" + d18.endDT.Minute.ToString("D2") + ":" + d18.endDT.Second.ToString("D2") + ":" + d18.endDT.Millisecond.ToString("D2") + ",";

                                s += Convert.ToChar(10);

                                byte[] data18 = new byte[s.Length];
                                for (int j = 0; j < s.Length; j++)
                                {
                                    data18[j] = Convert.ToByte(s[j]);
                                }
                                // This is the last possible write of a pass. The next pass starts
                                // by clearing s.
                                dest.Write(data18, 0, s.Length);
                                data18 = null;
                            }
                        }
                    }
                    // Closing flushes the stream and releases the file handle before Excel is
                    // asked to open the same path.
                    dest.Close();
                }
                catch
                {
                }

                // Opens the path that was just written. Every optional argument is Type.Missing,
                // so Excel's own defaults decide how the file is read. A missing or unreadable
                // file throws, and the exception reaches the outer catch.
                excelappworkbooks.Open(APPLICATIONDATAFOLDER + "\\" + "DailyReport" + ".csv", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                // Set while the sheet is still hidden, before Visible is turned on below.
                ex.UserControl = false;
                // Taken right after Open, so it refers to the workbook that call just loaded.
                Excel.Workbook wbook = (Excel.Workbook)ex.ActiveWorkbook;
                // Worksheets is indexed from 1, so this is the first sheet, the one that holds the
                // CSV contents.
                Excel.Worksheet sheet = ((Excel.Worksheet)wbook.Worksheets[1]);

                // Setting ColumnWidth on Cells gives every column of the sheet the same width of
                // 20 character widths, not just the seven report columns.
                sheet.Cells.ColumnWidth = 20;
                // Excel becomes visible only after the layout is set. It stays open with the
                // report after this method returns.
                ex.Visible = true;

                // The caller's culture is restored here when every step above has completed, and
                // in the catch below otherwise.
                Thread.CurrentThread.CurrentCulture = ci;
            }
            catch
            {
                // Any exception from the outer block ends up here, not only a missing Excel. A
                // failed Open or worksheet step shows the same message.
                Thread.CurrentThread.CurrentCulture = savedCulture;
                // MessageBox.Show is modal, so the export call returns only after the user
                // dismisses the message.
                System.Windows.Forms.MessageBox.Show("No excel installed.");
            }
        }


    }
}
