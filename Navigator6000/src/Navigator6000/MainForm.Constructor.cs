/*
 * Sets up the main window. The designer controls are built first, and then each user setting is
 * read from the product's registry key under the current user. Each value has its own try block,
 * so a missing or unparsable value falls back to its own default without affecting the others. An
 * access level decoded from two registry values decides which file and setup menus are enabled,
 * and a password flag then decides whether the user starts logged in. The Communication setting
 * chooses between an OPC client wrapper and fifty Modbus server slots, after which three banks of
 * OPC server records are filled. Per-channel arrays, cursor check boxes, the language menu from
 * LANGUAGE.csv and fifty plot annotations follow, and WriteDefaultSetups runs last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Iocomp.Classes;
using System.IO;

namespace Navigator6000
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the raw "Controls" registry string and is reset to "0" whenever that value cannot
        /// be read or turned into a valid access level.
        /// </summary>
        public string AppOptions = "0";   //the program options
        /// <summary>
        /// This is a decimal million, 1000 * 1000 = 1,000,000, not 1024 * 1024 = 1,048,576.
        /// </summary>
        public int DEFAULT_MAX_FILE_SIZE = 1000 * 1000;
        /// <summary>
        /// Sets the length of every per-client array on the OPC server records built in the
        /// constructor. With 1, each server gets exactly one client slot and hosts exactly one OPC
        /// control on the form.
        /// </summary>
        public int MAX_CLIENT = 1;

        public float OverRangeVal = -999997;
        public float UnderRangeVal = -1999997;
		public int ChannelBufferSize = 4096;		
    
        /// <summary>
        /// The plot layouts with and without the cursor panel share the same right edge: 228 + 644
        /// = 872 and 133 + 739 = 872. Switching layouts therefore moves only the left edge and
        /// width, never the right side.
        /// </summary>
        public Point m_PlotWithCursorPostion = new Point(228, 32);
        public Point m_PlotWithoutCursorPosition = new Point(133, 32);
        public Size m_PlotWithCursorSize = new Size(644, 414);
        public Size m_PlotWitoutCursorSize = new Size(739, 414);		
        /// <summary>
        /// The previous-block button keeps the plot's left x (228 or 133) and sits at y 445,
        /// against the plot's bottom edge at 32 + 414 = 446.
        /// </summary>
        public Point m_PrevTimeBlockBtnWithCursorPosition = new Point(228, 445);
        public Point m_PrevTimeBlockBtnWithoutCursorPosition = new Point(133, 445);
        /// <summary>
        /// The scroll bar spans x 251 to 856 with the cursor panel and x 160 to 852 without it, one
        /// pixel below the button row.
        /// </summary>
        public Point m_GraphScrollBarWithCursorPosition = new Point(251, 446);
        public Point m_GraphScrollBarWithoutCursorPosition = new Point(160, 446);
        public Size m_GraphScrollBarWithCursorSize = new Size(605, 20);
        public Size m_GraphScrollBarWithoutCursorSize = new Size(692, 20);
       
        /// <summary>
        /// Field initializers run before the constructor body, so this private grid and its "Tag"
        /// table already exist when InitializeComponent is called.
        /// </summary>
        private DataGrid m_TagGrid = new System.Windows.Forms.DataGrid();
        private System.Data.DataTable m_TagTable = new System.Data.DataTable("Tag");

        public int Memo_Channel = 18;   //If no channel has been assigned to memo, it is 18, else it can be 1 to 18.

        private string m_FileOpened = "";

        //m_SingleCursorIndex is set to MaxChannels
        //and now the channel's corss hair is the last line always visible.
        public int m_SingleCursorIndex = MaxChannels;   
        public int m_DualCursorAnnotationStartIndex = 2; //The index for start legend annotation creation when dual cursor is shown on the graph.

        /// <summary>
        /// Port 21 is the standard FTP control port.
        /// </summary>
        public int m_FTPPort = 21;

        /// <summary>
        /// A 320 by 200 bitmap is allocated with every form instance.
        /// </summary>
        public System.Drawing.Bitmap tempBM = new Bitmap(320, 200);

        private string m_FTPErrorMsg = "";

        /// <summary>
        /// A single-element char array holding the Windows path separator, in the shape that
        /// String.Split accepts.
        /// </summary>
        private char[] m_NameSeperator = new char[] { '\\' };

        //There could be other products added in the future; therefore, merged the products "-START", "-END" sections into "-START-config" and "-END-config".
        private readonly string m_StartConfigS = "-START-config";
        private readonly string m_EndConfigS = "-END-config";
        /// <summary>
        /// The display markers follow the same -START-/-END- pattern as the config pair above them.
        /// </summary>
        private readonly string m_StartDisplayS = "-START-display";
        private readonly string m_EndDisplayS = "-END-display";

        /// <summary>
        /// The leading backslash lets this name be appended straight onto a folder path that has no
        /// trailing separator.
        /// </summary>
        private readonly string m_DeviceLoginName = "\\Devices.ini";  //stores the devices login information

        public string m_LocalFile = "";  //ftp files in local machine
        public bool m_ExpandTree = true;  //The tree structure in dataview tab is expanded or not.
        public string m_SourceFile = "";

        //Plot Annotation Text Constants
        public readonly int MAXGRAPHANNOTATIONS = 50;
        /// <summary>
        /// The constructor appends the 1-based slot number and " CH" to this prefix to name each
        /// text annotation.
        /// </summary>
        public readonly string ANNOTATIONNAMEPREFIX = "Plot User Annotation Text ";
        public readonly string ANNOTATIONFILEEXT = ".dat_Annotation.txt";
        public string m_GraphAnnotationFileName = "";  //graph annotation file name; will combine register files name and "ANNOTATIONFILEEXT".

        /// <summary>
        /// All setup runs inside one try block, so an exception at any step stops every later step,
        /// shows its message and leaves the form partly initialised. The constructor also returns
        /// early, without an exception, when the two access registry values disagree.
        /// </summary>
        public MainForm()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));

                // Turns off the WinForms check that throws InvalidOperationException when a
                // control is touched from a thread other than the one that created it. The
                // property is static, so this applies to every control in the process, not only
                // this form.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

                //MyBlankTable is used in method CreateOrUpdateTable(); however the constructor (new instance() is not called in CreateOrupdateTable);
                //therefore, has to create it here.
                MyBlankTable = new DataTable("Blank");

                int i, j;

                string rdString = "";  //string to get data from registry
                // Counts the registry values read without an exception. Every increment follows a
                // successful rk.GetValue in the same block, so a non-zero count also proves rk is
                // not null when it is closed at the end.
                int regDataValidNum = 0;
                // OpenSubKey returns null when the key does not exist. In that case each
                // rk.GetValue below throws NullReferenceException, and the matching catch supplies
                // that value's default.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_ProductName);
               
                //Get the path from registry
                try
				{
	                // A missing "Path" value gives null. Directory.Exists(null) returns false, so
	                // AppPath then falls back to the application's startup folder.
	                rdString = (string)rk.GetValue("Path");
	                AppPath = rdString;
	                regDataValidNum++;
	                if (!Directory.Exists(AppPath))
	                    AppPath = System.Windows.Forms.Application.StartupPath;
				}
                catch
				{
                                      
					// Reached when rk is null or the stored value is not a string, since the cast
					// then throws InvalidCastException. The fixed folder is created if absent and
					// used as AppPath.
					if (!Directory.Exists("C:\\6000NavigatorFile"))
						Directory.CreateDirectory("C:\\6000NavigatorFile");
					AppPath = "C:\\6000NavigatorFile";
				}

				//Get the Remmeber_Directory flag
				try
				{
	                // Only the exact text "True" enables the flag. "true", "1" or a missing value
	                // all give false.
	                rdString = (string)rk.GetValue("RememberDirectory");
	                if (rdString == "True")
	                    m_RememberDirectory = true;
	                else
	                    m_RememberDirectory = false;
	                regDataValidNum++;
				}
                catch
				{
                    m_RememberDirectory = false;
				}


                //Get Autoscale flag
				try
				{
	                // Uses the same exact "True" match as RememberDirectory.
	                rdString = (string)rk.GetValue("AutoScale");
	                if (rdString == "True")
	                    m_AutoScale = true;
	                else
	                    m_AutoScale = false;
	                regDataValidNum++;
				}
                catch
				{
                    m_AutoScale = false;
				}

                //Get Decimals
				try
				{
	                rdString = (string)rk.GetValue("Decimals");
	                // int.Parse throws on null or non-numeric text, so a missing value or text
	                // such as "five" both give 5 decimals.
	                Decimals = int.Parse(rdString);
	                regDataValidNum++;
				}
                catch
				{
					Decimals = 5;
				}
                                
                //Get Plot Background Color
				try
				{
	                rdString = (string)rk.GetValue("PlotBackgroundColor");
	                // The stored text is a signed 32-bit ARGB integer; for example, "-16777216"
	                // parses to opaque black. A null or malformed value falls back to WhiteSmoke.
	                m_PlotDefaultBkColor = Color.FromArgb(int.Parse(rdString));
	                regDataValidNum++;
				}
                catch
				{
					m_PlotDefaultBkColor = Color.WhiteSmoke;
				}

				//Get Plot X Axes Color
				try
				{
	                rdString = (string)rk.GetValue("PlotXAxesColor");
	                // Uses the same ARGB integer format as the background colour and falls back to
	                // black.
	                m_plotXAxesDefaultColor = Color.FromArgb(int.Parse(rdString));
	                regDataValidNum++;
				}
                catch
				{
                    m_plotXAxesDefaultColor = Color.Black;
				}

				//Get Channel Label
				try
				{
	                rdString = (string)rk.GetValue("ChannelLabel");
	                // A missing value leaves m_ChanLabel at whatever it already held. Unlike most
	                // entries here, no default is assigned, and the empty catch also keeps the
	                // prior value.
	                if (rdString != null)
	                    m_ChanLabel = rdString;
	                regDataValidNum++;
				}
                catch { }


                //Snap to point
                try
                {
                    // This value and the four read after it do not add to regDataValidNum, even
                    // when they are read successfully.
                    rdString = (string)rk.GetValue("SnapToPoint");
                    if (rdString =="True")
                    {
                        m_SnapToPoint = true;                        
                    }
                    else
                    {
                        m_SnapToPoint = false;
                    }
                }
                catch
                {
                    m_SnapToPoint = false;
                }

                //Activity log location
                try
                {
                    // Both a missing value and a missing key leave the activity log location
                    // empty.
                    rdString = (string)rk.GetValue("ActivityLogLocation");
                    if (rdString != null)
                        m_ActivityLogLocation = rdString;
                    else
                        m_ActivityLogLocation = "";                    
                }
                catch
                {
                    m_ActivityLogLocation = "";
                }

                //DateFormat
                try
                {
                    // The format falls back to MMDDFormat. Later it is joined with " HH:mm:ss" to
                    // format both date pickers.
                    rdString = (string)rk.GetValue("DateFormat");
                    if (rdString != null)
                        m_DateFormat = rdString;
                    else
                        m_DateFormat = MMDDFormat;
                }
                catch
                {
                    m_DateFormat = MMDDFormat;                   
                }

                //Client
                try
                {
                    // The result is compared exactly, case included, against "NORDY" and "MODBUS"
                    // further down. Any other text selects neither client setup.
                    rdString = (string)rk.GetValue("Communication");
                    if (rdString != null)
                        m_ClientUsed = rdString;
                    else   //No client used default
                        m_ClientUsed = "MODBUS";
                }
                catch
                {
                    m_ClientUsed = "MODBUS";                    
                }

                //Max file size
                try
                {
                    // Kept as text, such as the default "1M", and not parsed here.
                    rdString = (string)rk.GetValue("MaxFileSize");
                    if (rdString != null)
                        m_MaxFileSize = rdString;
                    else   //No client used default
                        m_MaxFileSize = "1M";
                }
                catch
                {
                    m_MaxFileSize = "1M";
                }

                //ShowMultiCursor
                try
                {
                    // Uses the same exact "True" match as the other flags and counts toward
                    // regDataValidNum.
                    rdString = (string)rk.GetValue("ShowMultiCursor");
                    if (rdString == "True")
                        m_ShowMultiCursor = true;
                    else
                        m_ShowMultiCursor = false;
                    regDataValidNum++;
                }
                catch
                {
                    m_ShowMultiCursor = false;
                }

                //HeatActivation
                try
                {
                    rdString = (string)rk.GetValue("HeatActivation");
                    // double.Parse(string) uses the current thread culture. DefaultCulture is only
                    // created later in the constructor, so a value stored with a different decimal
                    // separator can fail here and fall back to 83.144.
                    if (rdString != null)
                        m_HeatActivation = double.Parse(rdString);
                    else
                        m_HeatActivation = 83.144;     
                    regDataValidNum++;
                }
                catch
                {
                    m_HeatActivation = 83.144;                   
                }

                //GasConstant
                try
                {
                    rdString = (string)rk.GetValue("GasConstant");
                    // Defaults to 0.0083144. With both defaults, the ratio computed next is
                    // -(83.144 / 0.0083144) = -10000.
                    if (rdString != null)
                        m_GasConstant = double.Parse(rdString);
                    else
                        m_GasConstant = 0.0083144;
                    regDataValidNum++;
                }
                catch
                {
                    m_GasConstant = 0.0083144;                    
                }

                // Computed once from the two values just loaded. Later changes to either value do
                // not reach this field unless it is assigned again.
                m_HeatActGasConstantRatio = -(m_HeatActivation / m_GasConstant);


                //Get Controls
                try
                {
                    // A missing value makes int.Parse(null) throw, which lands in the catch below
                    // and sets level 0 with AppOptions "0".
                    rdString = (string)rk.GetValue("Controls");
                    AppOptions = rdString;
                    AccessLevel = int.Parse(AppOptions);

                    //encrypt
                    Microsoft.Win32.RegistryKey rk1 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(m_ProductCLF);
                    String rdString1 = (String)rk1.GetValue("Clfs");
                    // The stored number, XORed with a fixed constant, must equal the Controls
                    // number. XOR is its own inverse, so a value written through the same constant
                    // reads back unchanged.
                    int myop = int.Parse(rdString1);
                    myop ^= 654321;

                    // On a mismatch, both keys are closed, DonotRun is set and the constructor
                    // returns at once. This skips menu setup, client and OPC setup, the language
                    // menu and WriteDefaultSetups.
                    if (myop != AccessLevel)
                    {
                        MessageBox.Show("The software is inproperly installed. Please reinstall!", "Error");
                        rk1.Close();
                        rk.Close();
                        DonotRun = true;
                        return;
                    }
                    rk1.Close();

                    // After the check passes, the Controls number is XORed with a second constant
                    // to give the code that is split into digit pairs below.
                    AccessLevel ^= 0x1E240;

                    string rdFormatString = AccessLevel.ToString();
                    // Left-pads the code with zeros to six characters: 1203 becomes "001203". A
                    // longer result gives a negative count, so no padding is added and only its
                    // first six characters are used.
                    int l = 6 - rdFormatString.Length;
                    for (i = 0; i < l; i++)
                    {
                        rdFormatString = '0' + rdFormatString;                        
                    }
                    char FirstD = rdFormatString[0];
                    char SecondD = rdFormatString[1];
                    string fStr = FirstD.ToString() + SecondD.ToString();
                    int first = int.Parse(fStr);

                    FirstD = rdFormatString[2];
                    SecondD = rdFormatString[3];
                    fStr = FirstD.ToString() + SecondD.ToString();
                    int second = int.Parse(fStr);

                    FirstD = rdFormatString[4];
                    SecondD = rdFormatString[5];
                    fStr = FirstD.ToString() + SecondD.ToString();
                    int third = int.Parse(fStr);

                    // The three two-digit pairs combine as first - second + third. "001203" gives
                    // 0 - 12 + 3 = -9, which is reset to 0 below, while "010203" gives 1 - 2 + 3 =
                    // 2, full access.
                    AccessLevel = first - second + third;  

                    // Any result other than 0, 1 or 2 falls back to level 0, the most restricted
                    // level.
                    if (AccessLevel != 0 && AccessLevel != 1 && AccessLevel !=2)
                        AccessLevel = 0;
                    regDataValidNum++;                
                }
                catch
                {
                    // Any failure in the block above lands here, including a parse error or a null
                    // second key.
                    AccessLevel = 0;
                    AppOptions = "0";                    
                }
				// Level 0 blocks opening files and all setup menus. Level 1 adds file open and
				// new. Level 2 enables everything. toolItem is set again later from the login
				// state, and stays enabled only at level 2.
				if (AccessLevel == 0)
				{
                    menuOpen.Enabled = false;
                    newButton.Enabled = false;
                    openButton.Enabled = false;
					menuLanguage.Enabled = false;
					optionsmenuItem.Enabled = false;
					passwordmenuItem.Enabled = false;
					toolItem.Enabled = false;
				}
                else if (AccessLevel == 1)
                {
                    menuOpen.Enabled = true;
                    newButton.Enabled = true;
                    openButton.Enabled = true;
                    menuLanguage.Enabled = false;
                    optionsmenuItem.Enabled = false;
                    passwordmenuItem.Enabled = false;
                    toolItem.Enabled = false;
                }
				else
				{
                    menuOpen.Enabled = true;
                    newButton.Enabled = true;
                    openButton.Enabled = true;
					menuLanguage.Enabled = true;
					optionsmenuItem.Enabled = true;
					passwordmenuItem.Enabled = true;
					toolItem.Enabled = true;
				}

                //if Nordy OPC Client is preferred otherwise Modbus Client is default.
                if (m_ClientUsed == "NORDY")
                {
                    // The OPC wrapper reuses the designer's m_DeviceOPCServer control and starts
                    // with no groups, group, items or item.
                    m_ClientClass = new MClientClass();
                    m_ClientClass.m_MyClassClient = m_DeviceOPCServer;
                    m_ClientClass.m_Groups = null;
                    m_ClientClass.m_Group = null;
                    m_ClientClass.m_Items = null;
                    m_ClientClass.m_Item = null;
                }
                else if (m_ClientUsed == "MODBUS")
				{
                   // Modbus items are initialised before the fifty server slots are created. Each
                   // slot gets a new MyModbus, MaxChannels channel entries, a reset through
                   // ReinitializeModbusServer, and then RunningType 0.
                   ModbusItemInit();

                   m_ModbusDeviceMgrServer = new NavigatorStructClass.S_ModbusServre[50];
                   for (i = 0; i < 50; i++)
				   {
                       m_ModbusDeviceMgrServer[i].myModbus = new MyModbus();
                       m_ModbusDeviceMgrServer[i].channels = new NavigatorStructClass.S_ChanRequire[MaxChannels];
                       ReinitializeModbusServer(m_ModbusDeviceMgrServer, i, false, false, false);
				       m_ModbusDeviceMgrServer[i].RunningType = 0;
				   }
				   // The record timer is set to tick every 1000 ms but starts disabled, so
				   // ModeBusRecordTimer_Tick is not raised until Enabled is set to true.
				   ModeBusRecordTimer  = new System.Windows.Forms.Timer();									
				   ModeBusRecordTimer.Interval = 1000; 
				   ModeBusRecordTimer.Enabled = false;								
				   ModeBusRecordTimer.Tick += new System.EventHandler(ModeBusRecordTimer_Tick);					
				}
                
                //server #50 for ProtocolWindow dialog
                for (i = 0; i < 50; i++)   //servers
                {
                    // These fifty OPC server records are prepared whatever the Communication
                    // setting is. ServerID starts at 255 for every slot.
                    OpcServers[i].ServerID = 255;     //initially, server has maximum value

                    // Each server gets a fixed table of 350 item slots and an empty hashtable.
                    OpcServers[i].OpcItem = new Opc_Item.Itm[350];
                    OpcServers[i].ItemsHT = new System.Collections.Hashtable();

                    // The change flags, connection flags and group handles each have MAX_CLIENT
                    // entries and are indexed by the client slot j in the loop below.
                    OpcServers[i].m_bServerChanged = new bool[MAX_CLIENT];
                    OpcServers[i].m_bGroupsChanged = new bool[MAX_CLIENT];
                    OpcServers[i].m_bGroupChanged = new bool[MAX_CLIENT];
                    OpcServers[i].m_bItemsChanged = new bool[MAX_CLIENT];
                    OpcServers[i].m_bItemChanged = new bool[MAX_CLIENT];
                    OpcServers[i].m_bServerConnected = new bool[MAX_CLIENT];
                    OpcServers[i].GroupHandles = new int[MAX_CLIENT];

                    OpcServers[i].m_MyClient = new MClientClass[MAX_CLIENT];
                    OpcServers[i].UpdateRate = 1000;
                    OpcServers[i].ReceiveData = false;
                    OpcServers[i].ConnectionRetryCount = 0;

                    for (j = 0; j < MAX_CLIENT; j++)   //allow single client currently
                    {
                        OpcServers[i].m_bGroupChanged[j] = false;
                        OpcServers[i].m_bGroupsChanged[j] = false;
                        OpcServers[i].m_bItemChanged[j] = false;
                        OpcServers[i].m_bItemsChanged[j] = false;
                        OpcServers[i].m_bServerChanged[j] = false;
                        OpcServers[i].m_bServerConnected[j] = false;
                        // Each group handle starts at -1.
                        OpcServers[i].GroupHandles[j] = -1;
                        OpcServers[i].m_MyClient[j] = new MClientClass();
                        // Each client slot owns a new OPC ActiveX control whose state is loaded
                        // from the "m_DeviceOPCServer.OcxState" resource. Adding it to Controls
                        // hosts it on the form, so this bank alone adds 50 x MAX_CLIENT controls.
                        OpcServers[i].m_MyClient[j].m_MyClassClient = new NDI.SLIKDAC.Interop.OPCServer();
                        OpcServers[i].m_MyClient[j].m_MyClassClient.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DeviceOPCServer.OcxState")));
                        OpcServers[i].m_MyClient[j].m_Groups = null;
                        OpcServers[i].m_MyClient[j].m_Group = null;
                        OpcServers[i].m_MyClient[j].m_Items = null;
                        OpcServers[i].m_MyClient[j].m_Item = null;

                        Controls.Add(OpcServers[i].m_MyClient[j].m_MyClassClient);                       
                    }

                    for (j = 0; j < 350; j++)
                    {
                        OpcServers[i].OpcItem[j] = new Opc_Item.Itm();

                        // Every item slot starts disabled, with empty TagName and Alliance, a null
                        // Value, vt 0xFFFF and an empty child list.
                        OpcServers[i].OpcItem[j].Enabled = false;                        
                        OpcServers[i].OpcItem[j].TagName = "";
                        OpcServers[i].OpcItem[j].Alliance = "";                                               
                        OpcServers[i].OpcItem[j].Value = null;
                        OpcServers[i].OpcItem[j].vt = 0xFFFF;
                        OpcServers[i].OpcItem[j].ChildrenItems = new System.Collections.ArrayList();
                    }    
                }

               //For real time view
				for (i = 0; i < Max_RecordDataChart; i++)   //servers
				{
                    // The real-time view bank repeats the same layout for Max_RecordDataChart
                    // servers. Each server again gets 350 items and its own hosted OPC controls.
                    m_OpcRealTimeViewServers[i].ServerID = 255;     //initially, server has maximum value

                    m_OpcRealTimeViewServers[i].OpcItem = new Opc_Item.Itm[350];
                    m_OpcRealTimeViewServers[i].ItemsHT = new System.Collections.Hashtable();
                    m_OpcRealTimeViewServers[i].m_bServerChanged = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].m_bGroupsChanged = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].m_bGroupChanged = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].m_bItemsChanged = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].m_bItemChanged = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].m_bServerConnected = new bool[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].GroupHandles = new int[MAX_CLIENT];

                    m_OpcRealTimeViewServers[i].m_MyClient = new MClientClass[MAX_CLIENT];
                    m_OpcRealTimeViewServers[i].UpdateRate = 1000;
                    m_OpcRealTimeViewServers[i].ReceiveData = false;
                    m_OpcRealTimeViewServers[i].ConnectionRetryCount = 0;

                    for (j = 0; j < MAX_CLIENT; j++)   //allow single client currently
                    {
                        m_OpcRealTimeViewServers[i].m_bGroupChanged[j] = false;
                        m_OpcRealTimeViewServers[i].m_bGroupsChanged[j] = false;
                        m_OpcRealTimeViewServers[i].m_bItemChanged[j] = false;
                        m_OpcRealTimeViewServers[i].m_bItemsChanged[j] = false;
                        m_OpcRealTimeViewServers[i].m_bServerChanged[j] = false;
                        m_OpcRealTimeViewServers[i].m_bServerConnected[j] = false;
                        m_OpcRealTimeViewServers[i].GroupHandles[j] = -1;
                        m_OpcRealTimeViewServers[i].m_MyClient[j] = new MClientClass();
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_MyClassClient = new NDI.SLIKDAC.Interop.OPCServer();
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_MyClassClient.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DeviceOPCServer.OcxState")));
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_Groups = null;
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_Group = null;
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_Items = null;
                        m_OpcRealTimeViewServers[i].m_MyClient[j].m_Item = null;
                        
                        Controls.Add(m_OpcRealTimeViewServers[i].m_MyClient[j].m_MyClassClient);                        
                    }

                    for (j = 0; j < 350; j++)
                    {
                        m_OpcRealTimeViewServers[i].OpcItem[j] = new Opc_Item.Itm();

                        m_OpcRealTimeViewServers[i].OpcItem[j].Enabled = false; 
                        m_OpcRealTimeViewServers[i].OpcItem[j].TagName = "";
                        m_OpcRealTimeViewServers[i].OpcItem[j].Alliance = "";
                        m_OpcRealTimeViewServers[i].OpcItem[j].Value = null;
                        m_OpcRealTimeViewServers[i].OpcItem[j].vt = 0xFFFF;
                        m_OpcRealTimeViewServers[i].OpcItem[j].ChildrenItems = new System.Collections.ArrayList();
                    }                   
                }
            
                // The second pair of assignments overwrites the first, so all 36 entries end with
                // Value NaN and Status 0.
                PointHistory = new PointH[36];
                for (i = 0; i < 36; i++)
                {
                    PointHistory[i].Value = 0.0F;
                    PointHistory[i].Status = 0;
                    PointHistory[i].Value = float.NaN;
                    PointHistory[i].Status = 0;
                }

                // always use en-US culture
                DefaultCulture = new System.Globalization.CultureInfo("en-US", false);

                //define dialar, thermometer, digital, and double for display and setup dialog, respectively. So they are independent.
                //for maximum setting for channels
                penHAlarm = new PlotPen();
                // The high and low alarm pens are created once here and shared.
                penLAlarm = new PlotPen();
                //stored the created thermometers, digitals, doubles for display
                //using in the display dialog
                TheSmallThermometerWidgets = new System.Collections.ArrayList();
                // The display lists kept here are separate from the setting-view lists created
                // below, so widgets built for one dialog are never stored in the other's list.
                TheThermometerWidgets = new System.Collections.ArrayList();
                TheSmallDigitalWidgets = new System.Collections.ArrayList();
                TheDigitalWidgets = new System.Collections.ArrayList();
                TheSmallDoubleWidgets = new System.Collections.ArrayList();
                TheDoubleWidgets = new System.Collections.ArrayList();
                //for bar
                TheSmallBarWidgets = new System.Collections.ArrayList();
                TheBarWidgets = new System.Collections.ArrayList();

                TheTrendWidgets = new System.Collections.ArrayList();

                //for setting dialog.
                //using in the setting view dialog
                TheSmallThermometerViewWidgets = new System.Collections.ArrayList();
                TheThermometerViewWidgets = new System.Collections.ArrayList();
                TheSmallDigitalViewWidgets = new System.Collections.ArrayList();
                TheDigitalViewWidgets = new System.Collections.ArrayList();
                TheSmallDoubleViewWidgets = new System.Collections.ArrayList();
                TheDoubleViewWidgets = new System.Collections.ArrayList();
                TheSmallBarViewWidgets = new System.Collections.ArrayList();
                TheBarViewWidgets = new System.Collections.ArrayList();
                TheTrendViewWidgets = new System.Collections.ArrayList();

                
                // The recording bank allocates its own server array here, sized
                // Max_RecordDataChart, with Max_RecordOpcItems item slots per server instead of
                // 350.
                m_RecordDataCharts = new RecordInfoCtl[Max_RecordDataChart];
                m_RecordOpcServers = new NavigatorStructClass.S_erver[Max_RecordDataChart];
                for (i = 0; i < m_RecordOpcServers.Length; i++)   //servers
                {
                    m_RecordOpcServers[i].ServerID = 255;     //initially, server has maximum value

                    m_RecordOpcServers[i].OpcItem = new Opc_Item.Itm[Max_RecordOpcItems];
                    m_RecordOpcServers[i].ItemsHT = new System.Collections.Hashtable();
                    m_RecordOpcServers[i].m_bServerChanged = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].m_bGroupsChanged = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].m_bGroupChanged = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].m_bItemsChanged = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].m_bItemChanged = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].m_bServerConnected = new bool[MAX_CLIENT];
                    m_RecordOpcServers[i].GroupHandles = new int[MAX_CLIENT];

                    m_RecordOpcServers[i].m_MyClient = new MClientClass[MAX_CLIENT];
                    m_RecordOpcServers[i].UpdateRate = 1000;
                    m_RecordOpcServers[i].ReceiveData = false;
                    m_RecordOpcServers[i].ConnectionRetryCount = 0;

                    for (j = 0; j < MAX_CLIENT; j++)   //allow single client currently
                    {
                        m_RecordOpcServers[i].m_bGroupChanged[j] = false;
                        m_RecordOpcServers[i].m_bGroupsChanged[j] = false;
                        m_RecordOpcServers[i].m_bItemChanged[j] = false;
                        m_RecordOpcServers[i].m_bItemsChanged[j] = false;
                        m_RecordOpcServers[i].m_bServerChanged[j] = false;
                        m_RecordOpcServers[i].m_bServerConnected[j] = false;
                        m_RecordOpcServers[i].GroupHandles[j] = -1;
                        m_RecordOpcServers[i].m_MyClient[j] = new MClientClass();
                        m_RecordOpcServers[i].m_MyClient[j].m_MyClassClient = new NDI.SLIKDAC.Interop.OPCServer();
                        m_RecordOpcServers[i].m_MyClient[j].m_MyClassClient.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_DeviceOPCServer.OcxState")));
                        m_RecordOpcServers[i].m_MyClient[j].m_Groups = null;
                        m_RecordOpcServers[i].m_MyClient[j].m_Group = null;
                        m_RecordOpcServers[i].m_MyClient[j].m_Items = null;
                        m_RecordOpcServers[i].m_MyClient[j].m_Item = null;

                        // Like the other two banks, each recording client control is hosted on the
                        // form, raising the total number of hosted OPC controls.
                        Controls.Add(m_RecordOpcServers[i].m_MyClient[j].m_MyClassClient);

                    }
                    for (j = 0; j < Max_RecordOpcItems; j++)
                    {
                        m_RecordOpcServers[i].OpcItem[j] = new Opc_Item.Itm();

                        m_RecordOpcServers[i].OpcItem[j].Enabled = false; 
                        m_RecordOpcServers[i].OpcItem[j].TagName = "";
                        m_RecordOpcServers[i].OpcItem[j].Alliance = "";
                        m_RecordOpcServers[i].OpcItem[j].Value = null;
                        m_RecordOpcServers[i].OpcItem[j].vt = 0xFFFF;
                        m_RecordOpcServers[i].OpcItem[j].ChildrenItems = new System.Collections.ArrayList();
                    }
                }
                SaveProjectBtnClicked = false;
                PreviousSeletedProjectName = "";
                // These three string arrays have a fixed 18 entries, while the channel arrays that
                // follow are sized by MaxChannels.
                ChannelUnits = new string[18] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                ChannelTags = new string[18] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                OrigLangCVT = new string[18] { "Channel 1", "Channel 2", "Channel 3", "Channel 4", "Channel 5", "Channel 6", "Channel 7", "Channel 8", "Channel 9", "Channel 10", "Channel 11", "Channel 12", "Channel 13", "Channel 14", "Channel 15", "Channel 16", "Channel 17", "Channel 18" };

                ChannelPages = new ChannelTabPageWidget[MaxChannels];
                ChannelTabPages = new TabPage[MaxChannels];

                ChannelData = new ChannelsStruct[MaxChannels];
                ChannelsProperty = new ChannelsPropertyStruct[MaxChannels];
                ChannelsSetup = new System.Collections.Hashtable();

                // One alarm pen and one alarm marker are created per channel, 18 of each.
                ChannelAlarmPen = new PlotPen[18] { new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen(), new PlotPen() };
                ChannelAlarmMarker = new PlotMarker[18] { new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker(), new PlotMarker() };

                //for the PrintPreviewDialog of Plot
                m_PlotPrintStuct = new S_PlotPrint();
                // Print state starts with a print count of zero, one total page, the current page
                // flag set and printPlot false. The background is WhiteSmoke, not the registry
                // colour.
                m_PlotPrintStuct.printCount = 0;
                m_PlotPrintStuct.y_AxesIndex = 0;
                m_PlotPrintStuct.y_AxesColor = new Color();
                m_PlotPrintStuct.x_AxesMin = 0;
                m_PlotPrintStuct.x_AxesMax = 0;
                m_PlotPrintStuct.x_AxesColor = new Color();
                m_PlotPrintStuct.splitSpan = 0;
                m_PlotPrintStuct.prevPrintPage = 0;
                m_PlotPrintStuct.currentPage = true;
                m_PlotPrintStuct.totalPages = 1;
                m_PlotPrintStuct.printPlot = false;
                m_PlotPrintStuct.plotBkColor = Color.WhiteSmoke;
                m_PrintPreviewFromPrintButton = false;
                
                // Every header line starts as an empty string rather than null.
                m_PlotPrintHeader = new string[MAXPLOTPRINTHEADERLINES];
                for (i = 0; i < m_PlotPrintHeader.Length; i++)
                {
                    m_PlotPrintHeader[i] = "";
                }
                GridMouseDownTime = DateTime.Now;
                GridMousePosition = new Point(0, 0);

                // There is one Y scale set per channel and a single shared X set. All start with
                // min 0 and span 0.
                OrigY_ScaleSet = new S_ScaleSet[MaxChannels];
                OrigX_ScaleSet = new S_ScaleSet();
                OrigX_ScaleSet.min = 0;
                OrigX_ScaleSet.span = 0;
                for (i = 0; i < MaxChannels; i++)
                {
                    OrigY_ScaleSet[i].min = 0;
                    OrigY_ScaleSet[i].span = 0;
                }

                ChannelsBoxPosition = new System.Drawing.Point[MaxChannels];
                ChannelsScaleBox = new System.Windows.Forms.CheckBox[MaxChannels];
                ChannelsTraceBox = new System.Windows.Forms.CheckBox[MaxChannels];
                ChannelsGridlineBox = new System.Windows.Forms.CheckBox[MaxChannels];
                ChannelsCursorValLabel = new System.Windows.Forms.Label[MaxChannels];

                for (i = 0; i < ChannelsScaleBox.Length; i++)
                {
                    // The i == 0 branch gives the same point as the formula. Rows are 20 pixels
                    // apart, so the third channel (i = 2) sits at y 40.
                    if (i == 0)
                        ChannelsBoxPosition[i] = new System.Drawing.Point(0, 0);
                    else
                        ChannelsBoxPosition[i] = new System.Drawing.Point(0, 20 * i);

                    //for CheckBox control (ChannelsScaleBox)
                    System.Windows.Forms.CheckBox eachCheckBox = new System.Windows.Forms.CheckBox();
                    // For each channel, three check boxes and one label share the same location
                    // and start hidden and disabled. Each control's Name holds the zero-based
                    // channel index as text, and each kind of box gets its own CheckedChanged
                    // handler.
                    eachCheckBox.Font = new System.Drawing.Font("Arial", 8.25F);
                    eachCheckBox.Text = "";
                    eachCheckBox.Name = i.ToString();
                    eachCheckBox.Location = ChannelsBoxPosition[i];
                    eachCheckBox.Visible = false;
                    eachCheckBox.Enabled = false;

                    toolTip1.SetToolTip(eachCheckBox, "Scale Visible");
                    eachCheckBox.CheckedChanged += new EventHandler(scalebox_CheckedChanged);

                    ChannelsScaleBox[i] = eachCheckBox;

                    //for CheckBox control (ChannelsTraceBox)
                    eachCheckBox = new System.Windows.Forms.CheckBox();
                    eachCheckBox.Font = new System.Drawing.Font("Arial", 8.25F);
                    // Only the trace box carries visible text, numbered from 1: i = 0 shows "Chan
                    // 1".
                    eachCheckBox.Text = "Chan " + (i + 1).ToString();
                    eachCheckBox.Name = i.ToString();
                    eachCheckBox.Location = ChannelsBoxPosition[i];
                    eachCheckBox.Visible = false;
                    eachCheckBox.Enabled = false;

                    toolTip1.SetToolTip(eachCheckBox, "Trace Visible");
                    eachCheckBox.CheckedChanged += new EventHandler(tracebox_CheckedChanged);

                    ChannelsTraceBox[i] = eachCheckBox;

                    //For CheckBox control (ChannelsGridlineBox)
                    eachCheckBox = new System.Windows.Forms.CheckBox();
                    eachCheckBox.Font = new System.Drawing.Font("Arial", 8.25F);
                    eachCheckBox.Text = "";
                    eachCheckBox.Name = i.ToString();
                    eachCheckBox.Location = ChannelsBoxPosition[i];
                    eachCheckBox.Visible = false;
                    eachCheckBox.Enabled = false;

                    toolTip1.SetToolTip(eachCheckBox, "Gridline Visible");
                    eachCheckBox.CheckedChanged += new EventHandler(gridlinebox_CheckedChanged);

                    ChannelsGridlineBox[i] = eachCheckBox;

                    //For system.windows.style.Label control.
                    System.Windows.Forms.Label eachLabel = new System.Windows.Forms.Label();
                    eachLabel.Font = new System.Drawing.Font("Arial", 8.25F);
                    eachLabel.Text = "";
                    eachLabel.Name = i.ToString();
                    eachLabel.Location = ChannelsBoxPosition[i];
                    eachLabel.Visible = false;
                    eachLabel.Enabled = false;
                    // Only the label gets an explicit size, 100 by 21.
                    eachLabel.Size = new System.Drawing.Size(100, 21);

                    ChannelsCursorValLabel[i] = eachLabel;
                }

                //To connect to database
                MyDB = new DB();
                //Make one access database if it is not exist.
                MyDB.Create();

                dataTablePanel.Enabled = false;

                fromDateTimePicker.Format = DateTimePickerFormat.Custom;
                // Both pickers show the date format read from the registry followed by 24-hour
                // time, for example MMDDFormat + " HH:mm:ss". Both start at the current time.
                fromDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";
                endDateTimePicker.Format = DateTimePickerFormat.Custom;
                endDateTimePicker.CustomFormat = m_DateFormat + " HH:mm:ss";

                fromDateTimePicker.Value = DateTime.Now;
                endDateTimePicker.Value = DateTime.Now;

                if (MyBlankTable == null)
                    MyBlankTable = new DataTable("Blank");

                // Rows are cleared before columns, leaving the blank table with no data and no
                // schema.
                MyBlankTable.Rows.Clear();
                MyBlankTable.Columns.Clear();

                // Saved setups are read before the plot is set up.
                ReadSetups();
                SetupPlot();

                m_userIndex = -9999;
                // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if either combo
                // box has no items. That would end the constructor through the outer catch.
                filesComboBox.SelectedIndex = 0;
                projectscomboBox.SelectedIndex = 0;

                ShiftKeyDown = false;



                //Store the maxima and minima value of a channel and its corresponded unit tag.
                m_MaxMinChannelS = new MaxMinchannelStruct();
                m_MaxMinChannelS.chanIndex = -1;   //it means not exist now
                m_MaxMinChannelS.XMaximum = -1;    //it should be > 0 channelbuffersize.
                m_MaxMinChannelS.XMaxVal = -999998;     //Because 999999 is max for a channel
                // The tracked maximum and minimum start at the opposite extremes, -999998 and
                // 999998.
                m_MaxMinChannelS.XMinVal = 999998;
                m_MaxMinChannelS.UnitTag = "";
                m_MaxMinChannelS.FileName = "";

                m_TraceTimeFrame = new System.Collections.ArrayList();
                m_TraceTimeFrame.Clear();
                
                MemoTextBox = new System.Windows.Forms.TextBox();
                // The memo box is a multi-line, word-wrapped, read-only box, 144 by 72 pixels,
                // with a powder-blue background.
                MemoTextBox.Multiline = true;
                MemoTextBox.WordWrap = true;
                MemoTextBox.ReadOnly = true;
                MemoTextBox.BackColor = System.Drawing.Color.PowderBlue;

                Size MTSize = new Size(144, 72);
                MemoTextBox.Size = MTSize;

                m_MemoGridMouseDownTime = DateTime.Now;

                m_FilePosition = 0;
					
				// Login setup
				try
				{
	                // Reuses rk. If the key is missing, the exception is swallowed and
	                // m_MasterEnable keeps the value it already held.
	                rdString = (string)rk.GetValue("PasswordEnabled");
					if (rdString == "True")
						m_MasterEnable = true;
					else
						m_MasterEnable = false;
				}
				catch { }

				// With no password required, the user counts as logged in from the start and the
				// login panel is disabled. Otherwise panel1 and the main menus stay disabled until
				// login.
				m_Loggedin = !m_MasterEnable;
				if (m_Loggedin)
					loginpanel.Enabled = false;

				panel1.Enabled = m_Loggedin;
                fileItem.Enabled = m_Loggedin;
                viewItem.Enabled = m_Loggedin;
                menuSetup.Enabled = m_Loggedin;
                helpItem.Enabled = m_Loggedin;
                synchronizecheckBox.Enabled = m_Loggedin;
                // Tools also needs the full access level chosen above.
                toolItem.Enabled = m_Loggedin && AccessLevel == 2;

                PasswordList = new System.Collections.ArrayList();

				// Language setup
				m_LanguageS = new LanguageStruct();
				m_LanguageS.LanguageMenuList = new System.Collections.ArrayList();
				m_LanguageS.LanguageSelected = 0;

				// Clears the first 100 translation slots, so LangCVT must hold at least 100
				// entries.
				for (i = 0; i < 100; i++)  
  					LangCVT[i] = "";           
                
                //Get language mode           
                try
                {
                    // A missing or non-numeric value gives language 0. Users at access level 0 are
                    // also forced to language 0.
                    rdString = (string)rk.GetValue("Language");
                    m_LanguageS.LanguageSelected = int.Parse(rdString);
                    regDataValidNum++;

                    if (AccessLevel == 0)
                        m_LanguageS.LanguageSelected = 0;
                }
                catch { m_LanguageS.LanguageSelected = 0; }

                SetSP.ConfigSetup(true);

                //Log activities
                m_LogActivities = new System.Collections.ArrayList();
                m_DeviceLogInfoList = new System.Collections.ArrayList();
				
                m_PrintSignature = new S_PrintSignature();
                m_PrintSignature.NeedPrint = false;
                m_PrintSignature.User_FirstName = "";
                m_PrintSignature.User_LastName = "";
                m_PrintSignature.PrintDT = DateTime.Now;
                // The print signature starts as not needed, with empty user names, the current
                // time and the reason "Accepted".
                m_PrintSignature.Reason = "Accepted";

                m_PrintSelectedRows = new System.Collections.ArrayList();
                m_PrintSelectedColumns = new System.Collections.ArrayList();

                m_PrintTagRows = new System.Collections.ArrayList();
                m_PrintTagColumns = new System.Collections.ArrayList();
                m_FTPClient = new FTPClient();
                m_FTPFileList = new System.Collections.ArrayList();

                // The FTP keep-alive timer and its flag both start off.
                ftpkeepalivetimer.Enabled = false;  

                m_FTPKeepAlive = false;  //set it false
                m_FTPManagerActivityTextBox = ftpmanageractivitytextBox;

                m_ParentFolderDeletingFTPFiles = new System.Collections.ArrayList();
                m_SubFolderDeletingFTPFiles = new System.Collections.ArrayList();


                // Thirty device login slots are created, each with an empty IP and an empty user
                // list.
                m_DeviceLogin = new DeviceLogin_S[30];
                for (i = 0; i < 30; i++)
                {
                    m_DeviceLogin[i].ip = "";
                    m_DeviceLogin[i].users = new System.Collections.ArrayList();
                }

                //Language setup
                System.IO.FileStream myStream = null;
                System.IO.StreamReader sReader = null;
                bool languageFileOpened = false;
                try
                {
                    // The file is opened twice, once as a FileStream with FileShare.Read and again
                    // by the StreamReader, which opens its own handle; the share mode lets both
                    // exist at once. If either open fails, the language menu is disabled,
                    // overriding the access-level setting above.
                    myStream = new FileStream(AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                    sReader = new StreamReader(AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                    languageFileOpened = true;
                }
                catch { menuLanguage.Enabled = false; }

                if (languageFileOpened)
                {
                    // This exception is not caught locally. It reaches the outer catch and skips
                    // the rest of the constructor.
                    if (!myStream.CanRead)
                        throw new ApplicationException("Can not read LANGUAGE.csv file.");

                    // Only the first line is read here, and its comma-separated cells become the
                    // language menu entries in order.
                    string sLine = sReader.ReadLine();
                    int PIndex = -1;
                    int langNum = 0;
                    // PIndex is the position of the last comma seen and starts at -1. For
                    // "English,French", the first comma is at 7, giving "English"; no comma
                    // follows, so "French" runs to the end and PIndex becomes the line length,
                    // ending the loop. A trailing comma adds a final empty entry, and an empty
                    // file gives a null line, which throws here.
                    while (PIndex < sLine.Length)
                    {
                        string fItem = "";
                        int nIndex = sLine.IndexOf(',', PIndex + 1);

                        if (nIndex == -1)
                        {
                            fItem = sLine.Substring(PIndex + 1);
                            PIndex = sLine.Length;
                        }
                        else
                        {
                            fItem = sLine.Substring(PIndex + 1, nIndex - PIndex - 1);
                            PIndex = nIndex;
                        }

                        MenuItem nl = new System.Windows.Forms.MenuItem();
                        nl.Text = fItem;
                        this.menuLanguage.MenuItems.AddRange(new MenuItem[] { nl });

                        // List position matches menu order, so LanguageSelected indexes both.
                        // Every entry shares the LanguageMenu_Click handler.
                        m_LanguageS.LanguageMenuList.Add(nl);
                        ((MenuItem)(m_LanguageS.LanguageMenuList[langNum])).Click += new System.EventHandler(LanguageMenu_Click);
                        langNum++;

						nl = null;
                    }

                    if (myStream != null)
                        myStream.Close();

                    if (sReader != null)
                        sReader.Close();

                    try
                    {
                        // The file is reopened so that ChangeLanguage gets fresh streams starting
                        // at the top of the file. Any exception inside it is ignored.
                        myStream = new FileStream(AppPath + "\\LANGUAGE.csv", FileMode.Open, FileAccess.Read, FileShare.Read);
                        sReader = new StreamReader(AppPath + "\\LANGUAGE.csv", System.Text.Encoding.Default);
                        ChangeLanguage(myStream, sReader);
                    }
                    catch { }

					if (myStream != null)
						myStream.Close();

					if (sReader != null)
						sReader.Close();

                    // The saved language is checked only if it indexes an existing menu entry.
                    // Out-of-range values leave every entry unchecked.
                    if (m_LanguageS.LanguageSelected >= 0 && m_LanguageS.LanguageSelected < m_LanguageS.LanguageMenuList.Count)
                        ((MenuItem)(m_LanguageS.LanguageMenuList[m_LanguageS.LanguageSelected])).Checked = true;
                }
 
                //This is the maximum, minimum summary when Summarize button is pressed in the TableView dialog
                m_ChanTableSummary = new S_TableSummary[MaxChannels];
                // Each summary starts invalid, with min and max set to the opposite extremes
                // (999998 and -999998) and zero total and count.
                for (i = 0; i < MaxChannels; i++)
                {
                    m_ChanTableSummary[i].Valid = false;
                    m_ChanTableSummary[i].Min = 999998.00f;
                    m_ChanTableSummary[i].Max = -999998.00f;
                    m_ChanTableSummary[i].Total = 0;
                    m_ChanTableSummary[i].Count = 0;
                }

                //S_Files is used to hold file properties for generating data base, then deleting files
            
                m_SelectedFiles = new File_S();
                m_SelectedFiles.FileNames = new System.Collections.ArrayList();
                m_SelectedFiles.FileSizes = new System.Collections.ArrayList();
                m_SelectedFiles.TotalSize = 0;
                // The selected-files record starts with empty name and size lists, a total size of
                // 0 and no finished files.
                m_SelectedFiles.FinishFileCount = 0;
                //Reporting purpose.
                m_Chan1DailyReport = new System.Collections.ArrayList();
                m_Chan2DailyReport = new System.Collections.ArrayList();
                m_Chan3DailyReport = new System.Collections.ArrayList();
                m_Chan4DailyReport = new System.Collections.ArrayList();
                m_Chan5DailyReport = new System.Collections.ArrayList();
                m_Chan6DailyReport = new System.Collections.ArrayList();
                m_Chan7DailyReport = new System.Collections.ArrayList();
                m_Chan8DailyReport = new System.Collections.ArrayList();
                m_Chan9DailyReport = new System.Collections.ArrayList();
                m_Chan10DailyReport = new System.Collections.ArrayList();
                m_Chan11DailyReport = new System.Collections.ArrayList();
                m_Chan12DailyReport = new System.Collections.ArrayList();
                m_Chan13DailyReport = new System.Collections.ArrayList();
                m_Chan14DailyReport = new System.Collections.ArrayList();
                m_Chan15DailyReport = new System.Collections.ArrayList();
                m_Chan16DailyReport = new System.Collections.ArrayList();
                m_Chan17DailyReport = new System.Collections.ArrayList();
                m_Chan18DailyReport = new System.Collections.ArrayList();

                //Check if the Application Path exists; since any data copy/association will be related this path.
                if (!Directory.Exists(APPLICATIONDATAFOLDER))
                    Directory.CreateDirectory(APPLICATIONDATAFOLDER);

                //Setup the plot annotation text
                m_GraphAnnotations = new S_GraphAnnotation[MAXGRAPHANNOTATIONS];
                for (i = 0; i < m_GraphAnnotations.Length; i++)
                {
                    m_GraphAnnotations[i].graphTextAnnotation = new PlotAnnotationText();
                    m_GraphAnnotations[i].graphTextAnnotation.Name = ANNOTATIONNAMEPREFIX + (i + 1).ToString() + " CH";
                    // Only the text annotation gets PropertyChanged and DoubleClick handlers; the
                    // line annotation gets none here.
                    m_GraphAnnotations[i].graphTextAnnotation.PropertyChanged += new Iocomp.Delegates.PropertyChangeEventHandler(graphTextAnnotation_PropertyChanged);
                    m_GraphAnnotations[i].graphTextAnnotation.DoubleClick += new MouseEventHandler(graphTextAnnotation_DoubleClick);

                    m_GraphAnnotations[i].graphLineAnnotation = new PlotAnnotationLine();
                    m_GraphAnnotations[i].graphLineAnnotation.Name = m_GraphAnnotations[i].graphTextAnnotation.Name + " - Line " + (i + 1).ToString();
                    m_GraphAnnotations[i].chanNum = -1;
                }
                //Save the values into registra if there are no valid values.
                if (regDataValidNum != 0)
                    rk.Close();
                // WriteDefaultSetups runs whether or not any registry value was read, and after rk
                // may already have been closed.
                WriteDefaultSetups();
            }
            catch (Exception ex)
            {
                // Only the message is shown, and DonotRun is not set. A failure at any step
                // therefore leaves the form constructed but only partly initialised.
                MessageBox.Show(ex.Message, "Error");
            }



        }      
    }
}
