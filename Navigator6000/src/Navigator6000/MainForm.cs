/*
 * Holds the state of the application's main window: constants, static data and lists shared by the
 * whole type, per-window buffers, and references to the WinForms controls, plots, grids, tree
 * views and timers placed on its tab pages. Static fields are shared by every MainForm instance
 * and are set up once before the type is first used. Instance field initialisers run for each new
 * form before its constructors run, so the preallocated lists, clients and arrays exist before any
 * control is created. Many arrays and lists start as null and must be assigned before anything
 * indexes or adds to them. Two kernel32 imports at the end give native access to system memory
 * status and to free space on a disk.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using NDI.SLIKDAC.Interop;
using ChannelCalc;
using ConditionalChanCalc;
using Navigator6000.Properties;

namespace Navigator6000
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Compile-time constant, so callers in other assemblies embed the number 18 directly and
		/// must be rebuilt if it changes. The same count of 18 appears in m_ChanTableSummary and in
		/// the per-channel daily-report lists below, but these declarations do not link those sizes
		/// to this constant.
		/// </summary>
		public const byte ExcludeNum = 18;

		/// <summary>
		/// Public and starts false, the bool default. Any code may set it, and readers see false
		/// until something does.
		/// </summary>
		public bool DonotRun;

		/// <summary>
		/// The type is double. If it is assigned to AutoLogoutTimer.Interval, which
		/// System.Timers.Timer measures in milliseconds, 300000.0 gives 300 seconds, or five
		/// minutes. Being const, the value is copied into calling code at compile time.
		/// </summary>
		public const double AutoLogoutTimerInterval = 300000.0;

		/// <summary>
		/// Another compile-time constant. m_RecordDataCharts is declared with no length, so the 25
		/// applies only where code compares against it.
		/// </summary>
		public const int Max_RecordDataChart = 25;

		/// <summary>
		/// Static, so one array is shared by every MainForm. It stays null until assigned.
		/// </summary>
		public static string[] OrigLangCVT;

		private DB MyDB;

		private DataTable MyBlankTable;

		/// <summary>
		/// Compile-time constant of 54. Like the other consts here, it is fixed in every caller
		/// when that caller is built.
		/// </summary>
		public const int Max_RecordOpcItems = 54;

		/// <summary>
		/// Null until a dialog is created and stored. Code must check it or create it before
		/// calling members on it.
		/// </summary>
		private EndlessProgressBarDlg ProgressBarDlg;

		/// <summary>
		/// This field and ChannelTags both start null. Each must be allocated before an index is
		/// read or written, or a NullReferenceException follows.
		/// </summary>
		public string[] ChannelUnits;

		public string[] ChannelTags;

		/// <summary>
		/// ChannelPages and ChannelTabPages both start null and have no length until assigned.
		/// </summary>
		public ChannelTabPageWidget[] ChannelPages;

		public TabPage[] ChannelTabPages;

		/// <summary>
		/// Holds DateTime.MinValue until a time is stored. Subtracting it from the current time
		/// before then yields a very large TimeSpan, so an elapsed-time test will not pass by
		/// accident on the first event.
		/// </summary>
		private DateTime GridMouseDownTime;

		/// <summary>
		/// Starts at Point.Empty, which is (0, 0).
		/// </summary>
		private Point GridMousePosition;

		/// <summary>
		/// Static and writable from anywhere, so changing it affects every form. It starts at 6.
		/// </summary>
		public static int Decimals = 6;

		/// <summary>
		/// Starts null. .NET formatting and parsing methods that take an IFormatProvider treat null
		/// as the current thread culture. Passing this value unchanged therefore gives
		/// culture-dependent text, such as a comma as decimal separator under some cultures.
		/// </summary>
		public static IFormatProvider DefaultCulture = null;

		/// <summary>
		/// Allocated with exactly one element, so only index 0 is valid until the array is
		/// replaced. Because it is static, the same array is seen by every form.
		/// </summary>
		public static ChannelsStruct[] ChannelData = new ChannelsStruct[1];

		/// <summary>
		/// Starts at -1, which lies outside any zero-based index and so cannot be mistaken for the
		/// first item.
		/// </summary>
		public int Selected = -1;

		/// <summary>
		/// Null until assigned, like ChannelAlarmPen and ChannelAlarmMarker below. Indexing any of
		/// them first throws NullReferenceException.
		/// </summary>
		private ChannelsPropertyStruct[] ChannelsProperty = null;

		/// <summary>
		/// Created empty with each form. Hashtable keys and values are untyped objects, so readers
		/// must cast. Reading a missing key returns null instead of throwing. Assigning through the
		/// indexer to an existing key replaces its value, while Add with a duplicate key throws
		/// ArgumentException.
		/// </summary>
		private Hashtable ChannelsSetup = new Hashtable();

		private PlotPen[] ChannelAlarmPen = null;

		private PlotMarker[] ChannelAlarmMarker = null;

		/// <summary>
		/// Static and null until assigned. OrigX_ScaleSet below holds a single value rather than an
		/// array.
		/// </summary>
		public static S_ScaleSet[] OrigY_ScaleSet;

		public static S_ScaleSet OrigX_ScaleSet;

		/// <summary>
		/// Eighteen elements are allocated with each form, so valid indexes run from 0 through 17
		/// and index 18 throws IndexOutOfRangeException. If S_TableSummary is a struct, each slot
		/// starts with zeroed fields; if it is a class, each slot starts null.
		/// </summary>
		public S_TableSummary[] m_ChanTableSummary = new S_TableSummary[18];

		public static MClientClass m_ClientClass;

		public string SelectedServer;

		/// <summary>
		/// Static reference to a TreeView control. It points at whichever form's tree was last
		/// stored here. WinForms controls may only be touched on the thread that created them.
		/// </summary>
		public static TreeView m_ServertTV;

		/// <summary>
		/// The nine static widget lists from here to TheTrendWidgets start null and are shared by
		/// every MainForm. The instance lists further down, with View in their names, are separate
		/// for each form. Adding to a list of either kind before it is created throws
		/// NullReferenceException.
		/// </summary>
		public static ArrayList TheSmallThermometerWidgets = null;

		public static ArrayList TheThermometerWidgets = null;

		public static ArrayList TheSmallDigitalWidgets = null;

		public static ArrayList TheDigitalWidgets = null;

		public static ArrayList TheSmallDoubleWidgets = null;

		public static ArrayList TheDoubleWidgets = null;

		public static ArrayList TheSmallBarWidgets = null;

		public static ArrayList TheBarWidgets = null;

		public static ArrayList TheTrendWidgets = null;

		private PlotPen penHAlarm;

		private PlotPen penLAlarm;

		/// <summary>
		/// These nine lists belong to each form instance. They start null, unlike the static
		/// PasswordList and FTP deletion lists, which are created up front.
		/// </summary>
		public ArrayList TheSmallThermometerViewWidgets = null;

		public ArrayList TheThermometerViewWidgets = null;

		public ArrayList TheSmallDigitalViewWidgets = null;

		public ArrayList TheDigitalViewWidgets = null;

		public ArrayList TheSmallDoubleViewWidgets = null;

		public ArrayList TheDoubleViewWidgets = null;

		public ArrayList TheSmallBarViewWidgets = null;

		public ArrayList TheBarViewWidgets = null;

		public ArrayList TheTrendViewWidgets = null;

		public bool SaveProjectBtnClicked = false;

		public string PreviousSeletedProjectName = null;

		public static S_PlotPrint m_PlotPrintStuct;

		public static bool m_PrintPreviewFromPrintButton;

		/// <summary>
		/// Forty-one slots, each null until filled, so readers must allow for null entries. The
		/// array is static and shared across forms.
		/// </summary>
		public static string[] m_PlotPrintHeader = new string[41];

		public static string m_PrinterName = null;

		public static string m_PrinterOrientation = null;

		/// <summary>
		/// Static list that stays null until created. m_PrintSelectedColumns and the two tag lists
		/// below follow the same rule.
		/// </summary>
		public static ArrayList m_PrintSelectedRows;

		public static ArrayList m_PrintSelectedColumns;

		/// <summary>
		/// Created once when the type is initialised and shared by every form. PrintTag below, by
		/// contrast, is created separately for each form.
		/// </summary>
		public static PrinterClass PrintC = new PrinterClass();

		public static ArrayList m_PrintTagRows;

		public static ArrayList m_PrintTagColumns;

		private PrinterClass PrintTag = new PrinterClass();

		private float m_TagGridCurrenY;

		/// <summary>
		/// These five arrays of check boxes, labels and points all start null and must be allocated
		/// before use.
		/// </summary>
		public CheckBox[] ChannelsScaleBox = null;

		public CheckBox[] ChannelsTraceBox = null;

		public CheckBox[] ChannelsGridlineBox = null;

		public Label[] ChannelsCursorValLabel = null;

		public Point[] ChannelsBoxPosition = null;

		private DataGrid m_SummaryGrid;

		private Button exportButton;

		private VScrollBar designpageVScrollBar;

		/// <summary>
		/// Unqualified Timer fields resolve to System.Windows.Forms.Timer, since System.Timers and
		/// System.Threading are not imported. Their Tick events run on the UI thread, so handlers
		/// can touch controls directly but block the interface while they run.
		/// </summary>
		private Timer supervisizetimer;

		public DataGrid eventGrid;

		private CheckBox synchronizecheckBox;

		private HScrollBar graphhScrollBar;

		private Button deleteItemBtn;

		private Button prevtimeblockBtn;

		private Button nexttimeblockBtn;

		private MenuItem menuLanguage;

		/// <summary>
		/// Cursor menu items for channels 13 to 18. The items for channels 1 to 12 are declared
		/// further down, beside cusorSelectmenu.
		/// </summary>
		public MenuItem chan13cursormenu;

		public MenuItem chan14cursormenu;

		public MenuItem chan15cursormenu;

		public MenuItem chan16cursormenu;

		public MenuItem chan17cursormenu;

		public MenuItem chan18cursormenu;

		public DataGrid memoGrid;

		private MenuItem menuFeatures;

		private MenuItem menuUpdate;

		private Timer memoryChecktimer;

		private Button forwardBtn;

		private TabPage logintabPage;

		private MenuItem passwordmenuItem;

		private Panel loginpanel;

		private Label userlabel;

		private TextBox usertextBox;

		private TextBox passwordtextBox;

		private Label passwordlabel;

		private Button okbtn;

		private Button cancelBtn;

		public CheckBox passwordchangecheckBox;

		public MenuItem logmenuItem;

		private Button button5;

		private Button bkimagebtn;

		private Button clearbkimgbtn;

		public Button recordwgtBtn;

		private Panel recordPageBottomPanel;

		private Panel recordPageTopPanel;

		private VScrollBar recordpageVScrollBar;

		private HScrollBar recordpageHScrollBar;

		private Panel recordpageToolboxpanel;

		private TabControl viewTabControl;

		private TabPage dttabPage;

		private TabPage opctabPage;

		private TabControl datatabControl;

		private TabPage StatisticsTabPage;

		private TabPage graphTabPage;

		private TabPage dataTabPage;

		private TabPage alarmtabPage;

		private TabPage eventtabPage;

		private TabControl opctabControl;

		private TabPage serverTabPage;

		private TabPage designtabPage;

		private TabPage recordtabPage;

		private TabControl statisticsTabControl;

		public DataGrid alarmGrid;

		private TabPage memotabPage;

		private TabPage realtimeviewtabPage;

		private Panel realtiemviewbottompanel;

		private Panel realtimeviewtoolboxpanel;

		public Label pjlabel;

		public ComboBox pjcomboBox;

		private Button seperatebtn;

		public Button rtpjbkimagbtn;

		public Button clearrtbkimgbtn;

		private Panel realtimeviewtoppanel;

		public VScrollBar realtimeviewvScrollBarV;

		public HScrollBar realtimevewHScrollBar;

		private Timer viewWidgetUpdatetimer;

		public Timer viewTrendUpdatetimer;

		private MenuItem toolItem;

		private MenuItem menuOpcClient;

		public Button btnAddOpcServer;

		public Button btnViewAll;

		public Panel opcbtnPanel;

		public Button btnOrigScale;

		public MenuItem devicelogmenuItem;

		public Button logoffbtn;

		private MenuItem plotbkcolorSetupMenu;

		private Button runwidgetbtn;

		private Panel bkimgpanel;

		public Label bkimglabel;

		private Panel rtvbkimgpanel;

		public Label rtvbkimglabel;

		private MenuItem menuXAxes;

		private TabPage configtabPage;

		private GroupBox ftpgroupBox;

		public Label serveriplabel;

		public Button connectbtn;

		public TextBox ftppasswordtextBox;

		public Label passwordlabe;

		public TextBox ftpusernametextBox;

		public Label usernamelabel;

		public TextBox ftpiptextBox;

		public TreeView filetreeView;

		public Label fireviewlabel;

		private Panel btnpanel;

		public Button disconnectbtn;

		public Label ftpnotelabel;

		public Label ftpnotelable2;

		public TabControl configtabControl;

		private TabPage configchanneltabPage;

		private TabPage configsystemtabPage;

		public ComboBox decpointcomboBox;

		public Label decpintslabel;

		public TextBox engunitstextBox;

		public Label engunitlabel;

		public TextBox pttagtextBox;

		public Label pttaglabel;

		public CheckBox chanalarmenablecheckBox;

		public CheckBox chanenablecheckBox;

		public ComboBox chancomboBox;

		public Label chanlabel;

		private Panel widgetpanel;

		private Panel pencolorpanel;

		public Label backcolorlabel;

		public Label pencolorlabel;

		private PictureBox pencolorpictureBox;

		private Panel backcolorpanel;

		private PictureBox backcolorpictureBox;

		public Panel scalepanel;

		public TextBox hightextBox;

		public TextBox midtextBox;

		public TextBox lowtextBox;

		public Label lowlabel;

		public Label scalelabel;

		public Label highlabel;

		public Label midlabel;

		public Panel channelsetuppanel;

		public ComboBox channeltypecomboBox;

		public Label channeltypelabel;

		public ComboBox typecomboBox;

		public Label thermotypelabel;

		public CheckBox degcheckBox;

		public CheckBox tcompcheckBox;

		private Panel chanscalepanel;

		public Label outputhighlabel;

		public TextBox outputhightextBox;

		public Label outputlabel;

		public TextBox outputlowtextBox;

		public Label outputlowlabel;

		public Label inputhighlabel;

		public TextBox inputhightextBox;

		public Label inputlabel;

		public TextBox inputlowtextBox;

		public Label inputlowlabel;

		private Panel filterpanel;

		public Label filteravglabel;

		public TextBox filteravgtextBox;

		public Label filterlabel;

		private Panel spanoffsetpanel;

		public TextBox offsettextBox;

		public Label offsetlabel;

		public TextBox spantextBox;

		public Label spanlabel;

		public CheckBox filterenablecheckBox;

		public CheckBox netedgetrigcheckBox;

		private ImageList fileviewimageList;

		public Label unittaglabel;

		public ComboBox dateformatcomboBox;

		public Label dateformatlabel;

		public TextBox unittagtextBox;

		private Panel networkpanel;

		public Label emailfromlabel;

		public CheckBox hzrejectcheckBox;

		public CheckBox mouseptenablecheckBox;

		public CheckBox hrformatcheckBox;

		public TextBox emailtotextBox;

		public Label emailtolabel;

		public TextBox emailfromtextBox;

		public Label smtpipsublabel;

		public Label smtpiplabel;

		public TextBox smtppwtextBox;

		public Label smtppwsublabel;

		public Label smtppwlabel;

		public TextBox smtpidtextBox;

		public Label smtpidsublabel;

		public Label smtpidlabel;

		public TextBox smtpiptextBox;

		public GroupBox ambgroupBox;

		public CheckBox ambdegcheckBox;

		public ComboBox amboffsetcomboBox;

		public Label amboffsetlabel;

		private Panel panel4;

		public ComboBox bklighttimeoutcomboBox;

		public Label bklighttimeoutlabel;

		public CheckBox bklightenablecheckBox;

		public TrackBar bklightleveltrackBar;

		public Label bklighthighlabel;

		public Label bklightlowlabel;

		public Label bklightlevellabel;

		public Label mainbkcolorlabel;

		private Panel mainbkcolorpanel;

		private PictureBox mainbkcolorpictureBox;

		public TrackBar displayleveltrackBar;

		public Label displayhighlabel;

		public Label displaylowlabel;

		public Label displaylightlevellabel;

		public TextBox ntpiptextBox;

		public Label ntpiplabel;

		public CheckBox ntpenablecheckBox;

		private TabPage configalarmtabPage;

		private Panel configalarmpanel;

		public CheckBox alarmMutecheckBox;

		public ComboBox alarmchancomboBox;

		public Label alarmchanlabel;

		public ComboBox alarmcomboBox;

		public Label alarmlabel;

		public Panel panel5;

		public CheckBox alarmnotifycheckBox;

		public CheckBox alarmenablecheckBox;

		public TextBox changeratetextBox;

		public Label changeratelabel;

		public ComboBox alarmtypecomboBox;

		public Label alarmtypelabel;

		private Panel alarmsetptpanel;

		public TextBox deadbandtextBox;

		public Label deadbandlabel;

		public TextBox setpttextBox;

		public Label setptlabel;

		public CheckBox alarmrecordcheckBox;

		public ComboBox contactcomboBox;

		public Label contactlabel;

		private Panel eventpanel;

		public CheckBox eventenablecheckBox;

		public TextBox eventmsgtextBox;

		public Label eventlabel;

		public TextBox delaytextBox;

		public Label delaylabel;

		public ComboBox languagecomboBox;

		public Label languagelabel;

		public ComboBox menutimeoutcomboBox;

		public Label menutimeoutlabe;

		public CheckBox configautosavecheckBox;

		private Panel activesyncpanel;

		public CheckBox activesyncpwenablecheckBox;

		public TextBox confirmactivesyncpwtextBox;

		public Label confirmactivepwlabel;

		public TextBox activesyncpwtextBox;

		public Label activesyncpwlabel;

		public Label activesynclabel;

		private Panel userAdminpanel;

		public TextBox useridtextBox;

		public Label useridlabel;

		public ComboBox userlevelcomboBox;

		public Label userlevellabel;

		public ComboBox userautologoutcomboBox;

		public Label userautologoutlabel;

		public CheckBox useractivecheckBox;

		public DateTimePicker userexpiredateTimePicker;

		public Label userexpirelabel;

		private Button chansetupsplitbtn;

		private ListBox userlistBox;

		private Button button7;

		public Label usepwlabel;

		public ComboBox pwretriescomboBox;

		public Label pwretrieslabel;

		public CheckBox pwenablecheckBox;

		private Button userdelete;

		private Button userupdatebtn;

		private Button useraddbtn;

		public TextBox useroldpwtextBox;

		public Label useroldpwlabel;

		public TextBox userpwtextBox;

		private Panel masteralarmpanel;

		private Panel almspanel;

		private Label alm1typelabel;

		private Label alm1label;

		private Label almenablelabel;

		private Label almsetpointlabel;

		private Label almtypelabel;

		private Label alarmnumlabel;

		private Button alm1setupbtn;

		private CheckBox alm1enablecheckBox;

		private Label alm1setptlabel;

		private CheckBox alm2enablecheckBox;

		private Label alm2setpointlabel;

		private Label alm2typelabel;

		private Label alm2numlabel;

		private Button alm2setupbtn;

		private Button alm4setupbtn;

		private CheckBox alm4enablecheckBox;

		private Label alm4setpointlabel;

		private Label alm4typelabel;

		private Label alm4label;

		private Button alm3setupbtn;

		private CheckBox alm3enablecheckBox;

		private Label alm3setpointlabel;

		private Label alm3typelabel;

		private Label alm3label;

		private Button alm5setupbtn;

		private CheckBox alm5enablecheckBox;

		private Label alm5etpointlabel;

		private Label alm5typelabel;

		private Label alm5label;

		public CheckBox almchannelenablecheckBox;

		private ComboBox almchannelcomboBox;

		private Label almchannellabel;

		public CheckBox almnotifycheckBox;

		public ComboBox audiofilecomboBox;

		public Label audiofilelabel;

		private Panel contactsetupbottompanel;

		private Panel contactpanel;

		private Button contactsetupbtn;

		private Panel contactsetuptoppanel;

		private HScrollBar contactsetuphScrollBar;

		private Label contactrelaytypelabel;

		private Label contactmanuallabel;

		private Label contactenablelabel;

		private Label contactopenonresetlabel;

		private Label contactfailsafelabel;

		private Button contact1btn;

		public CheckBox contact1checkBox;

		private ComboBox contact1typecomboBox;

		public CheckBox contact1opencheckBox;

		public CheckBox contact1safecheckBox;

		public CheckBox contact4opencheckBox;

		public CheckBox contact4safecheckBox;

		private ComboBox contact4typecomboBox;

		private Button contact4manualbtn;

		public CheckBox contact4enablecheckBox;

		public CheckBox contact3opencheckBox;

		public CheckBox contact3safecheckBox;

		private ComboBox contact3typecomboBox;

		private Button contact3manualbtn;

		public CheckBox contact3enablecheckBox;

		public CheckBox contact2opencheckBox;

		public CheckBox contact2safecheckBox;

		private ComboBox contact2typecomboBox;

		private Button contact2manual;

		public CheckBox contact2enablecheckBox;

		public CheckBox contact6opencheckBox;

		public CheckBox contact6safecheckBox;

		private ComboBox contact6typecomboBox;

		private Button contact6manual;

		public CheckBox contact6enablecheckBox;

		public CheckBox contact5opencheckBox;

		public CheckBox contact5safecheckBox;

		private ComboBox contact5typecomboBox;

		private Button contact5manulbtn;

		public CheckBox contact5enablecheckBox;

		public CheckBox contact8opencheckBox;

		public CheckBox contact8safecheckBox;

		private ComboBox contact8typecomboBox;

		private Button contact8manualbtn;

		public CheckBox contact8enablecheckBox;

		public CheckBox contact7opencheckBox;

		public CheckBox contact7safecheckBox;

		private ComboBox contact7typecomboBox;

		private Button contact7manulbtn;

		public CheckBox contact7enablecheckBox;

		public CheckBox contact10opencheckBox;

		public CheckBox contact10safecheckBox;

		private ComboBox contact10typecomboBox;

		private Button contact10manualbtn;

		public CheckBox contact10enablecheckBox;

		public CheckBox contact9opencheckBox;

		public CheckBox contact9safecheckBox;

		private ComboBox contact9typecomboBox;

		private Button contact9manualbtn;

		public CheckBox contact9enablecheckBox;

		public CheckBox contact12opencheckBox;

		public CheckBox contact12safecheckBox;

		private ComboBox contact12typecomboBox;

		private Button contact12manualbtn;

		public CheckBox contact12enablecheckBox;

		public CheckBox contact11opencheckBox;

		public CheckBox contact11safecheckBox;

		private ComboBox contact11typecomboBox;

		private Button contact11manualbtn;

		public CheckBox contact11enablecheckBox;

		public CheckBox contactmasterenablecheckBox;

		public CheckBox masterEnablecheckBox;

		private Button contactapplybtn;

		private Button contactcancelbtn;

		private Panel channeltypepanel;

		private Panel channelsetupnontotalgatepanel;

		private Panel channeltotagatedtimerpanel;

		private Panel totalgatedresetpanel;

		private ComboBox resetptcomboBox;

		public Label resetptlabel;

		private CheckBox extresetenablecheckBox;

		public Label extresetenablelabel;

		public Label extresetlabel;

		private CheckBox autoresetenablecheckBox;

		public Label autoresetenablelabel;

		public Label autoresetlabel;

		public Label daylabel;

		private NumericUpDown secondnumericUpDown;

		private NumericUpDown minutenumericUpDown;

		private NumericUpDown hournumericUpDown;

		private NumericUpDown daynumericUpDown;

		public Label resetintervallabel;

		private ComboBox flowratecomboBox;

		public Label flowratelabel;

		private CheckBox resetprintcheckBox;

		private ComboBox totalizebaseptcomboBox;

		public Label baseptlabel;

		private CheckBox syncenablecheckBox;

		private DateTimePicker resetsyncdateTimePicker;

		public Label resetsynclabel;

		public Label secondlabel;

		public Label minutelabel;

		public Label hourlabel;

		private TextBox cutoffleveltextBox;

		public Label cutofflevellabel;

		public Label extptlabel;

		private ComboBox gatedbaseptcomboBox;

		private TabPage digitaliotabPage;

		private Panel digitalinbottompanel;

		private Panel digitalintoppanel;

		private Label digitalinlabel;

		private PictureBox digialsetuppictureBox1;

		private PictureBox diginpictureBox;

		private Label digitalineventmsglabel;

		private Label digitalinstatuslabel;

		private Label digitalinInputlabel;

		private Label digitalinenablelabel;

		public CheckBox digIn6enablecheckBox;

		public CheckBox digIn5enablecheckBox;

		public CheckBox digIn4enablecheckBox;

		public CheckBox digIn3enablecheckBox;

		public CheckBox digIn2enablecheckBox;

		public CheckBox digIn1enablecheckBox;

		private ComboBox dig6infunccomboBox;

		private ComboBox dig5infunccomboBox;

		private ComboBox dig4infunccomboBox;

		private ComboBox dig3infunccomboBox;

		private ComboBox dig2infunccomboBox;

		private ComboBox dig1infunccomboBox;

		private Panel dig1stpanel;

		private Panel dig6stpanel;

		private Panel dig5stpanel;

		private Panel dig4stpanel;

		private Panel dig3stpanel;

		private Panel dig2stpanel;

		private TextBox dig6eventmsgtextBox;

		private TextBox dig5eventmsgtextBox;

		private TextBox dig4eventmsgtextBox;

		private TextBox dig3eventmsgtextBox;

		private TextBox dig2eventmsgtextBox;

		private TextBox dig1eventmsgtextBox;

		private HScrollBar diginhScrollBar;

		private CheckBox diginmasterenablecheckBox;

		private Panel digoutsetupbottompanel;

		private Button digoutcancelbtn;

		private Button digoutapplybtn;

		private CheckBox digoutmasterenablecheckBox;

		private PictureBox digoutpictureBox;

		private PictureBox digialsetuppictureBox2;

		private Label digoutsetuplabel;

		private Button digincanclebtn;

		private Button diginapplybtn;

		private Panel digoutsetuptoppanel;

		public CheckBox dig12outresetcheckBox;

		public CheckBox dig12outsafecheckBox;

		private ComboBox dig12outtypecomboBox;

		private Button dig12outmanualbtn;

		public CheckBox dig12outenablecheckBox;

		public CheckBox dig11outresetcheckBox;

		public CheckBox dig11outsafecheckBox;

		private ComboBox dig11outtypecomboBox;

		private Button dig11outmanualbtn;

		public CheckBox dig11outenablecheckBox;

		public CheckBox dig10outresetcheckBox;

		public CheckBox dig10outsafecheckBox;

		private ComboBox dig10outtypecomboBox;

		private Button dig10outmanualbtn;

		public CheckBox dig10outenablecheckBox;

		public CheckBox dig9outresetcheckBox;

		public CheckBox dig9outsafecheckBox;

		private ComboBox dig9outtypecomboBox;

		private Button dig9outmanualbtn;

		public CheckBox dig9outenablecheckBox;

		public CheckBox dig8outresetcheckBox;

		public CheckBox dig8outsafecheckBox;

		private ComboBox dig8outtypecomboBox;

		private Button dig8outmanualbtn;

		public CheckBox dig8outenablecheckBox;

		public CheckBox dig7outresetcheckBox;

		public CheckBox dig7outsafecheckBox;

		private ComboBox dig7outtypecomboBox;

		private Button dig7outmanualbtn;

		public CheckBox dig7outenablecheckBox;

		public CheckBox dig6outresetcheckBox;

		public CheckBox dig6outsafecheckBox;

		private ComboBox dig6outtypecomboBox;

		private Button dig6outmanualbtn;

		public CheckBox dig6outenablecheckBox;

		public CheckBox dig5outresetcheckBox;

		public CheckBox dig5outsafecheckBox;

		private ComboBox dig5outtypecomboBox;

		private Button dig5outmanualbtn;

		public CheckBox dig5outenablecheckBox;

		public CheckBox dig4outresetcheckBox;

		public CheckBox dig4outsafecheckBox;

		private ComboBox dig4outtypecomboBox;

		private Button dig4outmanualbtn;

		public CheckBox dig4outenablecheckBox;

		public CheckBox dig3outresetcheckBox;

		public CheckBox dig3outsafecheckBox;

		private ComboBox dig3outtypecomboBox;

		private Button dig3outmanualbtn;

		public CheckBox dig3outenablecheckBox;

		public CheckBox dig2outresetcheckBox;

		public CheckBox dig2outsafecheckBox;

		private ComboBox dig2outtypecomboBox;

		private Button dig2outmanualbtn;

		public CheckBox dig2outenablecheckBox;

		public CheckBox dig1outresetcheckBox;

		public CheckBox dig1outsafecheckBox;

		private ComboBox dig1outtypecomboBox;

		private Button dig1outmanualbtn;

		public CheckBox dig1outenablecheckBox;

		private Label digoutresetlabel;

		private Label digoutsafelabel;

		private Label digouttypelabel;

		private Label digoutmanuallabel;

		private Label digoutenablelabel;

		private HScrollBar digouthScrollBar;

		private Button configcancelbtn;

		private Button configsaveasbtn;

		private Panel chancalpanel;

		private ContextMenu filetvcontextMenu;

		private MenuItem copytofoldermenuItem;

		private MenuItem propertymenuItem;

		private MenuItem uploadmenuItem;

		private MenuItem plotbkcolormenuItem;

		private MenuItem plotbkcolorsavemenuItem;

		private MenuItem xaxescolormenuItem;

		private MenuItem xaxescolorsavemenuItem;

		private TabPage displaytabPage;

		private PictureBox displaypictureBox;

		private Timer livedisplaytimer;

		private ComboBox picturesizecomboBox;

		private Label picturesizelabel;

		private Panel totalizeralmpanel;

		private CheckBox totalizeralmenablecheckBox;

		public Label totalizeralmresetlabel;

		private ComboBox totalizeralmcomboBox;

		public Label totalizeralmlabel;

		private ComboBox totalizeralmchancomboBox;

		public Label totalizeralmchanlabel;

		private Panel modbuspanel;

		private NumericUpDown modbusidnumericUpDown;

		private Label modbusidlabel;

		private Label modbuslabel;

		public ComboBox modbusbaudratecomboBox;

		private Label modbusbaudratelabel;

		private TabPage configactivitytabPage;

		private Panel configactivitybottompanel;

		private Panel configactivitytoppanel;

		public VScrollBar configactivityvScrollBar;

		private HScrollBar configactivityhScrollBar;

		private Button startCfgActivityBtn;

		public TextBox devicepwdtextbox;

		public Label devicepwdlabel;

		public Label deviceusernamelabel;

		public Label deviceIPlabel;

		private ListBox logactivitylistBox;

		private Panel cfgactivitylogpanel;

		private Button ReportOnCmdButton;

		private Panel reportoncmdpanel;

		public CheckBox ch1oncmdcheckBox;

		public CheckBox ch18oncmdcheckBox;

		public CheckBox ch17oncmdcheckBox;

		public CheckBox ch16oncmdcheckBox;

		public CheckBox ch15oncmdcheckBox;

		public CheckBox ch14oncmdcheckBox;

		public CheckBox ch13oncmdcheckBox;

		public CheckBox ch12oncmdcheckBox;

		public CheckBox ch11oncmdcheckBox;

		public CheckBox ch10oncmdcheckBox;

		public CheckBox ch9oncmdcheckBox;

		public CheckBox ch8oncmdcheckBox;

		public CheckBox ch7oncmdcheckBox;

		public CheckBox ch6oncmdcheckBox;

		public CheckBox ch5oncmdcheckBox;

		public CheckBox ch4oncmdcheckBox;

		public CheckBox ch3oncmdcheckBox;

		public CheckBox ch2oncmdcheckBox;

		private Button reportoncmdCancelBtn;

		private Button reportoncmdApplyBtn;

		private ComboBox exportFormatcomboBox;

		private Label exportFormatlabel;

		public Button stoplivedisplaybtn;

		public Button startlivediplaybtn;

		public TextBox livedisplaypwtextBox;

		public Label livedisplaypwdlabel;

		public TextBox livedisplayUsertextBox;

		public Label livedisplayuserlabel;

		public TextBox livedisplayIptextBox;

		public Label livedisplayIplabel;

		public Label livedisplaystatuslabel;

		public TextBox livedisplaystatustextBox;

		private Button intervalReportBtn;

		private GroupBox intervalgroupBox;

		private Button printtablebtn;

		/// <summary>
		/// Written with its full namespace even though System.Drawing.Printing is imported. It is
		/// the same type as an unqualified PrintDocument.
		/// </summary>
		private System.Drawing.Printing.PrintDocument tableprintDocument;

		private TabPage ftptabPage;

		private Panel connectpanel;

		public Button ftpdisconnectbtn;

		private ComboBox ftpusercomboBox;

		public Button ftpconnectbtn;

		private ComboBox ftpipcomboBox;

		private PictureBox datachartpictureBox;

		public TextBox ftppswdtextBox;

		public Label ftppasswordlabel;

		public Label ftpuserlabel;

		public Label ftpiplabel;

		private SplitContainer splitContainer1;

		public TreeView localmachinetreeView;

		private PictureBox pcpictureBox;

		public Button uploadbtn;

		private PictureBox remotepictureBox;

		public Button updatelocallistbtn;

		public Button downloadbtn;

		public TreeView devicefiletreeView;

		private Button localbtn;

		private Button remotebtn;

		private ImageList imageList2;

		private ContextMenuStrip ftpdevicecontextMenuStrip;

		private ToolStripMenuItem deleteToolStripMenuItem;

		private MenuItem optionsmenuItem;

		private Button printPreviewbtn;

		public Button zoomscalebtn;

		public Button manualzoombtn;

		public MenuItem cursorXYmenu;

		private MenuItem cursorPeriodMenu;

		private MenuItem cursorPeakMenu;

		private Button disconbtn;

		private System.Drawing.Printing.PrintDocument configlogprintDocument;

		private MenuItem helpcontentmenuItem;

		public MenuItem autocursormenu;

		private Label sampleratenotelabel;

		private Label sampleratelabel;

		/// <summary>
		/// Written with its full namespace, but it is the same WinForms timer type as the
		/// unqualified Timer fields, so its Tick also runs on the UI thread.
		/// </summary>
		private System.Windows.Forms.Timer ftpkeepalivetimer;

		private TextBox ftpmanageractivitytextBox;

		private CheckBox filterselectioncheckBox;

		public Label recorderchangesessionslabel;

		private Label graphDatelabel;

		private Label graphrealdatelabel;

		private ComboBox deviceipcomboBox;

		private ComboBox deviceusernamecomboBox;

		private Label sampleratevaluelabel;

		private Label sampleratelabel1;

		private Button savebtn;

		private Panel movingavgpanel;

		private Panel movingavgresetpanel;

		private ComboBox resetpointcomboBox;

		public Label extinputlabel;

		private CheckBox extresetcheckBox;

		public Label movavgenablelabel;

		public Label movavgextresetlabel;

		public Label monthrollinglabel;

		public Label hourrollinglabel;

		public Label dayrollinglabel;

		private NumericUpDown minuterollingnumericUpDown;

		private NumericUpDown hourrollingnumericUpDown;

		private NumericUpDown daysrollingnumericUpDown;

		public Label rollingitvallabel;

		private DateTimePicker movresetsyncdateTimePicker;

		public Label movingresetsynclabel;

		private CheckBox movsynenablecheckBox;

		public Label movsampleminlabel;

		private TextBox movsampleintvltextBox;

		public Label movsampleintvllabel;

		private ComboBox movbaseptcomboBox;

		public Label movbaseptlabel;

		private CheckBox movpowerupcheckBox;

		private CheckBox movresetprintcheckBox;

		private Panel energypanel;

		private ComboBox btusupplytempcomboBox;

		public Label btusupplytemplabel;

		private ComboBox btuflowunitcomboBox;

		private ComboBox btuflowcomboBox;

		public Label btuflowlabel;

		private Panel btudensitypanel;

		private Panel btuenergyunitpanel;

		private ComboBox btuenergyunitcomboBox;

		public Label btueneryunitlabel;

		private ComboBox btureturntempcomboBox;

		public Label btureturntemplabel;

		private Panel btureftemppanel;

		private Panel btuperssurepanel;

		private Button btucalbtn;

		private ComboBox btudunitcomboBox;

		private TextBox btudensitytextBox;

		public Label btudensitylabel;

		private CheckBox btukpacheckBox;

		private CheckBox btubarcheckBox;

		private CheckBox btupsicheckBox;

		private TextBox btupressuretextBox;

		public Label btupressurelabel;

		private TextBox btureftemptextBox;

		public Label btureftemplabel;

		private ComboBox btudegcomboBox;

		private Panel btuemptypanel;

		private CheckBox degFcheckBox;

		private OPCServer m_DeviceOPCServer;

		private PlotToolBarStandard plotToolBarStandard1;

		private PlotToolBarButton plotToolBarButton1;

		private PlotToolBarButton plotToolBarButton2;

		private PlotToolBarButton plotToolBarButton3;

		private PlotToolBarButton plotToolBarButton4;

		private PlotToolBarButton plotToolBarButton5;

		private PlotToolBarButton plotToolBarButton6;

		private PlotToolBarButton plotToolBarButton7;

		private PlotToolBarButton plotToolBarButton8;

		private PlotToolBarButton plotToolBarButton9;

		private PlotToolBarButton plotToolBarButton10;

		private PlotToolBarButton plotToolBarButton11;

		private PlotToolBarButton plotToolBarButton12;

		private PlotToolBarButton plotToolBarButton13;

		private PlotToolBarButton plotToolBarButton14;

		private PlotToolBarButton plotToolBarButton15;

		private PlotToolBarButton plotToolBarButton16;

		private PlotToolBarButton plotToolBarButton17;

		private PlotToolBarButton plotToolBarButton18;

		private PlotToolBarButton plotToolBarButton19;

		private PlotToolBarButton plotToolBarButton20;

		private PlotToolBarButton plotToolBarButton21;

		private ImageList imageList3;

		private ListBox channelsScalelistBox;

		private ListBox channelstracelistBox;

		private ListBox channelsgridlinelistBox;

		public ComboBox reportIntervalcomboBox;

		public ComboBox MKTChannelscomboBox;

		public Button mktbtn;

		public TextBox mkttextBox;

		private Panel mktpanel;

		private MenuItem dailyreportmenuItem;

		private MenuItem allpointscursormenuItem;

		private Label multicursortextdisplaylabel;

		public CheckBox tracevisiblecheckBox;

		private Label yaxislabel;

		private Label gridlabel;

		private ListBox cursorvalslistBox;

		private Label cursorlabel;

		private Button cursorpeakbtn;

		private Button cursorperiodbtn;

		private MenuItem datatextmenuItem;

		/// <summary>
		/// Allocates 511 elements for each form, each holding its type's default value, so valid
		/// indexes run from 0 through 510.
		/// </summary>
		public PointH[] PointHistory = new PointH[511];

		/// <summary>
		/// Starts false. This field, ShiftKeyDown and s_PreviousCursorInDualMode below are plain
		/// public flags that any code can change.
		/// </summary>
		public bool inCONFIG;

		private TextBox MemoTextBox;

		private int PlotMouseDown_x;

		private int PlotMouseDown_y;

		/// <summary>
		/// Like GridMouseDownTime, it starts at DateTime.MinValue until a time is stored.
		/// </summary>
		private DateTime m_MemoGridMouseDownTime;

		public bool ShiftKeyDown;

		public bool s_PreviousCursorInDualMode = false;

		/// <summary>
		/// XMininum and XMaximum both start at 0, so any span computed from them is zero until they
		/// are set.
		/// </summary>
		public long XMininum;

		public long XMaximum;

		public static MaxMinchannelStruct m_MaxMinChannelS;

		public static ArrayList m_TraceTimeFrame;

		public static LanguageStruct m_LanguageS;

		/// <summary>
		/// Starts at 0. Being a long, it can hold values beyond the int range.
		/// </summary>
		private long m_FilePosition = 0L;

		private int m_MaximumMemoryLoad;

		/// <summary>
		/// Static, so setting it in one form changes it for every form.
		/// </summary>
		public static bool m_MasterEnable = false;

		public bool m_Loggedin = false;

		/// <summary>
		/// Created once at type initialisation, empty, and shared by every form.
		/// </summary>
		public static ArrayList PasswordList = new ArrayList();

		public static S_Password m_AdminUser;

		/// <summary>
		/// Defaults to 0, which is itself a valid list index. This value alone therefore cannot
		/// show that no entry has been chosen.
		/// </summary>
		public static int m_userIndex;

		public int ArrayIndex;

		/// <summary>
		/// Null until an array is assigned, while ArrayIndex above defaults to 0.
		/// </summary>
		public byte[] DataArray;

		public ActivityHook m_activeHook;

		/// <summary>
		/// A System.Timers.Timer, unlike the WinForms timers in this class. Unless its
		/// SynchronizingObject is set, Elapsed runs on a thread-pool thread, from which controls
		/// must be reached through Invoke or BeginInvoke. It is static and starts null.
		/// </summary>
		public static System.Timers.Timer AutoLogoutTimer;

		/// <summary>
		/// Created with each form, before its constructor body runs, because instance field
		/// initialisers execute first.
		/// </summary>
		public FTPClient m_FTPClient = new FTPClient();

		public ArrayList m_FTPFileList = new ArrayList();

		public bool m_FTPKeepAlive = false;

		/// <summary>
		/// Static reference to one form's TextBox. As with every control, it must be updated on the
		/// thread that created it.
		/// </summary>
		public static TextBox m_FTPManagerActivityTextBox;

		/// <summary>
		/// This list and the next are static, created once for the type and empty at start. Items
		/// added through one form stay visible to all forms until removed.
		/// </summary>
		public static ArrayList m_ParentFolderDeletingFTPFiles = new ArrayList();

		public static ArrayList m_SubFolderDeletingFTPFiles = new ArrayList();

		/// <summary>
		/// Static and null until an array is assigned. Its length comes from whatever code creates
		/// it.
		/// </summary>
		public static RecordInfoCtl[] m_RecordDataCharts = null;

		public static NavigatorStructClass.S_erver[] m_RecordOpcServers;

		public static NavigatorStructClass.S_erver m_TempOPCServer;

		/// <summary>
		/// This label and the progress bar below are static references to controls. They serve
		/// whichever form stored them last, and they must be updated on the UI thread that owns
		/// them.
		/// </summary>
		public static Label m_statuslable;

		public static ProgressBar m_statusprogressbar;

		/// <summary>
		/// This form reference and the conditional one below both start null and must be created
		/// before their members are used.
		/// </summary>
		public ChanCalcForm m_ChanCalForm;

		public ConditionalChanCalcForm m_ConditionalChanCalForm;

		private ArrayList m_DeviceLogInfoList;

		/// <summary>
		/// Kept as a field so one reader can be consumed across successive calls, keeping its
		/// position between them. It stays open until closed or disposed.
		/// </summary>
		private StreamReader printReader;

		private int m_PrintConfigPageCount;

		/// <summary>
		/// Created empty with each form.
		/// </summary>
		public ArrayList m_LogActivities = new ArrayList();

		public static S_PrintSignature m_PrintSignature;

		/// <summary>
		/// Null until an array is assigned.
		/// </summary>
		public DeviceLogin_S[] m_DeviceLogin;

		public bool m_LocalIsFile;

		public TreeNode m_DeviceNode;

		public TreeNode m_LocalNode;

		/// <summary>
		/// A Color field defaults to Color.Empty until a colour is assigned; that value has IsEmpty
		/// set to true.
		/// </summary>
		public Color m_DefColor;

		public Color m_HightLightColor;

		public TreeNode m_SeletedNode;

		public bool m_SourceIsFile;

		public static string[] m_ModbusItems;

		public static NavigatorStructClass.S_ModbusServre[] m_ModbusDeviceMgrServer;

		/// <summary>
		/// Static WinForms timer. Its Tick is delivered through the message loop of the thread that
		/// started it.
		/// </summary>
		public static System.Windows.Forms.Timer ModeBusRecordTimer;

		public File_S m_SelectedFiles;

		/// <summary>
		/// These three ints start at 0, which is also the index of the first item in a ComboBox
		/// list.
		/// </summary>
		private int m_BTUFlowPreIndex;

		private int m_BTUSupplyPreIndex;

		private int m_BTUReturnPreIndex;

		private MainMenu mainMenu1;

		private MenuItem fileItem;

		private MenuItem menuOpen;

		private MenuItem menuExit;

		private MenuItem viewItem;

		private MenuItem menuSetup;

		private MenuItem helpItem;

		private MenuItem menuAbout;

		private Panel panel1;

		private Button searchButton;

		private Button button1;

		private Button openButton;

		private Button newButton;

		public Button OnLineButton;

		private Panel dataTablePanel;

		private Panel panel3;

		private Label includeLabel;

		private Label reportLabel;

		private GroupBox timeGroup;

		private CheckBox fillDateCheckbox;

		private GroupBox fillTimeGroup;

		private DateTimePicker endDateTimePicker;

		private Label toLabel;

		private DateTimePicker fromDateTimePicker;

		private Label fromLabel;

		private CheckBox fillTimeCheckbox;

		private Panel panel2;

		private Button goButton;

		private Button button3;

		private Button toEndButton;

		private Button toBeginningButton;

		private CheckBox useRecorder;

		private Button zoomWindowButton;

		private Button zoomOutButton;

		private Button zoomInButton;

		private Button penButton;

		private Button selectButton;

		private Button dataCursorButton;

		private Button readButton;

		private Button startButton;

		private Button stopButton;

		private Button pauseButton;

		private DataGrid dataGrid;

		public Plot dataChartPlot;

		private CheckedListBox columnCheckedListBox;

		private Button zoomAllButton;

		public ContextMenu plotMenu;

		private ToolTip toolTip1;

		private ContextMenu channelSetupContextMenu;

		private MenuItem chanSetupMenu;

		private ContextMenu dummyContextMenu;

		private GroupBox groupBox1;

		public MenuItem plotSetupMenu;

		private EditEx fileNameEditBox;

		private EditEx chanEditbox;

		private EditEx unittagbox;

		public EditEx editEx9;

		private EditEx editEx8;

		private EditEx editEx7;

		private EditEx editEx6;

		private TreeView serverTV;

		private ContextMenu serverContextMenu;

		private Label deviceListLabel;

		private Label itemListLabel;

		private TreeView itemTV;

		private Button addItemBtn;

		private ContextMenu itemContextMenu;

		private ComboBox filesComboBox;

		private Button saveDeviceFileBtn;

		private Button runBtn;

		private Panel tablebottomPanel;

		private Panel tableTopPanel;

		private VScrollBar tableVScrollBar;

		public CheckBox mutecheckbox;

		private Button deletefileBtn;

		private Panel designpageBottomPanel;

		private Panel designpageToolboxpanel;

		private Panel designpageTopPanel;

		private HScrollBar designpageHScrollBar;

		private Label projectlabel;

		private ComboBox projectscomboBox;

		private Button button4;

		private Button saveProjectBtn;

		private Button deleteProjectBtn;

		private System.Windows.Forms.Timer widgetUpdateTimer;

		private ImageList imageList1;

		private ControlLibrary.ImageComboBox widgetsComboBox;

		public Timer trendUpdateTimer;

		public MenuItem cusorSelectmenu;

		public MenuItem chan1cursormenu;

		public MenuItem chan2cursormenu;

		public MenuItem chan3cursormenu;

		public MenuItem chan4cursormenu;

		public MenuItem chan5cursormenu;

		public MenuItem chan6cursormenu;

		public MenuItem chan7cursormenu;

		public MenuItem chan8cursormenu;

		public MenuItem chan9cursormenu;

		public MenuItem chan10cursormenu;

		public MenuItem chan11cursormenu;

		public MenuItem chan12cursormenu;

		/// <summary>
		/// Null until a container is created and assigned to it.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Initialised to default(S_MKT): zeroed fields if S_MKT is a struct, null if it is a
		/// class.
		/// </summary>
		public static S_MKT m_MKTSamples = default(S_MKT);

		/// <summary>
		/// The ArrayList(ICollection) constructor copies the source array, so each of these
		/// eighteen lists starts with Count 1441 and every element null. Slots 0 through 1440 can
		/// be set through the indexer at once, whereas Add appends after them at index 1441.
		/// Reading a slot before it is set yields null.
		/// </summary>
		public ArrayList m_Chan1DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan2DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan3DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan4DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan5DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan6DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan7DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan8DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan9DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan10DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan11DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan12DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan13DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan14DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan15DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan16DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan17DailyReport = new ArrayList(new LogEntryClass[1441]);

		public ArrayList m_Chan18DailyReport = new ArrayList(new LogEntryClass[1441]);

		/// <summary>
		/// Null until an array of annotations is assigned.
		/// </summary>
		public S_GraphAnnotation[] m_GraphAnnotations = null;

		/// <summary>
		/// Binds to the kernel32 function of the same name. The struct is passed by reference, so
		/// the native call writes straight into the caller's variable. MemoryStruct must match the
		/// native layout field for field for the values to land in the right members.
		/// </summary>
		[DllImport("Kernel32.dll")]
		public static extern void GlobalMemoryStatus(ref MemoryStruct Ms);

		/// <summary>
		/// CharSet.Auto selects the Unicode entry point on NT-based Windows. A false return means
		/// the call failed, and SetLastError lets Marshal.GetLastWin32Error fetch the cause. The
		/// three out values are byte counts. The first can be lower than the third when disk quotas
		/// limit the calling user. lpDirectoryName may name any directory on the volume.
		/// </summary>
		[DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern bool GetDiskFreeSpaceEx(string lpDirectoryName, out ulong lpFreeBytesAvailable, out ulong lpTotalNumberOfBytes, out ulong lpTotalNumberOfFreeBytes);
	}
}
