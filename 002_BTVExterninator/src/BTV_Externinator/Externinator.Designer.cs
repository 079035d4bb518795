/*
 * Creates the window's tabs, controls and timers, suspends their layout, then continues setup
 * through four further methods in order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;

namespace BTV_Externinator
{
	public partial class Externinator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Labels bind ForeColor and Font to lblFontColors, and pages bind to tabConfiguration, so
		/// restyling those restyles them all.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabConfiguration = new System.Windows.Forms.TabPage();
			this.tabControlConfig = new System.Windows.Forms.TabControl();
			this.tabAbout = new System.Windows.Forms.TabPage();
			this.linkInstructions = new System.Windows.Forms.LinkLabel();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.lblFontColors = new System.Windows.Forms.Label();
			this.lblDonations = new System.Windows.Forms.Label();
			this.linkDonations = new System.Windows.Forms.LinkLabel();
			this.lblMelmetec = new System.Windows.Forms.Label();
			this.lblForum = new System.Windows.Forms.Label();
			this.lblEmailText = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblWeb = new System.Windows.Forms.Label();
			this.linkWeb = new System.Windows.Forms.LinkLabel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.tabControls = new System.Windows.Forms.TabPage();
			this.cbAllowShowSqueeze = new System.Windows.Forms.CheckBox();
			this.cbAllowSmartSkip = new System.Windows.Forms.CheckBox();
			this.cbInProgress = new System.Windows.Forms.CheckBox();
			this.cbAutoEx = new System.Windows.Forms.CheckBox();
			this.cbAutoExHDHR = new System.Windows.Forms.CheckBox();
			this.cbAutoExQAM = new System.Windows.Forms.CheckBox();
			this.cbAutoExDVB = new System.Windows.Forms.CheckBox();
			this.cbDebug = new System.Windows.Forms.CheckBox();
			this.cbAddInfo = new System.Windows.Forms.CheckBox();
			this.cbHideFile = new System.Windows.Forms.CheckBox();
			this.cbCustomPostProc = new System.Windows.Forms.CheckBox();
			this.tbCustomPostProc = new System.Windows.Forms.TextBox();
			this.cbAutoLocal = new System.Windows.Forms.CheckBox();
			this.lblVLCPort = new System.Windows.Forms.Label();
			this.tbVLCPort = new System.Windows.Forms.TextBox();
			this.tbLocalServer = new System.Windows.Forms.TextBox();
			this.tabParameters = new System.Windows.Forms.TabPage();
			this.cbAutoLaunch = new System.Windows.Forms.CheckBox();
			this.cbLaunchMin = new System.Windows.Forms.CheckBox();
			this.tbLaunchDelay = new System.Windows.Forms.TextBox();
			this.lblLaunchDelay = new System.Windows.Forms.Label();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.confRefresh = new System.Windows.Forms.TextBox();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.btnSaveSettings = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnLoadDefaults = new System.Windows.Forms.Button();
			this.confLanguage = new System.Windows.Forms.TextBox();
			this.confPassword = new System.Windows.Forms.TextBox();
			this.confPort = new System.Windows.Forms.TextBox();
			this.confServer = new System.Windows.Forms.TextBox();
			this.lblLang = new System.Windows.Forms.Label();
			this.lblPw = new System.Windows.Forms.Label();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.cbLogFile = new System.Windows.Forms.CheckBox();
			this.cbTunerName = new System.Windows.Forms.CheckBox();
			this.cbShowEpisodeNumber = new System.Windows.Forms.CheckBox();
			this.tabAppearance = new System.Windows.Forms.TabPage();
			this.numUpDownList = new System.Windows.Forms.NumericUpDown();
			this.numUpDownFont = new System.Windows.Forms.NumericUpDown();
			this.lblListFont = new System.Windows.Forms.Label();
			this.lblConfFont = new System.Windows.Forms.Label();
			this.lblListFontColor = new System.Windows.Forms.Label();
			this.lblConfFontColor = new System.Windows.Forms.Label();
			this.colorFontList = new LaMarvin.Windows.Forms.ColorPicker();
			this.colorFont = new LaMarvin.Windows.Forms.ColorPicker();
			this.lblBackgroundColors = new System.Windows.Forms.Label();
			this.lblListColor = new System.Windows.Forms.Label();
			this.lblConfColor = new System.Windows.Forms.Label();
			this.listBackground = new LaMarvin.Windows.Forms.ColorPicker();
			this.Background = new LaMarvin.Windows.Forms.ColorPicker();
			this.m_fontListCombo = new CG.FontCombo.CGFontCombo();
			this.m_fontCombo = new CG.FontCombo.CGFontCombo();
			this.tabLog = new System.Windows.Forms.TabPage();
			this.lbLog = new NishBox.MultiLineListBox();
			this.tabExternal = new System.Windows.Forms.TabPage();
			this.tabControlExternal = new System.Windows.Forms.TabControl();
			this.tabAutoQAM = new System.Windows.Forms.TabPage();
			this.cbDVICODual = new System.Windows.Forms.CheckBox();
			this.QAMDatabaseListView = new System.Windows.Forms.ListView();
			this.colQAMDBDate = new System.Windows.Forms.ColumnHeader();
			this.colQAMDBChannel = new System.Windows.Forms.ColumnHeader();
			this.colQAMDBTV = new System.Windows.Forms.ColumnHeader();
			this.colQAMDBEp = new System.Windows.Forms.ColumnHeader();
			this.colQAMDBDuration = new System.Windows.Forms.ColumnHeader();
			this.colQAMOverTimeFlag = new System.Windows.Forms.ColumnHeader();
			this.colQAMRecord = new System.Windows.Forms.ColumnHeader();
			this.colQAMAlarm = new System.Windows.Forms.ColumnHeader();
			this.colQAMECLink = new System.Windows.Forms.ColumnHeader();
			this.btnAddQAM = new System.Windows.Forms.Button();
			this.lblQAMTuner = new System.Windows.Forms.Label();
			this.cbQAMTuner = new System.Windows.Forms.ComboBox();
			this.QAMListView = new System.Windows.Forms.ListView();
			this.colQAMNumber = new System.Windows.Forms.ColumnHeader();
			this.colQAMFriendly = new System.Windows.Forms.ColumnHeader();
			this.colQAMName = new System.Windows.Forms.ColumnHeader();
			this.TunerListView = new System.Windows.Forms.ListView();
			this.colTunerNumber = new System.Windows.Forms.ColumnHeader();
			this.colTunerFriendly = new System.Windows.Forms.ColumnHeader();
			this.colTunerName = new System.Windows.Forms.ColumnHeader();
			this.tbQAMFile = new System.Windows.Forms.TextBox();
			this.lblQAMDatabase = new System.Windows.Forms.Label();
			this.tabAutoTuner = new System.Windows.Forms.TabPage();
			this.cbDelayRec = new System.Windows.Forms.CheckBox();
			this.cboxTemplate = new System.Windows.Forms.ComboBox();
			this.cbTemplate = new System.Windows.Forms.CheckBox();
			this.cbBlock = new System.Windows.Forms.CheckBox();
			this.cbDelay = new System.Windows.Forms.ComboBox();
			this.cbDelOrig = new System.Windows.Forms.CheckBox();
			this.tbChannelChange = new System.Windows.Forms.TextBox();
			this.lblChannelChange = new System.Windows.Forms.Label();
			this.tbTunerChannel = new System.Windows.Forms.TextBox();
			this.cbTunerChannel = new System.Windows.Forms.CheckBox();
			this.cbClosing = new System.Windows.Forms.CheckBox();
			this.tbClosing = new System.Windows.Forms.TextBox();
			this.tbPara2 = new System.Windows.Forms.TextBox();
			this.tbPara1 = new System.Windows.Forms.TextBox();
			this.tbExec = new System.Windows.Forms.TextBox();
			this.lblPara2 = new System.Windows.Forms.Label();
			this.lblPara1 = new System.Windows.Forms.Label();
			this.lblExtPath = new System.Windows.Forms.Label();
			this.lblMarkTuner = new System.Windows.Forms.Label();
			this.btnAddTuner = new System.Windows.Forms.Button();
			this.cbMarkedTuner = new System.Windows.Forms.ComboBox();
			this.tabHDHomeRun = new System.Windows.Forms.TabPage();
			this.cbTunerRea = new System.Windows.Forms.CheckBox();
			this.cbHDHRHrc = new System.Windows.Forms.CheckBox();
			this.lblHDHRDeviceID = new System.Windows.Forms.Label();
			this.gbHDHRPort = new System.Windows.Forms.GroupBox();
			this.rbHDHRTuner1 = new System.Windows.Forms.RadioButton();
			this.rbHDHRTuner0 = new System.Windows.Forms.RadioButton();
			this.tbExecHDHR1 = new System.Windows.Forms.TextBox();
			this.lblExecHDHR1 = new System.Windows.Forms.Label();
			this.tbExecHDHR = new System.Windows.Forms.TextBox();
			this.lblExecHDHR = new System.Windows.Forms.Label();
			this.btnAddHDHR = new System.Windows.Forms.Button();
			this.lblHDHR = new System.Windows.Forms.Label();
			this.cbHDHRTuner = new System.Windows.Forms.ComboBox();
			this.HDHRListView = new System.Windows.Forms.ListView();
			this.colHDHRNumber = new System.Windows.Forms.ColumnHeader();
			this.colHDHRFriendly = new System.Windows.Forms.ColumnHeader();
			this.colHDHRName = new System.Windows.Forms.ColumnHeader();
			this.colHDHRSource = new System.Windows.Forms.ColumnHeader();
			this.colHDHRType = new System.Windows.Forms.ColumnHeader();
			this.colHDHRDeviceID = new System.Windows.Forms.ColumnHeader();
			this.tbHDHRDevice = new System.Windows.Forms.TextBox();
			this.gbHDHRType = new System.Windows.Forms.GroupBox();
			this.rbHDHRQ64 = new System.Windows.Forms.RadioButton();
			this.rbHDHRQAM = new System.Windows.Forms.RadioButton();
			this.rbHDHROTA = new System.Windows.Forms.RadioButton();
			this.tabAutoDVB = new System.Windows.Forms.TabPage();
			this.btnAddDVB = new System.Windows.Forms.Button();
			this.lblDVBTuner = new System.Windows.Forms.Label();
			this.cbDVBTuner = new System.Windows.Forms.ComboBox();
			this.DVBListView = new System.Windows.Forms.ListView();
			this.colDVBNumber = new System.Windows.Forms.ColumnHeader();
			this.colDVBFriendly = new System.Windows.Forms.ColumnHeader();
			this.colDVBName = new System.Windows.Forms.ColumnHeader();
			this.tbDVBScript = new System.Windows.Forms.TextBox();
			this.lblDVBScript = new System.Windows.Forms.Label();
			this.tabServer = new System.Windows.Forms.TabPage();
			this.tabControlExpert = new System.Windows.Forms.TabControl();
			this.tabGeneral = new System.Windows.Forms.TabPage();
			this.cbAutoHD = new System.Windows.Forms.CheckBox();
			this.cbShowSqueeze = new System.Windows.Forms.CheckBox();
			this.cbOffPeak = new System.Windows.Forms.CheckBox();
			this.cbSmartSkip = new System.Windows.Forms.CheckBox();
			this.cboxWebAdmin = new System.Windows.Forms.ComboBox();
			this.lblWebAdmin = new System.Windows.Forms.Label();
			this.btnSaveProp = new System.Windows.Forms.Button();
			this.cbEditProp = new System.Windows.Forms.CheckBox();
			this.tbPadding = new System.Windows.Forms.TextBox();
			this.lblPadding = new System.Windows.Forms.Label();
			this.tbWebTimeout = new System.Windows.Forms.TextBox();
			this.lblWebTimeout = new System.Windows.Forms.Label();
			this.tbRecentRec = new System.Windows.Forms.TextBox();
			this.lblRecentRec = new System.Windows.Forms.Label();
			this.lblBTVVersion = new System.Windows.Forms.Label();
			this.lblServerVer = new System.Windows.Forms.Label();
			this.tabTunner = new System.Windows.Forms.TabPage();
			this.cboxChannelLineup = new System.Windows.Forms.ComboBox();
			this.btnTunerClone = new System.Windows.Forms.Button();
			this.btnSaveAsNew = new System.Windows.Forms.Button();
			this.btnSaveTuner = new System.Windows.Forms.Button();
			this.cbEditTuner = new System.Windows.Forms.CheckBox();
			this.lblRate = new System.Windows.Forms.Label();
			this.cboxRepRate = new System.Windows.Forms.ComboBox();
			this.cbUseEnter = new System.Windows.Forms.CheckBox();
			this.cbUSB = new System.Windows.Forms.CheckBox();
			this.cbWMV = new System.Windows.Forms.CheckBox();
			this.cbTS = new System.Windows.Forms.CheckBox();
			this.cbMPEG2 = new System.Windows.Forms.CheckBox();
			this.cbDivX = new System.Windows.Forms.CheckBox();
			this.tbWait = new System.Windows.Forms.TextBox();
			this.lblWait = new System.Windows.Forms.Label();
			this.tbRemote = new System.Windows.Forms.TextBox();
			this.lblRemote = new System.Windows.Forms.Label();
			this.tbTuningFile = new System.Windows.Forms.TextBox();
			this.lblTuningFile = new System.Windows.Forms.Label();
			this.tbAudio = new System.Windows.Forms.TextBox();
			this.tbTunerFriendly = new System.Windows.Forms.TextBox();
			this.tbTunerName = new System.Windows.Forms.TextBox();
			this.lblChannelLineup = new System.Windows.Forms.Label();
			this.lblAudio = new System.Windows.Forms.Label();
			this.lblTunerFriendly = new System.Windows.Forms.Label();
			this.lblTunerName = new System.Windows.Forms.Label();
			this.cbTunerList = new System.Windows.Forms.ComboBox();
			this.tabSignal = new System.Windows.Forms.TabPage();
			this.lbTuner = new NishBox.MultiLineListBox();
			this.btnSignalUpdate = new System.Windows.Forms.Button();
			this.btnSignalRecordNow = new System.Windows.Forms.Button();
			this.cboxSignalExtRec = new System.Windows.Forms.ComboBox();
			this.lblSignalExtRec = new System.Windows.Forms.Label();
			this.lblSignalNumberOfSessions = new System.Windows.Forms.Label();
			this.tbSignalNumberOfSessions = new System.Windows.Forms.TextBox();
			this.lblSignalLiveTV = new System.Windows.Forms.Label();
			this.lblSignalRecording = new System.Windows.Forms.Label();
			this.lblSignalLineup = new System.Windows.Forms.Label();
			this.cboxSignalLineup = new System.Windows.Forms.ComboBox();
			this.cbSignalActivate = new System.Windows.Forms.CheckBox();
			this.pbSignalStrength = new System.Windows.Forms.ProgressBar();
			this.lblSignalValue = new System.Windows.Forms.Label();
			this.lblSignalUpdate = new System.Windows.Forms.Label();
			this.cboxSignalUpdate = new System.Windows.Forms.ComboBox();
			this.lblSignalChannel = new System.Windows.Forms.Label();
			this.cboxSignalChannel = new System.Windows.Forms.ComboBox();
			this.lblSignalTuner = new System.Windows.Forms.Label();
			this.cboxSignalTuner = new System.Windows.Forms.ComboBox();
			this.lblSignal = new System.Windows.Forms.Label();
			this.tabAutoGuide = new System.Windows.Forms.TabPage();
			this.cbReboot = new System.Windows.Forms.CheckBox();
			this.lblProgress = new System.Windows.Forms.Label();
			this.cboxDailyUpdate = new System.Windows.Forms.CheckBox();
			this.cbDailyUpdate = new System.Windows.Forms.ComboBox();
			this.cbPartialGuide = new System.Windows.Forms.CheckBox();
			this.pbUpdate = new System.Windows.Forms.ProgressBar();
			this.btnUpdateGuide = new System.Windows.Forms.Button();
			this.lblNextGuideDate = new System.Windows.Forms.Label();
			this.lblNextGuide = new System.Windows.Forms.Label();
			this.lblLastDayData = new System.Windows.Forms.Label();
			this.lblLastDay = new System.Windows.Forms.Label();
			this.lblLastGuideDate = new System.Windows.Forms.Label();
			this.lblLastGuide = new System.Windows.Forms.Label();
			this.cbAutoGuide = new System.Windows.Forms.CheckBox();
			this.lblGuide = new System.Windows.Forms.Label();
			this.tabChTable = new System.Windows.Forms.TabPage();
			this.tabControlTableOfChannels = new System.Windows.Forms.TabControl();
			this.tabDVICOChannel = new System.Windows.Forms.TabPage();
			this.tbDVICORF = new System.Windows.Forms.TextBox();
			this.lblDVICORF = new System.Windows.Forms.Label();
			this.tbDVICOProgram = new System.Windows.Forms.TextBox();
			this.lblDVICOProgram = new System.Windows.Forms.Label();
			this.lblDVICOID = new System.Windows.Forms.Label();
			this.tbDVICOUniqueChannelID = new System.Windows.Forms.TextBox();
			this.tbDVICOStation = new System.Windows.Forms.TextBox();
			this.lblDVICOStation = new System.Windows.Forms.Label();
			this.tbDVICOCh = new System.Windows.Forms.TextBox();
			this.lblDVICOCh = new System.Windows.Forms.Label();
			this.btnAddDVICO = new System.Windows.Forms.Button();
			this.lblDVICOChannel = new System.Windows.Forms.Label();
			this.cbDVICOChannel = new System.Windows.Forms.ComboBox();
			this.DVICOChannelListView = new System.Windows.Forms.ListView();
			this.colDVICOCh = new System.Windows.Forms.ColumnHeader();
			this.colDVICOStation = new System.Windows.Forms.ColumnHeader();
			this.colDVICORF = new System.Windows.Forms.ColumnHeader();
			this.colDVICOProgram = new System.Windows.Forms.ColumnHeader();
			this.HDHRChannelListView = new System.Windows.Forms.ListView();
			this.colHDHRPrCh = new System.Windows.Forms.ColumnHeader();
			this.colHDHRPrStation = new System.Windows.Forms.ColumnHeader();
			this.colHDHRPrRF = new System.Windows.Forms.ColumnHeader();
			this.colHDHRPrProgram = new System.Windows.Forms.ColumnHeader();
			this.tabExtChannel = new System.Windows.Forms.TabPage();
			this.tbChannelRf = new System.Windows.Forms.TextBox();
			this.lblChannelRf = new System.Windows.Forms.Label();
			this.lblChannelID = new System.Windows.Forms.Label();
			this.tbChannelUniqueID = new System.Windows.Forms.TextBox();
			this.tbChannelAudio = new System.Windows.Forms.TextBox();
			this.lblChannelAudio = new System.Windows.Forms.Label();
			this.tbChannelVideo = new System.Windows.Forms.TextBox();
			this.lblChannelVideo = new System.Windows.Forms.Label();
			this.tbChannelPID = new System.Windows.Forms.TextBox();
			this.lblChannelPID = new System.Windows.Forms.Label();
			this.tbChannelStation = new System.Windows.Forms.TextBox();
			this.lblChannelStation = new System.Windows.Forms.Label();
			this.tbChannelCh = new System.Windows.Forms.TextBox();
			this.lblChannelCh = new System.Windows.Forms.Label();
			this.btnAddSelected = new System.Windows.Forms.Button();
			this.lblSelectedChannel = new System.Windows.Forms.Label();
			this.cbSelectedChannel = new System.Windows.Forms.ComboBox();
			this.ExtChannelListView = new System.Windows.Forms.ListView();
			this.colExtChannel = new System.Windows.Forms.ColumnHeader();
			this.colExtChannelStation = new System.Windows.Forms.ColumnHeader();
			this.colExtChannelRF = new System.Windows.Forms.ColumnHeader();
			this.colExtChannelPMT = new System.Windows.Forms.ColumnHeader();
			this.colExtChannelVideo = new System.Windows.Forms.ColumnHeader();
			this.colExtChannelAudio = new System.Windows.Forms.ColumnHeader();
			this.tabHDHRChannel = new System.Windows.Forms.TabPage();
			this.btnHDHRPrLoad = new System.Windows.Forms.Button();
			this.tbHDHRPrScan = new System.Windows.Forms.TextBox();
			this.lblHDHRPrScane = new System.Windows.Forms.Label();
			this.cboxHDHRPrScan = new System.Windows.Forms.ComboBox();
			this.btnHDHRPrAdd = new System.Windows.Forms.Button();
			this.lblHDHRPrSelected = new System.Windows.Forms.Label();
			this.cboxHDHRPrSelected = new System.Windows.Forms.ComboBox();
			this.tbHDHRPrRF = new System.Windows.Forms.TextBox();
			this.lblHDHRPrRF = new System.Windows.Forms.Label();
			this.lblHDHRPrID = new System.Windows.Forms.Label();
			this.tbHDHRPrID = new System.Windows.Forms.TextBox();
			this.tbHDHRProgram = new System.Windows.Forms.TextBox();
			this.lblHDHRProgram = new System.Windows.Forms.Label();
			this.tbHDHRPrStation = new System.Windows.Forms.TextBox();
			this.lblHDHRPrStation = new System.Windows.Forms.Label();
			this.tbHDHRPrChannel = new System.Windows.Forms.TextBox();
			this.lblHDHRPrChannel = new System.Windows.Forms.Label();
			this.tabRecordings = new System.Windows.Forms.TabPage();
			this.tabControlRecordings = new System.Windows.Forms.TabControl();
			this.tabUpcoming = new System.Windows.Forms.TabPage();
			this.lblTunerSelection = new System.Windows.Forms.Label();
			this.cbTuners = new System.Windows.Forms.ComboBox();
			this.lbUpcoming = new NishBox.MultiLineListBox();
			this.UpcomingListView = new System.Windows.Forms.ListView();
			this.colUpDate = new System.Windows.Forms.ColumnHeader();
			this.colUpChannel = new System.Windows.Forms.ColumnHeader();
			this.colUpTV = new System.Windows.Forms.ColumnHeader();
			this.colUpEp = new System.Windows.Forms.ColumnHeader();
			this.colUpDuration = new System.Windows.Forms.ColumnHeader();
			this.colUpTuner = new System.Windows.Forms.ColumnHeader();
			this.RecentListView = new System.Windows.Forms.ListView();
			this.colRecentDate = new System.Windows.Forms.ColumnHeader();
			this.colRecentChannel = new System.Windows.Forms.ColumnHeader();
			this.colRecentTV = new System.Windows.Forms.ColumnHeader();
			this.colRecentEp = new System.Windows.Forms.ColumnHeader();
			this.colRecentDuration = new System.Windows.Forms.ColumnHeader();
			this.tabRecent = new System.Windows.Forms.TabPage();
			this.lbRecent = new NishBox.MultiLineListBox();
			this.tabConflict = new System.Windows.Forms.TabPage();
			this.lbConflict = new NishBox.MultiLineListBox();
			this.ConflictsListView = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.myTimer = new System.Timers.Timer();
			this.m_menu = new System.Windows.Forms.ContextMenu();
			this.miHide = new System.Windows.Forms.MenuItem();
			this.miShow = new System.Windows.Forms.MenuItem();
			this.miRefresh = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.myNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.guideTimer = new System.Timers.Timer();
			this.launchDelayed = new System.Timers.Timer();
			this.keepAliveTimer = new System.Timers.Timer();
			this.cmEpiRem = new System.Windows.Forms.ContextMenu();
			this.miEpiAddToRecent = new System.Windows.Forms.MenuItem();
			this.miEpiRemSelection = new System.Windows.Forms.MenuItem();
			this.miEpiRemDeselect = new System.Windows.Forms.MenuItem();
			this.miEpiRemReverse = new System.Windows.Forms.MenuItem();
			this.miEpiRemSelect = new System.Windows.Forms.MenuItem();
			this.miEpiRemNothing = new System.Windows.Forms.MenuItem();
			this.miEpiRemDump = new System.Windows.Forms.MenuItem();
			this.launchExecutable = new System.Timers.Timer();
			this.closingExecutable = new System.Timers.Timer();
			this.postProcFirewire = new System.Timers.Timer();
			this.signalTimer = new System.Timers.Timer();
			this.launchExterninator = new System.Timers.Timer();
			this.launchExecutableDVB = new System.Timers.Timer();
			this.launchExecutableQAM = new System.Timers.Timer();
			this.launchExecutableHDHR0 = new System.Timers.Timer();
			this.closingExecutableHDHR0 = new System.Timers.Timer();
			this.cmExtChannel = new System.Windows.Forms.ContextMenu();
			this.miExtChannelDelete = new System.Windows.Forms.MenuItem();
			this.closingExecutableHDHR1 = new System.Timers.Timer();
			this.launchExecutableHDHR1 = new System.Timers.Timer();
			this.postProcHDHR0 = new System.Timers.Timer();
			this.postProcHDHR1 = new System.Timers.Timer();
			this.nextHDHR0 = new System.Timers.Timer();
			this.nextHDHR1 = new System.Timers.Timer();
			this.closingExecutableQAM = new System.Timers.Timer();
			this.postProcQAM = new System.Timers.Timer();
			this.nextQAM = new System.Timers.Timer();
			this.nextExec = new System.Timers.Timer();
			this.cmTuner = new System.Windows.Forms.ContextMenu();
			this.miDelTuner = new System.Windows.Forms.MenuItem();
			this.unHideFirewireTimer = new System.Timers.Timer();
			this.unHideHDHR0Timer = new System.Timers.Timer();
			this.unHideHDHR1Timer = new System.Timers.Timer();
			this.unHideQAMTimer = new System.Timers.Timer();
			this.tabControlMain.SuspendLayout();
			this.tabConfiguration.SuspendLayout();
			this.tabControlConfig.SuspendLayout();
			this.tabAbout.SuspendLayout();
			this.tabControls.SuspendLayout();
			this.tabParameters.SuspendLayout();
			this.tabAppearance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownFont)).BeginInit();
			this.tabLog.SuspendLayout();
			this.tabExternal.SuspendLayout();
			this.tabControlExternal.SuspendLayout();
			this.tabAutoQAM.SuspendLayout();
			this.tabAutoTuner.SuspendLayout();
			this.tabHDHomeRun.SuspendLayout();
			this.gbHDHRPort.SuspendLayout();
			this.gbHDHRType.SuspendLayout();
			this.tabAutoDVB.SuspendLayout();
			this.tabServer.SuspendLayout();
			this.tabControlExpert.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabTunner.SuspendLayout();
			this.tabSignal.SuspendLayout();
			this.tabAutoGuide.SuspendLayout();
			this.tabChTable.SuspendLayout();
			this.tabControlTableOfChannels.SuspendLayout();
			this.tabDVICOChannel.SuspendLayout();
			this.tabExtChannel.SuspendLayout();
			this.tabHDHRChannel.SuspendLayout();
			this.tabRecordings.SuspendLayout();
			this.tabControlRecordings.SuspendLayout();
			this.tabUpcoming.SuspendLayout();
			this.tabRecent.SuspendLayout();
			this.tabConflict.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.myTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.guideTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchDelayed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.keepAliveTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExecutable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closingExecutable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postProcFirewire)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signalTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExterninator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExecutableDVB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExecutableQAM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExecutableHDHR0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closingExecutableHDHR0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closingExecutableHDHR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.launchExecutableHDHR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postProcHDHR0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postProcHDHR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextHDHR0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextHDHR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closingExecutableQAM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.postProcQAM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextQAM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextExec)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unHideFirewireTimer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unHideHDHR0Timer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unHideHDHR1Timer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unHideQAMTimer)).BeginInit();
			this.SuspendLayout();
			//
			// tabControlMain
			//
			this.tabControlMain.Controls.Add(this.tabConfiguration);
			this.tabControlMain.Controls.Add(this.tabExternal);
			this.tabControlMain.Controls.Add(this.tabServer);
			this.tabControlMain.Controls.Add(this.tabChTable);
			this.tabControlMain.Controls.Add(this.tabRecordings);
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 0);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.Padding = new System.Drawing.Point(14, 3);
			this.tabControlMain.SelectedIndex = 0;
			this.tabControlMain.Size = new System.Drawing.Size(664, 341);
			this.tabControlMain.TabIndex = 8;
			//
			// tabConfiguration
			//
			this.tabConfiguration.BackColor = System.Drawing.Color.SkyBlue;
			this.tabConfiguration.Controls.Add(this.tabControlConfig);
			this.tabConfiguration.Location = new System.Drawing.Point(4, 22);
			this.tabConfiguration.Name = "tabConfiguration";
			this.tabConfiguration.Size = new System.Drawing.Size(656, 315);
			this.tabConfiguration.TabIndex = 9;
			this.tabConfiguration.Text = "Configuration";
			//
			// tabControlConfig
			//
			this.tabControlConfig.Alignment = System.Windows.Forms.TabAlignment.Left;
			this.tabControlConfig.Controls.Add(this.tabAbout);
			this.tabControlConfig.Controls.Add(this.tabControls);
			this.tabControlConfig.Controls.Add(this.tabParameters);
			this.tabControlConfig.Controls.Add(this.tabAppearance);
			this.tabControlConfig.Controls.Add(this.tabLog);
			this.tabControlConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlConfig.Location = new System.Drawing.Point(0, 0);
			this.tabControlConfig.Multiline = true;
			this.tabControlConfig.Name = "tabControlConfig";
			this.tabControlConfig.SelectedIndex = 0;
			this.tabControlConfig.Size = new System.Drawing.Size(656, 315);
			this.tabControlConfig.TabIndex = 0;
			//
			// tabAbout
			//
			this.tabAbout.BackColor = System.Drawing.Color.SkyBlue;
			this.tabAbout.Controls.Add(this.linkInstructions);
			this.tabAbout.Controls.Add(this.lblInstructions);
			this.tabAbout.Controls.Add(this.lblDonations);
			this.tabAbout.Controls.Add(this.linkDonations);
			this.tabAbout.Controls.Add(this.lblMelmetec);
			this.tabAbout.Controls.Add(this.lblForum);
			this.tabAbout.Controls.Add(this.lblEmailText);
			this.tabAbout.Controls.Add(this.lblEmail);
			this.tabAbout.Controls.Add(this.lblWeb);
			this.tabAbout.Controls.Add(this.linkWeb);
			this.tabAbout.Controls.Add(this.lblVersion);
			this.tabAbout.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabAbout.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabAbout.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabAbout.Location = new System.Drawing.Point(23, 4);
			this.tabAbout.Name = "tabAbout";
			this.tabAbout.Size = new System.Drawing.Size(629, 307);
			this.tabAbout.TabIndex = 3;
			this.tabAbout.Text = "About";
			this.tabAbout.Move += new System.EventHandler(this.Externinator_Location);
			this.tabAbout.Resize += new System.EventHandler(this.Externinator_Resize);
			//
			// linkInstructions
			//
			this.linkInstructions.Location = new System.Drawing.Point(256, 208);
			this.linkInstructions.Name = "linkInstructions";
			this.linkInstructions.Size = new System.Drawing.Size(328, 24);
			this.linkInstructions.TabIndex = 76;
			this.linkInstructions.TabStop = true;
			this.linkInstructions.Text = "www.site.example/BTV-Extern/Extern-Instructions.html";
			this.linkInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkInstructions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Click_Link);
			//
			// lblInstructions
			//
			this.lblInstructions.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblInstructions.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblInstructions.Location = new System.Drawing.Point(96, 208);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(160, 24);
			this.lblInstructions.TabIndex = 75;
			this.lblInstructions.Text = "Instructions:";
			this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblFontColors
			//
			this.lblFontColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFontColors.Location = new System.Drawing.Point(64, 104);
			this.lblFontColors.Name = "lblFontColors";
			this.lblFontColors.Size = new System.Drawing.Size(200, 28);
			this.lblFontColors.TabIndex = 69;
			this.lblFontColors.Text = "Fonts colors";
			this.lblFontColors.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// lblDonations
			//
			this.lblDonations.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblDonations.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblDonations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDonations.Location = new System.Drawing.Point(96, 248);
			this.lblDonations.Name = "lblDonations";
			this.lblDonations.Size = new System.Drawing.Size(160, 24);
			this.lblDonations.TabIndex = 74;
			this.lblDonations.Text = "Donations:";
			this.lblDonations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// linkDonations
			//
			this.linkDonations.Location = new System.Drawing.Point(256, 248);
			this.linkDonations.Name = "linkDonations";
			this.linkDonations.Size = new System.Drawing.Size(328, 24);
			this.linkDonations.TabIndex = 73;
			this.linkDonations.TabStop = true;
			this.linkDonations.Text = myDonation;
			this.linkDonations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkDonations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Click_Link);
			//
			// lblMelmetec
			//
			this.lblMelmetec.Location = new System.Drawing.Point(256, 96);
			this.lblMelmetec.Name = "lblMelmetec";
			this.lblMelmetec.Size = new System.Drawing.Size(168, 24);
			this.lblMelmetec.TabIndex = 6;
			this.lblMelmetec.Text = "ForumUser";
			this.lblMelmetec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblForum
			//
			this.lblForum.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblForum.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblForum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblForum.Location = new System.Drawing.Point(96, 96);
			this.lblForum.Name = "lblForum";
			this.lblForum.Size = new System.Drawing.Size(160, 24);
			this.lblForum.TabIndex = 5;
			this.lblForum.Text = "Forum ID:";
			this.lblForum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblEmailText
			//
			this.lblEmailText.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblEmailText.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblEmailText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmailText.Location = new System.Drawing.Point(96, 136);
			this.lblEmailText.Name = "lblEmailText";
			this.lblEmailText.Size = new System.Drawing.Size(160, 24);
			this.lblEmailText.TabIndex = 4;
			this.lblEmailText.Text = "E-mail:";
			this.lblEmailText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lblEmail
			//
			this.lblEmail.Location = new System.Drawing.Point(256, 136);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(168, 24);
			this.lblEmail.TabIndex = 3;
			this.lblEmail.Text = "author@mail.example";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// lblWeb
			//
			this.lblWeb.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblWeb.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWeb.Location = new System.Drawing.Point(96, 176);
			this.lblWeb.Name = "lblWeb";
			this.lblWeb.Size = new System.Drawing.Size(160, 24);
			this.lblWeb.TabIndex = 2;
			this.lblWeb.Text = "WEB site:";
			this.lblWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// linkWeb
			//
			this.linkWeb.Location = new System.Drawing.Point(256, 176);
			this.linkWeb.Name = "linkWeb";
			this.linkWeb.Size = new System.Drawing.Size(328, 24);
			this.linkWeb.TabIndex = 1;
			this.linkWeb.TabStop = true;
			this.linkWeb.Text = myLink;
			this.linkWeb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Click_Link);
			//
			// lblVersion
			//
			this.lblVersion.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblVersion.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersion.Location = new System.Drawing.Point(96, 40);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(384, 24);
			this.lblVersion.TabIndex = 0;
			this.lblVersion.Text = "BTV-Externinator version .01";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// tabControls
			//
			this.tabControls.BackColor = System.Drawing.Color.SkyBlue;
			this.tabControls.Controls.Add(this.cbAllowShowSqueeze);
			this.tabControls.Controls.Add(this.cbAllowSmartSkip);
			this.tabControls.Controls.Add(this.cbInProgress);
			this.tabControls.Controls.Add(this.cbAutoEx);
			this.tabControls.Controls.Add(this.cbAutoExHDHR);
			this.tabControls.Controls.Add(this.cbAutoExQAM);
			this.tabControls.Controls.Add(this.cbAutoExDVB);
			this.tabControls.Controls.Add(this.cbDebug);
			this.tabControls.Controls.Add(this.cbAddInfo);
			this.tabControls.Controls.Add(this.cbHideFile);
			this.tabControls.Controls.Add(this.cbCustomPostProc);
			this.tabControls.Controls.Add(this.tbCustomPostProc);
			this.tabControls.Controls.Add(this.cbAutoLocal);
			this.tabControls.Controls.Add(this.lblVLCPort);
			this.tabControls.Controls.Add(this.tbVLCPort);
			this.tabControls.Controls.Add(this.tbLocalServer);
			this.tabControls.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabControls.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabControls.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabControls.Location = new System.Drawing.Point(23, 4);
			this.tabControls.Name = "tabControls";
			this.tabControls.Size = new System.Drawing.Size(629, 307);
			this.tabControls.TabIndex = 4;
			this.tabControls.Text = "Controls";
			//
			// cbAllowShowSqueeze
			//
			this.cbAllowShowSqueeze.Location = new System.Drawing.Point(280, 128);
			this.cbAllowShowSqueeze.Name = "cbAllowShowSqueeze";
			this.cbAllowShowSqueeze.Size = new System.Drawing.Size(248, 24);
			this.cbAllowShowSqueeze.TabIndex = 181;
			this.cbAllowShowSqueeze.Text = "Allow HD ShowSqueeze";
			this.cbAllowShowSqueeze.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbAllowSmartSkip
			//
			this.cbAllowSmartSkip.Checked = true;
			this.cbAllowSmartSkip.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAllowSmartSkip.Location = new System.Drawing.Point(32, 128);
			this.cbAllowSmartSkip.Name = "cbAllowSmartSkip";
			this.cbAllowSmartSkip.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbAllowSmartSkip.Size = new System.Drawing.Size(248, 24);
			this.cbAllowSmartSkip.TabIndex = 182;
			this.cbAllowSmartSkip.Text = "Allow SmartSkip";
			this.cbAllowSmartSkip.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbInProgress
			//
			this.cbInProgress.Checked = true;
			this.cbInProgress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbInProgress.Location = new System.Drawing.Point(280, 96);
			this.cbInProgress.Name = "cbInProgress";
			this.cbInProgress.Size = new System.Drawing.Size(248, 24);
			this.cbInProgress.TabIndex = 86;
			this.cbInProgress.Text = "Use .inprogress.xml";
			this.cbInProgress.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbAutoEx
			//
			this.cbAutoEx.Checked = true;
			this.cbAutoEx.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoEx.Location = new System.Drawing.Point(280, 16);
			this.cbAutoEx.Name = "cbAutoEx";
			this.cbAutoEx.Size = new System.Drawing.Size(248, 24);
			this.cbAutoEx.TabIndex = 109;
			this.cbAutoEx.Text = "Enable Firewire+";
			this.cbAutoEx.CheckedChanged += new System.EventHandler(this.cbAutoEx_CheckedChanged);
			//
			// cbAutoExHDHR
			//
			this.cbAutoExHDHR.Checked = true;
			this.cbAutoExHDHR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoExHDHR.Location = new System.Drawing.Point(280, 40);
			this.cbAutoExHDHR.Name = "cbAutoExHDHR";
			this.cbAutoExHDHR.Size = new System.Drawing.Size(248, 24);
			this.cbAutoExHDHR.TabIndex = 147;
			this.cbAutoExHDHR.Text = "Enable HDHomeRun";
			this.cbAutoExHDHR.CheckedChanged += new System.EventHandler(this.cbAutoExHDHR_CheckedChanged);
			//
			// cbAutoExQAM
			//
			this.cbAutoExQAM.Checked = true;
			this.cbAutoExQAM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoExQAM.Location = new System.Drawing.Point(32, 40);
			this.cbAutoExQAM.Name = "cbAutoExQAM";
			this.cbAutoExQAM.Size = new System.Drawing.Size(248, 24);
			this.cbAutoExQAM.TabIndex = 134;
			this.cbAutoExQAM.Text = "Enable DVICO-QAM";
			this.cbAutoExQAM.CheckedChanged += new System.EventHandler(this.cbAutoExQAM_CheckedChanged);
			//
			// cbAutoExDVB
			//
			this.cbAutoExDVB.Checked = true;
			this.cbAutoExDVB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAutoExDVB.Location = new System.Drawing.Point(32, 16);
			this.cbAutoExDVB.Name = "cbAutoExDVB";
			this.cbAutoExDVB.Size = new System.Drawing.Size(248, 24);
			this.cbAutoExDVB.TabIndex = 142;
			this.cbAutoExDVB.Text = "Enable DVB";
			this.cbAutoExDVB.CheckedChanged += new System.EventHandler(this.cbAutoExDVB_CheckedChanged);
			//
			// cbDebug
			//
			this.cbDebug.Checked = true;
			this.cbDebug.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbDebug.Location = new System.Drawing.Point(280, 72);
			this.cbDebug.Name = "cbDebug";
			this.cbDebug.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbDebug.Size = new System.Drawing.Size(248, 24);
			this.cbDebug.TabIndex = 172;
			this.cbDebug.Text = "Debug";
			this.cbDebug.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbAddInfo
			//
			this.cbAddInfo.Checked = true;
			this.cbAddInfo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbAddInfo.Location = new System.Drawing.Point(32, 72);
			this.cbAddInfo.Name = "cbAddInfo";
			this.cbAddInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbAddInfo.Size = new System.Drawing.Size(248, 24);
			this.cbAddInfo.TabIndex = 117;
			this.cbAddInfo.Text = "Add informations";
			this.cbAddInfo.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbHideFile
			//
			this.cbHideFile.Checked = true;
			this.cbHideFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbHideFile.Location = new System.Drawing.Point(32, 96);
			this.cbHideFile.Name = "cbHideFile";
			this.cbHideFile.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbHideFile.Size = new System.Drawing.Size(248, 24);
			this.cbHideFile.TabIndex = 176;
			this.cbHideFile.Text = "Hide file while recording";
			this.cbHideFile.CheckedChanged += new System.EventHandler(this.cb_CheckedChanged);
			//
			// cbCustomPostProc
			//
			this.cbCustomPostProc.Location = new System.Drawing.Point(32, 152);
			this.cbCustomPostProc.Name = "cbCustomPostProc";
			this.cbCustomPostProc.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbCustomPostProc.Size = new System.Drawing.Size(216, 24);
			this.cbCustomPostProc.TabIndex = 180;
			this.cbCustomPostProc.Text = "Customed post-processing";
			this.cbCustomPostProc.CheckedChanged += new System.EventHandler(this.cbCustomPostProc_CheckedChanged);
			//
			// tbCustomPostProc
			//
			this.tbCustomPostProc.Location = new System.Drawing.Point(32, 184);
			this.tbCustomPostProc.Name = "tbCustomPostProc";
			this.tbCustomPostProc.Size = new System.Drawing.Size(392, 20);
			this.tbCustomPostProc.TabIndex = 179;
			this.tbCustomPostProc.Text = "C:\\Program Files\\PostHaste\\PostHaste.exe";
			this.tbCustomPostProc.Visible = false;
			//
			// cbAutoLocal
			//
			this.cbAutoLocal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbAutoLocal.Location = new System.Drawing.Point(152, 256);
			this.cbAutoLocal.Name = "cbAutoLocal";
			this.cbAutoLocal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cbAutoLocal.Size = new System.Drawing.Size(160, 24);
			this.cbAutoLocal.TabIndex = 178;
			this.cbAutoLocal.Text = "Auto local address:";
			this.cbAutoLocal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbAutoLocal.Visible = false;
			this.cbAutoLocal.CheckedChanged += new System.EventHandler(this.cbAutoLocal_CheckedChanged);
			//
			// lblVLCPort
			//
			this.lblVLCPort.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.lblFontColors, "ForeColor"));
			this.lblVLCPort.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.lblFontColors, "Font"));
			this.lblVLCPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVLCPort.Location = new System.Drawing.Point(224, 224);
			this.lblVLCPort.Name = "lblVLCPort";
			this.lblVLCPort.Size = new System.Drawing.Size(88, 24);
			this.lblVLCPort.TabIndex = 174;
			this.lblVLCPort.Text = "VLC port:";
			this.lblVLCPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblVLCPort.Visible = false;

			//
			// tbVLCPort
			//
			this.tbVLCPort.Location = new System.Drawing.Point(320, 224);
			this.tbVLCPort.Name = "tbVLCPort";
			this.tbVLCPort.Size = new System.Drawing.Size(104, 20);
			this.tbVLCPort.TabIndex = 173;
			this.tbVLCPort.Text = "4212";
			this.tbVLCPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbVLCPort.Visible = false;
			//
			// tbLocalServer
			//
			this.tbLocalServer.Location = new System.Drawing.Point(320, 256);
			this.tbLocalServer.Name = "tbLocalServer";
			this.tbLocalServer.Size = new System.Drawing.Size(104, 20);
			this.tbLocalServer.TabIndex = 157;
			this.tbLocalServer.Text = "127.0.0.1";
			this.tbLocalServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tbLocalServer.Visible = false;
			//
			// tabParameters
			//
			this.tabParameters.BackColor = System.Drawing.Color.SkyBlue;
			this.tabParameters.Controls.Add(this.cbAutoLaunch);
			this.tabParameters.Controls.Add(this.cbLaunchMin);
			this.tabParameters.Controls.Add(this.tbLaunchDelay);
			this.tabParameters.Controls.Add(this.lblLaunchDelay);
			this.tabParameters.Controls.Add(this.btnUpdate);
			this.tabParameters.Controls.Add(this.confRefresh);
			this.tabParameters.Controls.Add(this.lblRefresh);
			this.tabParameters.Controls.Add(this.btnSaveSettings);
			this.tabParameters.Controls.Add(this.btnCancel);
			this.tabParameters.Controls.Add(this.btnApply);
			this.tabParameters.Controls.Add(this.btnLoadDefaults);
			this.tabParameters.Controls.Add(this.confLanguage);
			this.tabParameters.Controls.Add(this.confPassword);
			this.tabParameters.Controls.Add(this.confPort);
			this.tabParameters.Controls.Add(this.confServer);
			this.tabParameters.Controls.Add(this.lblLang);
			this.tabParameters.Controls.Add(this.lblPw);
			this.tabParameters.Controls.Add(this.lblPort);
			this.tabParameters.Controls.Add(this.lblServer);
			this.tabParameters.Controls.Add(this.cbLogFile);
			this.tabParameters.Controls.Add(this.cbTunerName);
			this.tabParameters.Controls.Add(this.cbShowEpisodeNumber);
			this.tabParameters.DataBindings.Add(new System.Windows.Forms.Binding("ForeColor", this.tabConfiguration, "ForeColor"));
			this.tabParameters.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", this.tabConfiguration, "BackColor"));
			this.tabParameters.DataBindings.Add(new System.Windows.Forms.Binding("Font", this.tabConfiguration, "Font"));
			this.tabParameters.Location = new System.Drawing.Point(23, 4);
			this.tabParameters.Name = "tabParameters";
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
