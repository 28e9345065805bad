/*
 * Holds MainForm's shared static state: language tables, OPC server arrays, date formats, and
 * print and memory settings. It also declares value-type records and three methods that keep the
 * printing section of Setups.ini under APPLICATIONDATAFOLDER. WriteDefaultSetups creates the
 * folder and writes the file only when the file is missing, WriteSetups always rewrites it, and
 * ReadSetups parses it back into m_PrinterName, m_PrinterOrientation, m_PaperSelection and
 * m_PlotPrintHeader. The writers emit 1-based "header N=" lines, which ReadSetups turns back into
 * 0-based indexes. UpdateDailyReportForLastSample recomputes the average of the newest
 * S_DailyReport entry in each of the 18 per-channel lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime;
using System.IO;
using System.Data.SqlClient;
using Iocomp.Classes;

namespace Navigator6000
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{




        #region Data Structure

        public struct LanguageStruct
        {
            /// <summary>
            /// This is a reference field, so it is null in a default LanguageStruct until a list is
            /// assigned.
            /// </summary>
            public ArrayList LanguageMenuList;
            public int LanguageSelected;
        };


        public enum MinMaxEnum
        {
            Max_FileSizeLength = 15,
            Max_Devices = 30,	// maximum replay folder devices
            MaxSize_DataArray = 300
        };

        public enum ButtonClick
        {
            SELECT,
            PEN,
            ZOOMOUT,
            ZOOMIN,
            ZOOMWINDOW,
            ZOOMALL
        };
        public enum TrendSize
        {
            /// <summary>
            /// Widths and heights come in pairs for each size: Small is 300 by 200, Medium is 600
            /// by 300 and Large is 750 by 400. Read them through an int cast.
            /// </summary>
            SmallWidth = 300,
            SmallHeight = 200,
            MediumWidth = 600,
            MediumHeight = 300,
            LargeWidth = 750,
            LargeHeight = 400
        };
        public struct ConfigFromTable
        {
            public ushort ID;
            /// <summary>
            /// This stays null until assigned, because a struct's default value leaves array fields
            /// null.
            /// </summary>
            public bool[] ChanAvailable;
        };

        public static int AccessLevel = 2;



        #endregion

        #region Variables

        /// <summary>
        /// The field is static, so one ConfigSpace instance is created at type initialization and
        /// shared by every MainForm instance and caller.
        /// </summary>
        public static ConfigSpace SetSP = new ConfigSpace();





        public static string AppPath = "";
		/* for Channel Tag Edit */
        public static bool m_RememberDirectory = false;
        public static string m_ChanLabel = "PointTag";
        public static bool m_AutoScale = false;
        public static bool m_SnapToPoint = false;
        public static bool m_ShowMultiCursor = false;

        public static bool m_PluseVersion = false;

        public static TabPage PreviouseTagPage = null;

        public static int PreviouseOpcTabIndex = 0;
        public static int PreviouseDataTabIndex = 0;

        /// <summary>
        /// Verbatim strings keep the single backslash literal, so each value holds exactly one
        /// backslash between its two path segments.
        /// </summary>
        public static string m_ProductName = @"Software\Exhibitor";
        public static string m_ProductCLF = @"Software\Clf6";

        public static string m_ActivityLogLocation = "";

		//Tag setup
		/*language*/
		public static string[] LangCVT = new string[100];
        /// <summary>
        /// These are fixed-size tables with 550 and 8 slots, like LangCVT's 100. Slots are null
        /// until filled, and an index past the end throws IndexOutOfRangeException.
        /// </summary>
        public static string[] DC6000LangCVT = new string[550];
        public static string[] DC6000LangNames = new string[8];
        /*end of language*/
        public static string m_UserID = "";
        public static string m_MachineName = "";
        public static string m_MaxFileSize = "1M";    //for log folder size limit

        /*real time view*/
        public static string MMDDFormat = "MM/dd/yyyy";
        public static string DDMMFormat = "dd/MM/yyyy";
        public static string DDMONFormat = "dd MMM, yyyy";
        /// <summary>
        /// Static fields in this file initialize in textual order, so this copies the string
        /// MMDDFormat holds at that moment. Assigning MMDDFormat later does not change
        /// m_DateFormat, so switching the active format means assigning m_DateFormat itself.
        /// </summary>
        public static string m_DateFormat = MMDDFormat;
        public static bool ShowLive = true;

        public static Color m_PlotDefaultBkColor = Color.WhiteSmoke;
        public static Color m_plotXAxesDefaultColor = Color.Black;

        public static int m_DisplayedRow = 0;   //the row number of opcgrid
        public static string m_ClientUsed = "MODBUS";

        public static DCconfig.Config DataChart = new DCconfig.Config();
        /// <summary>
        /// This is a separate Config instance from DataChart, so a change to one does not show in
        /// the other unless it is copied across.
        /// </summary>
        public static DCconfig.Config OriginalDataChart = new DCconfig.Config();
        /// <summary>
        /// The length comes from OpcMAX.MAX_server, so the array has 50 entries, and changing that
        /// enum value resizes it.
        /// </summary>
        public static NavigatorStructClass.S_erver[] OpcServers = new NavigatorStructClass.S_erver[(int)OpcMAX.MAX_server];
        public static DateTime OpcChildItmDT = new System.DateTime(1, 1, 1, 0, 0, 0, 0);
        public static byte[] OpcChildItmDTBuff = new byte[8];

        /// <summary>
        /// This is a separate 25-entry array, and its size is not tied to OpcMAX.
        /// </summary>
        public static NavigatorStructClass.S_erver[] m_OpcRealTimeViewServers = new NavigatorStructClass.S_erver[25];
        public static char[] m_CharSeperator = new char[] { ' ' };
        /// <summary>
        /// Splitting on both '\r' and '\n' turns a CRLF ending into an empty element between lines,
        /// unless StringSplitOptions.RemoveEmptyEntries is passed.
        /// </summary>
        public static char[] m_LineSeperator = new char[] { '\r', '\n' };
        /*table*/
        public static string PORTRAIT = "portrait";
        public static string LANDSCAPE = "landscape";
        /// <summary>
        /// Both writers store this value uppercased and ReadSetups reads it back as stored, so
        /// after a round trip it holds the uppercase form. The empty default keeps ToUpper from
        /// throwing.
        /// </summary>
        public static string m_PaperSelection = "";

        public static int MAXPLOTPRINTHEADERLINES = 3;

        public static bool m_PrintAll = true;
        public static int m_FromPage = 0;
        public static int m_ToPage = 0;

        #endregion
        public struct S_PrintSignature
        {
            public bool NeedPrint;
            public string User_FirstName;
            public string User_LastName;
            public DateTime PrintDT;
            public string Reason;
        }
        public struct S_MKT
        {
            public int TotalSamples;
            public double TotalDataTemperature;
        }
        public enum MaxMem
        {
            InitiaMaxMem = 65,	// if physical memory > 65%
            MaxIncreasedMem = 5,    // increased physical load by 5% each check
            InitiaIncreaseMem = 25,
            FinalMaxMem = 75
        };
        /// <summary>
        /// C# structs default to sequential layout, so these eight 32-bit unsigned fields sit in
        /// declaration order, and reordering them changes any marshalled view of the struct.
        /// </summary>
        public struct MemoryStruct
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public uint dwTotalPhysical;
            public uint dwAvailPhysical;
            public uint dwTotalPageFile;
            public uint dwAvailPageFile;
            public uint dwTotalVirtual;
            public uint dwAvailVirtual;
        };
        public static MemoryStruct MemoryStatus;
        public static ulong FreeBytesAvailable = 0;
        public static ulong TotalNumberOfBytes = 0;
        public static ulong TotalNumberOfFreeBytes = 0;

        public struct ChannelsStruct
        {
            public Color chanColor;
            public Color alarmColor;
        };
        /*Max and Min*/
        public struct MaxMinchannelStruct
        {
            public int chanIndex;
            public long XMaximum;
            public double XMaxVal;
            public double XMinVal;
            public string UnitTag;
            public string FileName;
        };
        /// <summary>
        /// This matches the 18 per-channel daily report lists that UpdateDailyReportForLastSample
        /// handles, m_Chan1DailyReport through m_Chan18DailyReport.
        /// </summary>
        public static int MaxChannels = 18;

        public struct DeviceLogin_S
        {
            public string ip;
            public ArrayList users;
        }
        /*daily report*/
        public struct S_DailyReport
        {
            public DateTime startDT;
            public DateTime endDT;
            public float min;
            public float max;
            /// <summary>
            /// The average is not kept up as samples arrive. UpdateDailyReportForLastSample sets it
            /// to totalSampleValue / totalSamples for the newest entry of each list.
            /// </summary>
            public float average;
            public float totalSampleValue;
            /// <summary>
            /// Float division does not throw on zero: with totalSamples at 0, the average becomes
            /// NaN when the total is 0, or an infinity otherwise.
            /// </summary>
            public int totalSamples;
        }
        public struct PointH
        {
            public float Value;
            public byte Status;
        }

        public enum OpcMAX
        {
            /// <summary>
            /// Through an int cast, this value sizes OpcServers at 50 entries.
            /// </summary>
            MAX_server = 50,
            MAX_items = 350,
            MAX_reconnect = 2
        };

		/*
		*	Widget Enum
		*
		*	Enumeration of the specific widgets.
		*/
		public enum Widget{

			/// <summary>
			/// The values are explicit, so any code that stores or casts a widget as an int depends
			/// on 0 through 8 staying as they are.
			/// </summary>
			SmallThermometer 	= 0,
			LargeThermometer 	= 1,
			SmallDigital 		= 2,
			LargeDigital 		= 3,
			SmallDisplayDouble	= 4,
			LargeDisplayDouble  = 5,
			SmallBar			= 6,
			LargeBar			= 7,
			Trend				= 8
		};



        #region Modbus

        /// <summary>
        /// The three values are powers of two, so the roles can be combined in one byte. For
        /// example, ModbusRunningDeviceManager | ModbusRunningRecord is 1 | 4 = 5, and testing that
        /// value with &amp; 4 picks out the Record flag.
        /// </summary>
        public static byte ModbusRunningDeviceManager               = 1;
        public static byte ModbusRunningRealTimeView                = 2;
        public static byte ModbusRunningRecord                      = 4;
        public static string ModbusForDeviceManager                 = @"DeviceManager";
        public static string ModbusForRealTimeView                  = @"RealTimeView";
        public static string ModbusForRecord                        = @"Record";
        public static int MAX_CHANNEL_ITEM                          = 17;                                                   //Because relative address start from 0
        /// <summary>
        /// These are Modbus function codes: 3 reads holding registers and 4 reads input registers,
        /// as defined by the Modbus protocol.
        /// </summary>
        public static byte fctReadHoldingRegister                   = 3;
        public static byte fctReadInputRegister                     = 4;
        #endregion

        public struct S_DeviceMgrs
        {
            public string Path;
            public string Description;
            public int UpdateRate;
        }

        /// <summary>
        /// Fifty slots are created at type initialization. Each holds a default S_DeviceMgrs, with
        /// Path and Description null and UpdateRate 0, until it is filled.
        /// </summary>
        public static S_DeviceMgrs[] m_DeviceManagers = new S_DeviceMgrs[50];

        #region HeatActivation and GasConstant related

        public static double m_HeatActivation = 83.144;
        public static double m_GasConstant = 0.0083144;
        /// <summary>
        /// This starts at 0 rather than being computed from m_HeatActivation and m_GasConstant, so
        /// it holds 0 until something assigns it.
        /// </summary>
        public static double m_HeatActGasConstantRatio = 0;

        #endregion

        /// <summary>
        /// The members take the implicit values 0 through 4 in the order listed.
        /// </summary>
        public enum ReportIntervalType
        {
            Minute,
            FifteenMinute,
            HalfHour,
            Hour,
            Day
        };

        public struct S_ScaleSet
        {
            public double min;
            public double span;
        };
        public struct S_PlotPrint
        {
            public int printCount;
            public int y_AxesIndex;
            public System.Drawing.Color y_AxesColor;
            public double x_AxesMin;
            public double x_AxesMax;
            public System.Drawing.Color x_AxesColor;
            public double splitSpan;
            public int prevPrintPage;
            public bool currentPage;
            /// <summary>
            /// Because this is a byte, the page total is limited to 0 through 255.
            /// </summary>
            public byte totalPages;
            public bool printPlot;
            public Color plotBkColor;
        }
        /// <summary>
        /// This is evaluated once during static initialization, giving MI\Exhibitor under the
        /// user's ApplicationData folder. All three setup methods append \Setups.ini to it.
        /// </summary>
        public static string APPLICATIONDATAFOLDER = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\MI\\Exhibitor";
        public void UpdateDailyReportForLastSample()
        {
            // S_DailyReport is a struct, so each unboxing cast below yields a copy. The edited
            // copy has to be stored back into the list, or the new average would be lost.
            MainForm.S_DailyReport temp;
            // One catch wraps all 18 blocks. An exception in any channel, such as a null list or
            // an element that is not an S_DailyReport, silently skips that channel and every later
            // one.
            try
            {
                // Empty lists are skipped, so only channels with at least one report are touched.
                if (m_Chan1DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan1DailyReport[m_Chan1DailyReport.Count - 1];
                    // For example, a totalSampleValue of 50 over totalSamples of 4 gives an
                    // average of 12.5. Only the last entry in each list is recomputed.
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan1DailyReport[m_Chan1DailyReport.Count - 1] = temp;
                }

                if (m_Chan2DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan2DailyReport[m_Chan2DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan2DailyReport[m_Chan2DailyReport.Count - 1] = temp;
                }

                if (m_Chan3DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan3DailyReport[m_Chan3DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan3DailyReport[m_Chan3DailyReport.Count - 1] = temp;
                }

                if (m_Chan4DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan4DailyReport[m_Chan4DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan4DailyReport[m_Chan4DailyReport.Count - 1] = temp;
                }

                if (m_Chan5DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan5DailyReport[m_Chan5DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan5DailyReport[m_Chan5DailyReport.Count - 1] = temp;
                }

                if (m_Chan6DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan6DailyReport[m_Chan6DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan6DailyReport[m_Chan6DailyReport.Count - 1] = temp;
                }

                if (m_Chan7DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan7DailyReport[m_Chan7DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan7DailyReport[m_Chan7DailyReport.Count - 1] = temp;
                }

                if (m_Chan8DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan8DailyReport[m_Chan8DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan8DailyReport[m_Chan8DailyReport.Count - 1] = temp;
                }

                if (m_Chan9DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan9DailyReport[m_Chan9DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan9DailyReport[m_Chan9DailyReport.Count - 1] = temp;
                }

                if (m_Chan10DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan10DailyReport[m_Chan10DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan10DailyReport[m_Chan10DailyReport.Count - 1] = temp;
                }

                if (m_Chan11DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan11DailyReport[m_Chan11DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan11DailyReport[m_Chan11DailyReport.Count - 1] = temp;
                }

                if (m_Chan12DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan12DailyReport[m_Chan12DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan12DailyReport[m_Chan12DailyReport.Count - 1] = temp;
                }

                if (m_Chan13DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan13DailyReport[m_Chan13DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan13DailyReport[m_Chan13DailyReport.Count - 1] = temp;
                }

                if (m_Chan14DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan14DailyReport[m_Chan14DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan14DailyReport[m_Chan14DailyReport.Count - 1] = temp;
                }

                if (m_Chan15DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan15DailyReport[m_Chan15DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan15DailyReport[m_Chan15DailyReport.Count - 1] = temp;
                }

                if (m_Chan16DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan16DailyReport[m_Chan16DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan16DailyReport[m_Chan16DailyReport.Count - 1] = temp;
                }

                if (m_Chan17DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan17DailyReport[m_Chan17DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan17DailyReport[m_Chan17DailyReport.Count - 1] = temp;
                }

                if (m_Chan18DailyReport.Count > 0)
                {
                    temp = (MainForm.S_DailyReport)m_Chan18DailyReport[m_Chan18DailyReport.Count - 1];
                    temp.average = temp.totalSampleValue / (float)temp.totalSamples;
                    m_Chan18DailyReport[m_Chan18DailyReport.Count - 1] = temp;
                }

            }
            catch { }
        }
        /// <summary>
        /// Reads Setups.ini line by line and fills the printer fields. Lines before the first line
        /// containing "[printing]" are ignored, because lineType is still empty and matches no
        /// case.
        /// </summary>
        public static void ReadSetups()
        {
            string setupPath = APPLICATIONDATAFOLDER + "\\Setups.ini";

            // A missing file leaves every printer field at its current value.
            if (!File.Exists(setupPath))
            {
                return;
            }

            // The reader is opened outside the try, so an error opening the file propagates to the
            // caller instead of showing a message box.
            StreamReader sr = new StreamReader(setupPath);

            try
            {
                string line;
                string lineType = "";
                int iTemp;
                string sTemp = "";


                while ((line = sr.ReadLine()) != null)
                {
                    if (line == "")
                        continue;
                    // Any line that contains the marker switches the section, not only an exact
                    // match.
                    if (line.Contains("[printing]"))
                    {
                        lineType = "[printing]";
                        continue;
                    }
                    switch (lineType)
                    {
                        case "[printing]":
                            // This takes everything after the first '='. A line without '=' gives
                            // IndexOf -1, so Substring(0) returns the whole line.
                            sTemp = line.Substring(line.IndexOf("=") + 1);
                            // The Contains tests run in this order and each match ends work on the
                            // line, so the first matching key wins.
                            if (line.Contains("printer="))
                            {
                                m_PrinterName = sTemp;
                                continue;
                            }
                            if (line.Contains("orientation"))
                            {
                                m_PrinterOrientation = sTemp;
                                continue;
                            }
                            if (line.Contains("papersize"))
                            {
                                m_PaperSelection = sTemp;
                                continue;
                            }

                            if (line.Contains("header"))
                            {
                                // This reads the single character after the first space: "header
                                // 2=Title" gives '2', so iTemp becomes 2 and then index 1. Only
                                // one digit is read. A non-digit throws, which the catch reports,
                                // and that ends the reading of all remaining lines.
                                iTemp = System.Convert.ToInt16(line.Substring(line.IndexOf(" ") + 1, 1));
                                iTemp--;
                                m_PlotPrintHeader[iTemp] = sTemp;
                                continue;
                            }
                            // Lines in the section that match no key are ignored.
                            break;

                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // This is reached after the catch too, so the reader is closed whether parsing
            // finished or stopped on an error.
            sr.Close();
            sr.Dispose();
            sr = null;
        }
        /// <summary>
        /// Rewrites Setups.ini from the current printer fields. It does not create
        /// APPLICATIONDATAFOLDER, so the folder must already exist, as WriteDefaultSetups ensures,
        /// or the StreamWriter constructor throws outside the try.
        /// </summary>
        public static void WriteSetups()
        {
            string setupPath = APPLICATIONDATAFOLDER + "\\Setups.ini";
            if (File.Exists(setupPath))
            {
                try
                {
                    // A failed delete is ignored, since the StreamWriter opened with append set to
                    // false truncates the file anyway.
                    File.Delete(setupPath);
                }
                catch { }
            }
            StreamWriter sw = new StreamWriter(setupPath, false);
            try
            {
                // print
                sw.WriteLine("[printing]");
                sw.WriteLine("printer=" + m_PrinterName);
                sw.WriteLine("orientation=" + m_PrinterOrientation);
                // The paper size is stored uppercase, so ReadSetups hands back the uppercased form
                // rather than the original casing.
                sw.WriteLine("papersize=" + m_PaperSelection.ToUpper());
                for (int i = 0; i < m_PlotPrintHeader.Length; i++)
                {
                    // This writes 1-based numbers, so index 0 becomes "header 1=...", matching the
                    // decrement in ReadSetups. ReadSetups reads a single digit, so the round trip
                    // holds for up to nine headers.
                    sw.WriteLine("header " + (i + 1) + "=" + m_PlotPrintHeader[i]);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            sw.Close();
            sw.Dispose();
            sw = null;
        }
        /// <summary>
        /// Creates the folder if needed and writes the same layout as WriteSetups, but only when
        /// Setups.ini does not yet exist, so this method never overwrites existing settings.
        /// </summary>
        public static void WriteDefaultSetups()
        {
            string setupPath = APPLICATIONDATAFOLDER + "\\Setups.ini";
            //Check to see if the directory exsits, if not, make it
            if (!Directory.Exists(APPLICATIONDATAFOLDER))
            {
                Directory.CreateDirectory(APPLICATIONDATAFOLDER);
            }
            if (File.Exists(setupPath))
                return;
            StreamWriter sw = new StreamWriter(setupPath, false);
            try
            {
                // print
                sw.WriteLine("[printing]");
                sw.WriteLine("printer=" + m_PrinterName);
                sw.WriteLine("orientation=" + m_PrinterOrientation);
                sw.WriteLine("papersize=" + m_PaperSelection.ToUpper());
                for (int i = 0; i < m_PlotPrintHeader.Length; i++)
                {
                    sw.WriteLine("header " + (i + 1) + "=" + m_PlotPrintHeader[i]);
                }

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            sw.Close();
            sw.Dispose();
            sw = null;
        }
        public struct File_S
        {
            public ArrayList FileNames;
            public ArrayList FileSizes;
            public long TotalSize;
            public int FinishFileCount;
        }
        public struct S_TableSummary
        {
            public bool Valid;
            public float Min;
            public float Max;
            public float Total;
            public int Count;
        }
        public struct S_GraphAnnotation
        {
            public PlotAnnotationText graphTextAnnotation;
            public PlotAnnotationLine graphLineAnnotation;
            public int chanNum;
        }

        #region FTPFile_S

        public struct FTPFile_S
        {
            public bool isFile;
            public string fileName;
            public string path;
            public long fileSize;
            /// <summary>
            /// In a default instance, fileDT is DateTime.MinValue, and fileName and path are null.
            /// </summary>
            public DateTime fileDT;
        };

        #endregion

    }
}
