/*
 * Holds the state of the main window: timing constants, every designer-created control, and the
 * helper objects, property bags and list sorters used across the rest of the partial class. Field
 * initializers run first and create the single helper objects and bags; then the constructor
 * builds the controls, attaches one sorter to each list view, stores the caller's path and fills
 * the two-slot bag arrays. Those steps must stay in that order, because the sorters can only be
 * attached once the list views exist. Dispose releases the tray icon and the designer container
 * before handing off to the base form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using BeyondTVLibrary;
using CG.FontCombo;
using Melmetec.Classes;
using LaMarvin.Windows.Forms;
using NishBox;

namespace BTV_Externinator
{
	// Externinator
	public partial class Externinator : Form
	{
		#region Miscellaneous
		#region Constants
		private const string version = "version 0.75 (beta - 2)";
		
		private const string myLink = "homepage.example";
		private const string myDonation = "homepage.example/Donation.html";

		/// <summary>
		/// The values are in .NET ticks of 100 ns each, so 60 s × 1,000 ms × inmSec (10,000) gives
		/// 600,000,000. Dividing a tick count by inmSec gives milliseconds: oneMin / inmSec =
		/// 60,000. Because they are ulong, sums of them stay unsigned and can be added to other
		/// ulong tick values like offSet without casts.
		/// </summary>
		private const ulong oneMin = 600000000;	// one minute, in ticks
		private const ulong inmSec = 10000;		// ticks per millisecond
		#endregion
		#region Controls
		private BTVLicenseManager licenseManager;
		private CGFontCombo m_fontListCombo;
		private CGFontCombo m_fontCombo;
		private ColorPicker Background;
		private ColorPicker colorFontList;
		private ColorPicker colorFont;
		private ColorPicker listBackground;
		private MultiLineListBox lbRecent;
		private MultiLineListBox lbUpcoming;
		private NotifyIcon myNotifyIcon;
		/// <summary>
		/// The designer's container, created by InitializeComponent when a component needs one.
		/// Dispose checks it for null before disposing it, so code must not assume it is always
		/// set.
		/// </summary>
		private IContainer components;
		private ColumnHeader colUpChannel;
		private ColumnHeader colUpDate;
		private ColumnHeader colUpEp;
		private ColumnHeader colUpTV;
		private ListView UpcomingListView;
		private TabPage tabUpcoming;
		private TabPage tabRecent;
		private ListView RecentListView;
		private ColumnHeader colRecentDate;
		private ColumnHeader colRecentTV;
		private ColumnHeader colRecentEp;
		private ColumnHeader colRecentChannel;
		/// <summary>
		/// Each System.Timers.Timer here raises Elapsed on a thread-pool thread unless its
		/// SynchronizingObject is set. A handler that touches controls must take that into account.
		/// </summary>
		private System.Timers.Timer myTimer;
		private TabPage tabConfiguration;
		private TabPage tabParameters;
		private TabPage tabAppearance;
		private NumericUpDown numUpDownList;
		private NumericUpDown numUpDownFont;
		private Label lblListFont;
		private Label lblConfFont;
		private Label lblFontColors;
		private Label lblListFontColor;
		private Label lblConfFontColor;
		private Label lblBackgroundColors;
		private Label lblListColor;
		private Label lblConfColor;
		private TextBox confRefresh;
		private Label lblRefresh;
		private Button btnSaveSettings;
		private Button btnCancel;
		private Button btnApply;
		private Button btnLoadDefaults;
		private TextBox confLanguage;
		private TextBox confPassword;
		private TextBox confPort;
		private TextBox confServer;
		private Label lblLang;
		private Label lblPw;
		private Label lblPort;
		private Label lblServer;
		private TabPage tabAbout;
		private Label lblVersion;
		private LinkLabel linkWeb;
		private Label lblWeb;
		private Label lblEmail;
		private Label lblEmailText;
		private Button btnUpdate;
		private ContextMenu m_menu;
		private MenuItem miShow;
		private MenuItem miHide;
		private MenuItem miExit;
		private Label lblForum;
		private Label lblMelmetec;
		private TabControl tabControlMain;
		private TabControl tabControlConfig;
		private CheckBox cbLogFile;
		private TabControl tabControlExpert;
		private TabPage tabAutoGuide;
		private Label lblGuide;
		private CheckBox cbAutoGuide;
		private Label lblLastGuide;
		private Label lblLastGuideDate;
		private Label lblLastDayData;
		private Label lblLastDay;
		private Label lblNextGuideDate;
		private Label lblNextGuide;
		private Button btnUpdateGuide;
		private ProgressBar pbUpdate;
		private System.Timers.Timer guideTimer;
		private CheckBox cbPartialGuide;
		private TextBox tbLaunchDelay;
		private Label lblLaunchDelay;
		private CheckBox cbLaunchMin;
		private System.Timers.Timer launchDelayed;
		private ComboBox cbDailyUpdate;
		private CheckBox cboxDailyUpdate;
		private Label lblProgress;
		private CheckBox cbReboot;
		private Label lblServerVer;
		private Label lblBTVVersion;
		private CheckBox cbAutoLaunch;
		private Label lblDonations;
		private LinkLabel linkDonations;
		private System.Timers.Timer keepAliveTimer;
		private ContextMenu cmEpiRem;
		private MenuItem miEpiRemNothing;
		private ComboBox cbTuners;
		private TabPage tabAutoTuner;
		private ColumnHeader colTunerFriendly;
		private ColumnHeader colTunerName;
		private Button btnAddTuner;
		private ListView TunerListView;
		private Label lblMarkTuner;
		private ComboBox cbMarkedTuner;
		private ColumnHeader colTunerNumber;
		private Label lblExtPath;
		private Label lblPara1;
		private TextBox tbExec;
		private TextBox tbPara1;
		private TextBox tbPara2;
		private TextBox tbClosing;
		private CheckBox cbAutoEx;
		private Label lblPara2;
		private System.Timers.Timer launchExecutable;
		private System.Timers.Timer closingExecutable;
		private ColumnHeader colUpDuration;
		private ColumnHeader colRecentDuration;
		private CheckBox cbClosing;
		private TabPage tabTunner;
		private ComboBox cbTunerList;
		private TextBox tbTunerFriendly;
		private TextBox tbTunerName;
		private Label lblTunerFriendly;
		private Label lblTunerName;
		private TextBox tbAudio;
		private Label lblAudio;
		private TextBox tbRemote;
		private Label lblRemote;
		private TextBox tbTuningFile;
		private Label lblTuningFile;
		private Label lblChannelLineup;
		private CheckBox cbDivX;
		private CheckBox cbMPEG2;
		private CheckBox cbTS;
		private CheckBox cbWMV;
		private CheckBox cbUSB;
		private CheckBox cbUseEnter;
		private Label lblWait;
		private ComboBox cboxRepRate;
		private Label lblRate;
		private TextBox tbWait;
		private CheckBox cbEditTuner;
		private Button btnSaveTuner;
		private Button btnSaveAsNew;
		private CheckBox cbTunerChannel;
		private TextBox tbTunerChannel;
		private CheckBox cbShowEpisodeNumber;
		private Button btnTunerClone;
		private TextBox tbChannelChange;
		private Label lblChannelChange;
		private TabPage tabGeneral;
		private Label lblRecentRec;
		private TextBox tbRecentRec;
		private TextBox tbWebTimeout;
		private Label lblWebTimeout;
		private TextBox tbPadding;
		private Label lblPadding;
		private CheckBox cbEditProp;
		private Button btnSaveProp;
		private CheckBox cbAddInfo;
		private CheckBox cbDelOrig;
		private ComboBox cbDelay;
		private CheckBox cbBlock;
		private CheckBox cbTemplate;
		private ComboBox cboxTemplate;
		private CheckBox cbDelayRec;
		private Label lblWebAdmin;
		private ComboBox cboxWebAdmin;
		private ComboBox cboxChannelLineup;
		private Label lblTunerSelection;
		private CheckBox cbSmartSkip;
		private CheckBox cbOffPeak;
		private CheckBox cbShowSqueeze;
		private TabPage tabSignal;
		private Label lblSignal;
		private Label lblSignalTuner;
		private ComboBox cboxSignalTuner;
		private Label lblSignalChannel;
		private ComboBox cboxSignalChannel;
		private Label lblSignalUpdate;
		private ComboBox cboxSignalUpdate;
		private Label lblSignalValue;
		private CheckBox cbSignalActivate;
		private System.Timers.Timer signalTimer;
		private ProgressBar pbSignalStrength;
		private Label lblSignalLineup;
		private Label lblSignalRecording;
		private Label lblSignalLiveTV;
		private Label lblSignalNumberOfSessions;
		private TextBox tbSignalNumberOfSessions;
		private Button btnSignalRecordNow;
		private Button btnSignalUpdate;
		private ComboBox cboxSignalLineup;
		private ComboBox cboxSignalExtRec;
		private Label lblSignalExtRec;
		private MultiLineListBox lbTuner;
		private TabControl tabControlTableOfChannels;
		private CheckBox cbAutoHD;
		private MenuItem miEpiAddToRecent;
		private MenuItem miEpiRemSelection;
		private MenuItem miEpiRemDeselect;
		private MenuItem miEpiRemSelect;
		private MenuItem miEpiRemReverse;
		private ColumnHeader colUpTuner;
		private CheckBox cbTunerName;
		private Label lblQAMDatabase;
		private TextBox tbQAMFile;
		private TabPage tabAutoQAM;
		private ListView QAMListView;
		private ComboBox cbQAMTuner;
		private Label lblQAMTuner;
		private Button btnAddQAM;
		private CheckBox cbAutoExQAM;
		private ColumnHeader colQAMNumber;
		private ColumnHeader colQAMFriendly;
		private ColumnHeader colQAMName;
		private TabPage tabAutoDVB;
		private CheckBox cbAutoExDVB;
		private Button btnAddDVB;
		private Label lblDVBTuner;
		private ComboBox cbDVBTuner;
		private ListView DVBListView;
		private ColumnHeader colDVBNumber;
		private ColumnHeader colDVBFriendly;
		private ColumnHeader colDVBName;
		private TextBox tbDVBScript;
		private Label lblDVBScript;
		private System.Timers.Timer launchExecutableDVB;
		private System.Timers.Timer launchExecutableQAM;
		private ListView QAMDatabaseListView;
		private ColumnHeader colQAMDBDate;
		private ColumnHeader colQAMDBChannel;
		private ColumnHeader colQAMDBTV;
		private ColumnHeader colQAMDBDuration;
		private ColumnHeader colQAMDBEp;
		private TabPage tabExternal;
		private TabPage tabHDHomeRun;
		private TabControl tabControlExternal;
		private Button btnAddHDHR;
		private Label lblHDHR;
		private TextBox tbExecHDHR;
		private Label lblExecHDHR;
		private RadioButton rbHDHRTuner0;
		private RadioButton rbHDHRTuner1;
		private CheckBox cbAutoExHDHR;
		private ColumnHeader colHDHRNumber;
		private ColumnHeader colHDHRFriendly;
		private ColumnHeader colHDHRName;
		private ComboBox cbHDHRTuner;
		private ListView HDHRListView;
		private ColumnHeader colHDHRSource;
		private GroupBox gbHDHRPort;
		private GroupBox gbHDHRType;
		private RadioButton rbHDHRQAM;
		private RadioButton rbHDHROTA;
		private ColumnHeader colHDHRType;
		private TabPage tabExtChannel;
		private ListView ExtChannelListView;
		private ColumnHeader colExtChannel;
		private ColumnHeader colExtChannelStation;
		private ColumnHeader colExtChannelVideo;
		private ColumnHeader colExtChannelAudio;
		private Label lblSelectedChannel;
		private ComboBox cbSelectedChannel;
		private Button btnAddSelected;
		private TextBox tbChannelCh;
		private Label lblChannelCh;
		private TextBox tbChannelStation;
		private Label lblChannelStation;
		private TextBox tbChannelPID;
		private Label lblChannelPID;
		private TextBox tbChannelVideo;
		private Label lblChannelVideo;
		private TextBox tbChannelAudio;
		private Label lblChannelAudio;
		private TextBox tbChannelUniqueID;
		private Label lblChannelID;
		private ColumnHeader colExtChannelPMT;
		private TextBox tbHDHRDevice;
		private ColumnHeader colExtChannelRF;
		private TextBox tbChannelRf;
		private Label lblChannelRf;
		private RadioButton rbHDHRQ64;
		private Label lblHDHRDeviceID;
		private Label lblInstructions;
		private LinkLabel linkInstructions;
		private ContextMenu cmExtChannel;
		private MenuItem miExtChannelDelete;
		private ColumnHeader colQAMOverTimeFlag;
		private ColumnHeader colQAMRecord;
		private ColumnHeader colQAMAlarm;
		private ColumnHeader colQAMECLink;
		private CheckBox cbDebug;
		private Label lblVLCPort;
		private TextBox tbVLCPort;
		private System.Timers.Timer closingExecutableHDHR0;
		private System.Timers.Timer launchExecutableHDHR0;
		private System.Timers.Timer closingExecutableHDHR1;
		private System.Timers.Timer launchExecutableHDHR1;
		private TabPage tabDVICOChannel;
		private Label lblDVICOChannel;
		private ComboBox cbDVICOChannel;
		private ListView DVICOChannelListView;
		private Label lblDVICOID;
		private TextBox tbDVICOUniqueChannelID;
		private TextBox tbDVICOStation;
		private Label lblDVICOStation;
		private TextBox tbDVICOCh;
		private Label lblDVICOCh;
		private TextBox tbDVICORF;
		private Label lblDVICORF;
		private Button btnAddDVICO;
		private ColumnHeader colDVICOCh;
		private ColumnHeader colDVICOStation;
		private ColumnHeader colDVICORF;
		private ColumnHeader colDVICOProgram;
		private Label lblDVICOProgram;
		private TextBox tbDVICOProgram;
		private System.Timers.Timer postProcHDHR0;
		private System.Timers.Timer postProcHDHR1;
		private System.Timers.Timer nextHDHR0;
		private System.Timers.Timer nextHDHR1;
		private CheckBox cbHDHRHrc;
		private TabPage tabChTable;
		private TabPage tabHDHRChannel;
		private TabPage tabServer;
		private ListView HDHRChannelListView;
		private ColumnHeader colHDHRPrCh;
		private ColumnHeader colHDHRPrStation;
		private ColumnHeader colHDHRPrRF;
		private ColumnHeader colHDHRPrProgram;
		private TextBox tbHDHRPrRF;
		private Label lblHDHRPrRF;
		private Label lblHDHRPrID;
		private TextBox tbHDHRPrID;
		private TextBox tbHDHRProgram;
		private Label lblHDHRProgram;
		private TextBox tbHDHRPrStation;
		private Label lblHDHRPrStation;
		private TextBox tbHDHRPrChannel;
		private Label lblHDHRPrChannel;
		private Button btnHDHRPrAdd;
		private Label lblHDHRPrSelected;
		private ComboBox cboxHDHRPrSelected;
		private Label lblHDHRPrScane;
		private ComboBox cboxHDHRPrScan;
		private Button btnHDHRPrLoad;
		private TextBox tbHDHRPrScan;
		private TabPage tabRecordings;
		private TabControl tabControlRecordings;
		private TabPage tabConflict;
		private ListView ConflictsListView;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private MultiLineListBox lbConflict;
		private System.Timers.Timer closingExecutableQAM;
		private System.Timers.Timer postProcQAM;
		private CheckBox cbDVICODual;
		private System.Timers.Timer nextQAM;
		private System.Timers.Timer nextExec;
		private MenuItem miEpiRemDump;
		private CheckBox cbAutoLocal;
		private TextBox tbLocalServer;
		private TextBox tbExecHDHR1;
		private Label lblExecHDHR1;
		private CheckBox cbInProgress;
		private CheckBox cbTunerRea;
		private TabPage tabControls;
		private CheckBox cbHideFile;
		private CheckBox cbCustomPostProc;
		private TextBox tbCustomPostProc;
		private System.Timers.Timer postProcFirewire;
		private CheckBox cbAllowShowSqueeze;
		private CheckBox cbAllowSmartSkip;
		private TabPage tabLog;
		private MultiLineListBox lbLog;
		private MenuItem miRefresh;
		private ColumnHeader colHDHRDeviceID;
		private ContextMenu cmTuner;
		private MenuItem miDelTuner;
		private System.Timers.Timer unHideFirewireTimer;
		private System.Timers.Timer unHideHDHR0Timer;
		private System.Timers.Timer unHideHDHR1Timer;
		private System.Timers.Timer unHideQAMTimer;
		private System.Timers.Timer launchExterninator;
		#endregion
		#region Variables
		/// <summary>
		/// Unlike the constants this is a mutable field. 300,000,000 ticks is half of oneMin, i.e.
		/// 30 seconds, or 30,000 ms after dividing by inmSec.
		/// </summary>
		ulong offSet = 300000000;	// initial delay, only initialization, before update of available recordings and tuning

		// classes
		ClassParameters objPara = new ClassParameters();

		/// <summary>
		/// Field initializers run before the constructor body, so these objects exist before
		/// InitializeComponent is called. Each ClassTuner instance gets its own label string, which
		/// keeps the four instances apart.
		/// </summary>
		private ClassState objState = new ClassState();
		private ClassText objText = new ClassText();
		private ClassTuner tunerDVB = new ClassTuner("DVB");
		private ClassTuner tunerFirewire = new ClassTuner("Firewire");
		private ClassTuner tunerHDHR = new ClassTuner("HDHR");
		private ClassTuner tunerQAM = new ClassTuner("QAM");

		// array -> mandatory cause HDHomeRun is a var
		private Process[] HDHomeRun = new Process[2];

		/// <summary>
		/// new PropertyBagHelper[2] only allocates two null slots. The constructor fills every slot
		/// of these three arrays. Index 0 and 1 line up with the paired HDHR0/HDHR1 timers, the two
		/// tuner radio buttons, and the two-slot HDHomeRun process array, whose slots are not
		/// filled here.
		/// </summary>
		private PropertyBagHelper[] 
			activeHDHRBag = new PropertyBagHelper[2],
			autoExecHDHRBag = new PropertyBagHelper[2],
			postProcHDHR = new PropertyBagHelper[2];

		/// <summary>
		/// Single bags, unlike the arrays above, are fully created by their initializers and need
		/// no constructor step.
		/// </summary>
		private PropertyBagHelper 
			activeRecBag = new PropertyBagHelper(),
			activeQAMBag = new PropertyBagHelper(),
			autoExecBag = new PropertyBagHelper(),
			autoExecDVBBag = new PropertyBagHelper(),
			autoExecQAMBag = new PropertyBagHelper(),
			currentChannelBag = new PropertyBagHelper(),
			currentChannelPrBag = new PropertyBagHelper(),
			currentDVICOBag = new PropertyBagHelper(),
			currentSessionBag = new PropertyBagHelper(),
			postProcBag = new PropertyBagHelper(),
			postProcQAMBag = new PropertyBagHelper(),
			tempBag = new PropertyBagHelper();

		/// <summary>
		/// Each list view gets its own sorter instance, so any column or order state held by one
		/// sorter is never shared with another view.
		/// </summary>
		private ListViewColumnSorter 
			DVICOColumnSorter = new ListViewColumnSorter(),
			QAMColumnSorter = new ListViewColumnSorter(),
			recentColumnSorter = new ListViewColumnSorter(),
			selectedColumnSorter = new ListViewColumnSorter(),
			selectedPrColumnSorter = new ListViewColumnSorter(),
			upcomingColumnSorter = new ListViewColumnSorter();

		// strings
		private string unHideFirewire = "", unHideHDHR0 = "", unHideHDHR1 = "", unHideQAM = "";
		
		// guid
		private Guid newSessionGuid = new Guid();

		// bags
		private SuperBag ChannelsBag = new SuperBag("Channels");
		/// <summary>
		/// Each SuperBag is built with its own name string, one per bag, so no two bags here share
		/// a name.
		/// </summary>
		private SuperBag ChannelScanBag = new SuperBag("ChannelScan");
		private SuperBag ConflictBag = new SuperBag("Conflict");
		private SuperBag DVICOChannelsBag = new SuperBag("DVICOChannels");
		private SuperBag HDHRChannelsBag = new SuperBag("HDHRChannels");
		private SuperBag LineupBag = new SuperBag("Lineup");
		private SuperBag QAMBag = new SuperBag("QAM");
		private SuperBag RecentBag = new SuperBag("Recent");
		private SuperBag TunerBag = new SuperBag("Tuner");
		private SuperBag UpcomingBag = new SuperBag("Upcoming");
		/// <summary>
		/// A one-element array whose only slot starts out null. Code reading LineupsBag[0] depends
		/// on it having been assigned first.
		/// </summary>
		private SuperBag[] LineupsBag = new SuperBag[1];
		#endregion
		#endregion
		
		#region Lifecycle
		// main appplication interface builder
		public Externinator(string path)
		{
			// Creates every control declared above. All later lines in the constructor rely on
			// this, because the list views are still null before this call and assigning their
			// sorters first would throw NullReferenceException.
			InitializeComponent();
			
			// Setting ListViewItemSorter makes each ListView sort with that comparer from now on.
			// Six views are paired with the six sorter fields, one each.
			DVICOChannelListView.ListViewItemSorter = DVICOColumnSorter;
			ExtChannelListView.ListViewItemSorter = selectedColumnSorter;
			HDHRChannelListView.ListViewItemSorter = selectedPrColumnSorter;
			QAMDatabaseListView.ListViewItemSorter = QAMColumnSorter;
			RecentListView.ListViewItemSorter = recentColumnSorter;
			UpcomingListView.ListViewItemSorter = upcomingColumnSorter;
			
			// objPara was already created by its field initializer, so it is non-null here. The
			// path passed to the constructor is stored without any check, and a null argument is
			// kept as it is.
			objPara.Path = path;
			
			// These six assignments replace the null slots left by the array initializers. Without
			// them, the first member access on autoExecHDHRBag, activeHDHRBag or postProcHDHR at
			// index 0 or 1 would throw NullReferenceException.
			autoExecHDHRBag[0] = new PropertyBagHelper();
			autoExecHDHRBag[1] = new PropertyBagHelper();
			activeHDHRBag[0] = new PropertyBagHelper();
			activeHDHRBag[1] = new PropertyBagHelper();
			postProcHDHR[0] = new PropertyBagHelper();
			postProcHDHR[1] = new PropertyBagHelper();
		}

		/// <summary>
		/// This is the standard Form dispose pattern. The disposing flag is true when called
		/// through Dispose() and false from the finalizer path, and managed objects are only
		/// released when it is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed members are touched only when disposing is true, because on the finalizer
			// path those objects may already have been finalized.
			if (disposing)
			{
				// Disposing the NotifyIcon removes its icon from the notification area. It is
				// disposed directly rather than being left to the container.
				myNotifyIcon.Dispose();
				
				// The null check covers the case where InitializeComponent never created a
				// container.
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, whatever the value of disposing, so the base Form can release its own
			// window resources.
			base.Dispose(disposing);
		}
		#endregion
	}
}
