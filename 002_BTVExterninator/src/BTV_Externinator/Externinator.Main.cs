/*
 * Implements the main window's startup, shutdown and control-filling logic for a tool that talks
 * to a Beyond TV server. On load, saved parameters are read from file and the window is restored.
 * It then connects to the server's license manager and, on success, fills the tabs from server
 * settings, guide data, live sessions and tuner bags. The shared objState.Reading flag is true
 * while controls are filled programmatically, so change handlers neither save to file nor stop
 * external executables during that phase. Saving happens through SaveControlsToFile on user edits
 * and through objPara.SaveToFile on close when changes remain unsaved.
 */
namespace BTV_Externinator {
   using System;
   using System.Drawing;
   using System.IO;
   using System.Windows.Forms;

   using BeyondTVLibrary;
   using Melmetec;
   using Melmetec.Classes;
   using LaMarvin.Windows.Forms;

   public partial class Externinator : System.Windows.Forms.Form {

      //**************************
      //**** DRIVER FUNCTIONS ****
      //**************************

      #region DRIVER FUNCTIONS

      [STAThread]
      private static void Main(string[] args) {
         // The value returned by Utils.setPath for the command-line arguments goes to the form
         // constructor, and Application.Run blocks until that form closes.
         Application.Run (new Externinator(Utils.setPath(args)));
      }

      //***********************
      //**** NETWORK STUFF ****
      //***********************

      #region NETWORK STUFF

      // Open a connection to the BTV license manager on this computer
      private void connectToLicenseManager(string newHostName, int newPort, string newPassword) {

         // A new license manager replaces any earlier one, and Reconnect later reuses this
         // instance for its Logon calls.
         licenseManager = new BTVLicenseManager(newHostName, newPort);
         // Any exception in the block counts as a failed connection, including a failed version
         // parse or a rejected logon, and it leaves objPara.Connected false.
         try {
            // Attempt the connection and get the BTV version number
            myLog("Connecting to http://" + newHostName + ":" + System.Convert.ToString(newPort) + ".");
            lblBTVVersion.Text = licenseManager.GetVersionNumber();
            // Only the first three characters of the trimmed version text are converted, so
            // "4.9.2" gives 4.9. A version string shorter than three characters makes Substring
            // throw, which falls into the failure branch.
            objPara.VersionBTV = System.Convert.ToSingle(Utils.FixDecimal(lblBTVVersion.Text.Trim().Substring(0, 3)));
            licenseManager.Logon(objPara.NetworkLicense, newPassword);
            objPara.Connected = true;
            // LastConnect is stored in FILETIME units (100 ns ticks), which is the base that
            // Reconnect's five-minute throttle compares against.
            objState.LastConnect = System.DateTime.Now.ToFileTime();
         } catch {
            // Connection failed, report it.
            myLog("Failed to connect.");
            // The message box closes on its own after objPara.TimeOut, so startup does not block
            // indefinitely.
            MessageBoxEx.Show(objText.NoConnect + " http://" + newHostName + ":" + System.Convert.ToString(newPort), objPara.TimeOut);
            objPara.Connected = false;
         }
      }
      #endregion

      #endregion

      //**********************
      //**** FILL CONTROLS ***
      //**********************

      #region FILL CONTROLS


      private void fillConfiguration() {
         // Copies the loaded parameter values into the configuration tab; the port is the only
         // numeric value, and it is converted to text.
         confLanguage.Text = objPara.Language;
         confPassword.Text = objPara.Password;
         confPort.Text = System.Convert.ToString(objPara.Port);
         confRefresh.Text = objPara.RefreshTimer;
         confServer.Text = objPara.HostName;
         cbAutoLaunch.Checked = objPara.AutoLaunch;
         cbLaunchMin.Checked = objPara.LaunchMin;
         tbLaunchDelay.Text = objPara.LaunchDelay.ToString();
         linkWeb.Text = myLink;
         linkDonations.Text = myDonation;
      }


      /// <summary>
      /// Reads from currentDVICOBag, which must already point to the selected channel; each key is
      /// read through the bag helper's indexer.
      /// </summary>
      private void fillDVICOChannel() {
         tbDVICOCh.Text = currentDVICOBag["Channel"];
         tbDVICOUniqueChannelID.Text = currentDVICOBag["UniqueChannelID"];
         tbDVICOStation.Text = currentDVICOBag["StationName"];
         tbDVICORF.Text = currentDVICOBag["RF"];
         tbDVICOProgram.Text = currentDVICOBag["Program"];
      }

      /// <summary>
      /// With no type given, the general channel fields are filled rather than the program fields.
      /// </summary>
      private void fillExtChannel() {
         fillExtChannel("");
      }

      private void fillExtChannel(string myType) {
         // Only the exact string "Program" selects the program-level bag; any other value,
         // including the empty default, fills the general channel boxes from currentChannelBag.
         if (myType == "Program") {
            tbHDHRPrChannel.Text = currentChannelPrBag["Channel"];
            tbHDHRPrID.Text = currentChannelPrBag["UniqueChannelID"];
            tbHDHRPrStation.Text = currentChannelPrBag["StationName"];
            tbHDHRPrRF.Text = currentChannelPrBag["RF"];
            tbHDHRProgram.Text = currentChannelPrBag["Program"];
         } else {
            tbChannelCh.Text = currentChannelBag["Channel"];
            tbChannelUniqueID.Text = currentChannelBag["UniqueChannelID"];
            tbChannelStation.Text = currentChannelBag["StationName"];
            tbChannelAudio.Text = currentChannelBag["AudioPID"];
            tbChannelRf.Text = currentChannelBag["RF"];
            tbChannelPID.Text = currentChannelBag["PMTPID"];
            tbChannelVideo.Text = currentChannelBag["VideoPID"];
         }
      }

      /// <summary>
      /// Fills the recording fields with a preset. Choice 0 clears the command fields, choice 1
      /// loads one program's command line, and any other value, including 3 when no saved XML
      /// exists, loads the last preset.
      /// </summary>
      private void Fill_Firewire(int choice) {
         // Closing commands and extra info are enabled for every preset except the empty one,
         // while the tuner-channel option is enabled only for preset 1.
         cbAddInfo.Checked = (choice != 0);
         cbBlock.Checked = true;
         cbClosing.Checked = (choice != 0);
         cbDelayRec.Checked = false;
         cbDelOrig.Checked = true;
         cbTunerChannel.Checked = (choice == 1);

         // A channel-change executable is filled in only for choice 2 and above; choices 0 and 1
         // leave it empty.
         tbChannelChange.Text = (choice >= 2) ? @"C:\Program Files\VideoLAN\VLC\channelw.exe" : "";

         switch (choice) {
            case 0: {
                  tbClosing.Text = "";
                  tbExec.Text = "";
                  tbPara1.Text = "";
                  tbPara2.Text = "";
                  tbTunerChannel.Text = "";
                  break;
               }
            case 1: {
                  tbClosing.Text         = "/StopRecording";
                  tbExec.Text            = @"C:\Program Files\ProgDVB\ProgDVB.exe";
                  // The verbatim strings open a double quote here and close it in Para2, so the
                  // recording file name inserted between the two parameters ends up quoted.
                  tbPara1.Text           = @"/StartRecord:""";
                  tbPara2.Text           = @"""";
                  tbTunerChannel.Text    = "/CH:";
                  break;
               }
            default: {
                  tbClosing.Text         = "vlc:quit";
                  tbExec.Text            = @"C:\Program Files\VideoLAN\VLC\vlc.exe";
                  // The doubled quotes inside the verbatim strings produce literal quote
                  // characters, so the device names and the output URL are quoted on the generated
                  // command line, with the file name appended between Para1 and Para2.
                  tbPara1.Text           = @"dshow:// :dshow-vdev=""" + "Motorola AV/C Tuner Device" + @""" :dshow-adev="""""
                                         + @" :dshow-size="""" :sout=#duplicate{dst=std{access=file,mux=ts,url=""";
                  tbPara2.Text           = @"""}} -I dummy -dummy-quiet";
                  tbTunerChannel.Text    = "/v 2";
                  break;
               }
         }
      }

      /// <summary>
      /// Reads server settings through a new BTVSettings client built from the configured host and
      /// port, and shows them on the general tab.
      /// </summary>
      private void fillGeneral() {
         string mySetting;

         BTVSettings myBTVSettings = new BTVSettings(objPara.HostName, objPara.Port);

         // Set Auto Transcode Option for HD Content - 0.75 - beta 2

         mySetting = myGetProperty(myBTVSettings, "AutoTranscodeHD");

         // DefaultFolder is stored in objPara instead of a control. The web admin option has to be
         // numeric text, because it is converted directly to a combo index.
         tbRecentRec.Text = myGetProperty(myBTVSettings, "RecentRecsDays");
         tbWebTimeout.Text = myGetProperty(myBTVSettings, "WebServiceTimeout");
         tbPadding.Text = myGetProperty(myBTVSettings, "Pad");
         objPara.DefaultFolder = myGetProperty(myBTVSettings, "StoreDefault");
         cboxWebAdmin.SelectedIndex = System.Convert.ToInt32(myGetProperty(myBTVSettings, "WebAdminOption"));

         cbSmartSkip.Checked = myGetPropertyAsBool(myBTVSettings, "GenChapterList");
         cbOffPeak.Checked = myGetPropertyAsBool(myBTVSettings, "GenChapterListDeferred");
         cbShowSqueeze.Checked = myGetPropertyAsBool(myBTVSettings, "AutoTranscode");

         // The HD auto-transcode box is checked only when the setting is exactly "1"; any other
         // value, including empty, leaves it unchecked.
         cbAutoHD.Checked = mySetting == "1";
      }

      private void fillGuideData() {
         BTVGuideData myGuideData = new BTVGuideData(objPara.HostName, objPara.Port);
         BTVGuideUpdater GuideUpdater = new BTVGuideUpdater(objPara.HostName, objPara.Port);

         // All times here are FILETIME values (100 ns ticks), so they can be compared directly
         // with the server values.
         UInt64 myTimeNow = System.Convert.ToUInt64(System.DateTime.Now.ToFileTime());

         UInt64 myDataExtent = myGetDataExtents(myGuideData);
         UInt64 myLastTime = myGetLastUpdateTime(myGuideData);
         UInt64 myNextTime = myGetNextUpdate(GuideUpdater);

         lblLastDayData.Text = Utils.DateToText(myDataExtent.ToString());
         lblLastGuideDate.Text = Utils.DateToText(myLastTime.ToString());

         // A next-update time of 0, or one already in the past, is shown as the localized "never"
         // text instead of a date.
         if ((myNextTime == 0) || (myTimeNow > myNextTime)) {
            lblNextGuideDate.Text = objText.Never;
         } else { 
            lblNextGuideDate.Text = Utils.DateToText(myNextTime.ToString());
         }
      }

      /// <summary>
      /// Picks the first live TV session. When there is none, it picks the first active recording
      /// instead. Either choice becomes currentSessionBag and starts the signal timer.
      /// </summary>
      private void Fill_SignalTab() {

         BTVLiveTVManager mySigMgr = new BTVLiveTVManager(objPara.HostName, objPara.Port);
         PVSPropertyBag[] mySessArray = myGetSessions(mySigMgr);

         if (mySessArray.Length > 0) {
            // The loop with an immediate break just takes the first element of the non-empty
            // array.
            foreach (PVSPropertyBag item in mySessArray) {
               currentSessionBag = new PropertyBagHelper(item);
               signalTimer.Start();
               break;
            }
         } else {

            BTVDispatcher myDispatcher = new BTVDispatcher(objPara.HostName, objPara.Port);
            PVSPropertyBag[] myActArray = myGetActiveRecordings(myDispatcher);

            if (myActArray.Length > 0) {
               foreach (PVSPropertyBag item in myActArray) {
                  currentSessionBag = new PropertyBagHelper(item);
                  signalTimer.Start();
                  break;
               }
            } else {
               // Current Tuner not on air.
               resetTunerTab();
               btnSignalUpdate.Visible = true;
            }
         }
      }

      /// <summary>
      /// Each tuner type fills its own controls. An empty Tuner value clears that type's list and
      /// stops its executable, but only outside the reading phase, so loading settings never kills
      /// running processes.
      /// </summary>
      private void Fill_Tuner(ClassTuner myTuner) {
         switch (myTuner.Type) {
            case "DVB":
               tbDVBScript.Text = myTuner.Executable;

               // Tuner holds a numeric index as text; Convert.ToInt32 throws if it is not a
               // number.
               if (myTuner.Tuner != "") {
                  addATuner(DVBListView, System.Convert.ToInt32(myTuner.Tuner), myTuner);
               } else {
                  DVBListView.Items.Clear();
                  if (!objState.Reading) {
                     stopExec(myTuner.Type);
                  }
               }
           break;
            case "Firewire":
               cbBlock.Checked = myTuner.BlockRecording;
               cbClosing.Checked = myTuner.EnableClosing;
               cbDelayRec.Checked = myTuner.EnableDelay;
               // An empty or "0" delay leaves the combo without a selection (-1); otherwise the
               // number is used directly as the index, so "3" selects the fourth entry.
               cbDelay.SelectedIndex = (myTuner.Delay == "" || myTuner.Delay == "0") ? -1 : System.Convert.ToInt32(myTuner.Delay);
               cbDelOrig.Checked = myTuner.DeleteOriginal;
               cbTunerChannel.Checked = myTuner.EnableChannel;

               tbChannelChange.Text = myTuner.Executable2;
               tbClosing.Text = myTuner.Closing;
               tbExec.Text = myTuner.Executable;
               tbPara1.Text = myTuner.Parameters;
               tbPara2.Text = myTuner.Parameters2;
               tbTunerChannel.Text = myTuner.Channel;

               if (myTuner.Tuner != "") {
                  addATuner(TunerListView, System.Convert.ToInt32(myTuner.Tuner), myTuner);
               } else {
                  TunerListView.Items.Clear();
                  if (!objState.Reading) {
                     stopExec(myTuner.Type);
                  }
               }
               break;
            case "HDHR":
               cbHDHRHrc.Checked = myTuner.HRCCable;
               cbTunerRea.Checked = myTuner.TunerRea;

               tbExecHDHR.Text = myTuner.Executable;
               tbExecHDHR1.Text = myTuner.Executable2;

               if (myTuner.Tuner != "") {
                  // The HDHR tuners are added as a set from tunerHDHR instead of a single index.
                  addHDHRTuners();
               } else {
                  HDHRListView.Items.Clear();
                  if (!objState.Reading) {
                     // HDHR has two executables, one for each device tuner, so both are stopped.
                     stopExec("HDHR0");
                  }
                  if (!objState.Reading) {
                     stopExec("HDHR1");
                  }
               }
               break;
            case "QAM":
               cbDVICODual.Checked = myTuner.DVICODual;
               tbQAMFile.Text = myTuner.Executable;
               // The QAM tuner reuses its Executable field for the path shown in the file box.
               if (myTuner.Tuner != "") {
                  addATuner(QAMListView, System.Convert.ToInt32(myTuner.Tuner), myTuner);
               } else {
                  QAMListView.Items.Clear();
                  if (!objState.Reading) {
                     stopExec(myTuner.Type);
                  }
               }
               break;
         }
      }

      /// <summary>
      /// Shows the tuner bag selected in cbTunerList; with no selection (index -1) it returns and
      /// leaves the tab unchanged.
      /// </summary>
      private void Fill_TunerTab() {
         if (cbTunerList.SelectedIndex == -1) {
            return;
         }

         PropertyBagHelper currentTunerBag = TunerBag[cbTunerList.SelectedIndex];

         tbTunerName.Text = currentTunerBag["VideoDeviceFriendlyName"];
         tbTunerFriendly.Text = currentTunerBag["Name"];
         // The lineup combo index comes from the tuner's "UserLineup" value, ranked within
         // LineupBag.
         cboxChannelLineup.SelectedIndex = LineupBag.Rank(currentTunerBag, "UserLineup");
         tbTuningFile.Text = currentTunerBag["TuningFilename"];
         tbRemote.Text = currentTunerBag["TVRFile"];
         tbWait.Text = currentTunerBag["TransmissionWait"];
         // Keeps the text after the first backslash, so "Card\Line In" shows "Line In". With no
         // backslash, IndexOf gives -1, the start becomes 0 and the whole name is kept.
         tbAudio.Text = currentTunerBag["AudioDeviceName"].Substring(currentTunerBag["AudioDeviceName"].IndexOf('\\') + 1).Trim();

         // Each flag is applied only when the bag has a value, so an empty entry leaves the
         // checkbox as it was. A non-empty value must parse as a Boolean, or Convert throws.
         if (currentTunerBag["SupportDivX"] != "") {
            cbDivX.Checked = System.Convert.ToBoolean(currentTunerBag["SupportDivX"]);
         }

         if (currentTunerBag["SupportMPEG2ProgramStream"] != "") {
            cbMPEG2.Checked = System.Convert.ToBoolean(currentTunerBag["SupportMPEG2ProgramStream"]);
         }
         if (currentTunerBag["SupportMPEG2TransportStream"] != "") {
            cbTS.Checked = System.Convert.ToBoolean(currentTunerBag["SupportMPEG2TransportStream"]);
         }
         if (currentTunerBag["SupportWindowsMedia"] != "") {
            cbWMV.Checked = System.Convert.ToBoolean(currentTunerBag["SupportWindowsMedia"]);
         }
         if (currentTunerBag["USB"] != "") {
            cbUSB.Checked = System.Convert.ToBoolean(currentTunerBag["USB"]);
         }
         if (currentTunerBag["UseEnter"] != "") {
            cbUseEnter.Checked = System.Convert.ToBoolean(currentTunerBag["UseEnter"]);
         }
         if (currentTunerBag["RepeatRate"] != "") {
            // The stored repeat rate is 1-based and the combo is 0-based, so "2" selects index 1.
            cboxRepRate.SelectedIndex = System.Convert.ToInt32(currentTunerBag["RepeatRate"]) - 1;
         }
      }

      #endregion

      //********************************
      //**** NOTE YOU, GLORIOUS ICON ***
      //********************************

      #region  ICON

      private void myIcon() {
         // The tray icon uses the form title as its tooltip and loads the icon as an embedded
         // resource scoped to this form's type.
         myNotifyIcon = new NotifyIcon();
         myNotifyIcon.Text = this.Text;
         myNotifyIcon.Visible = true;
         myNotifyIcon.Icon = new System.Drawing.Icon(this.GetType(), "BTV-Externinator.ico");

         // The tray icon reuses m_menu as its context menu, and a double-click goes to
         // myNotifyIcon_DoubleClick.
         myNotifyIcon.ContextMenu    = m_menu;
         myNotifyIcon.DoubleClick    += new System.EventHandler(myNotifyIcon_DoubleClick);
      }

      #endregion

      //****************************
      //**** UTILITY FUNCTIONS *****
      //****************************

      #region UTILITY FUNCTIONS

      private void myClear(string myCondition) {
         // Only the "Upcoming" condition is handled; it clears both the upcoming list view and its
         // list box, and any other value does nothing.
         if (myCondition == "Upcoming") {
            UpcomingListView.Items.Clear();
            lbUpcoming.Items.Clear();
         }
      }

      #endregion

      //*******************************
      //**** FORM EVENT CONTROLS ******
      //*******************************

      #region FORM CONTROLS

      private void Externinator_Closed(object sender, System.EventArgs e) {
         // Saves the parameters on close only when objPara.Saved is false, so unchanged settings
         // are not rewritten.
         myLog("Closing BTV-Externinator");
         if (!objPara.Saved) {
            objPara.SaveToFile();
         }
      }

      /// <summary>
      /// Finishes startup after Externinator_Load. A failed connection sends the user to the
      /// configuration parameters tab, while success fills the tabs from the server.
      /// </summary>
      private void Externinator_Init() {
         connectToLicenseManager(objPara.HostName, objPara.Port, objPara.Password);
         if (!objPara.Connected) {
            tabControlMain.SelectedTab = tabConfiguration;
            tabControlConfig.SelectedTab = tabParameters;
         } else {
            autoFill();
         }
         // These steps run after autoFill, so handlers fired while controls were filled still saw
         // Reading as true. Clearing it here enables saving and executable control for later user
         // changes.
         objPara.Saved = true;
         objState.Reading = false;
         tabControlMain.Enabled = true;
         // DecreaseWait balances the AddWait call made in Externinator_Load.
         DecreaseWait();
      }

      /// <summary>
      /// Reads saved parameters before the size and location are applied, because both come from
      /// objPara.
      /// </summary>
      private void Externinator_Load(object sender, System.EventArgs e) {
         AddWait();
         this.ResizeRedraw = true;
         myLog("Starting BTV-Externinator " + version);
         objPara.ReadFromFile();

         this.ClientSize      = new System.Drawing.Size(objPara.Width, objPara.Height);
         this.Location        = new System.Drawing.Point(objPara.LocationX, objPara.LocationY);

         // Tabs stay disabled until Externinator_Init re-enables them after the connection
         // attempt; the launchExterninator timer is started here.
         tabControlMain.Enabled = false;
         launchExterninator.Start();
      }

      /// <summary>
      /// Retries the logon on the existing license manager. myType only labels the log lines.
      /// </summary>
      private void Reconnect(string myType) {
         long myTick = System.DateTime.Now.ToFileTime();
         // 5 × 60 × 10,000,000 ticks of 100 ns equals 300 seconds. An attempt within five minutes
         // of the last one returns without trying.
         if (myTick < (objState.LastConnect + (5L * 60 * 10000000))) {  // * wait at least five minutes between attempts.
            return;
         }

         try {
            // Attempt the connection and get the BTV version number
            myLog(myType + ": Connecting to http://" + objPara.HostName + ":" + System.Convert.ToString(objPara.Port) + ".");
            licenseManager.Logon(objPara.NetworkLicense, objPara.Password);

            objPara.Connected = true;
            objState.LastConnect = myTick;
         } catch {
            // Connection failed, report it.
            myLog(myType + ": Failed to connect.");
            objPara.Connected = false;
            // The timestamp is updated on failure too, so a server that is down is retried at most
            // once every five minutes.
            objState.LastConnect = myTick;
         }
      }

      /// <summary>
      /// Applies one saved key/value pair to its control. Keys are trimmed and compared in lower
      /// case, and unknown keys are ignored. Boolean keys need "true" or "false" text, or
      /// Convert.ToBoolean throws.
      /// </summary>
      private void setGeneral(string myProperty, string myValue) {
         Font newFont;

         switch (myProperty.Trim().ToLower()) {
            case "autoexec": {
               cbAutoEx.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "autoexecdvb": {
               cbAutoExDVB.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "autoexecqam": {
               cbAutoExQAM.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "autoexechdhr": {
               cbAutoExHDHR.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "autoguideupdate": {
               cbAutoGuide.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "dailyupdate": {
               cboxDailyUpdate.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "dailyupdatetime": {
               try {
                  // A time missing from the list gives IndexOf -1, which clears the selection. The
                  // catch resets the selection to the first entry when the assignment throws.
                  cbDailyUpdate.SelectedIndex = cbDailyUpdate.Items.IndexOf(myValue);
               } catch {
                  cbDailyUpdate.SelectedIndex = 0;
               }
               break;
            }
            case "enablepartialguide": {
               cbPartialGuide.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "logfile": {
               cbLogFile.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "rebootafterupdate": {
               cbReboot.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "showepnumber": {
               cbShowEpisodeNumber.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "useinprogress": {
               cbInProgress.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "usetunername": {
               cbTunerName.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "confbackcolor": {
               Background.Color = Utils.ColorFromText(myValue);
               break;
            }
            case "listbackcolor": {
               listBackground.Color = Utils.ColorFromText(myValue);
               break;
            }
            case "fontcolor": {
               colorFont.Color = Utils.ColorFromText(myValue);
               break;
            }
            case "listfontcolor": {
               colorFontList.Color = Utils.ColorFromText(myValue);
               break;
            }
            case "fontpages": {
               // The header label gets a bold variant of the font and the page gets the plain one,
               // both derived from the current page font.
               lblFontColors.Font = Utils.changeFontBold(myValue, tabConfiguration.Font);
               tabConfiguration.Font = Utils.changeFont(myValue, tabConfiguration.Font);
               break;
            }
            case "sizefontpages": {
               // The size text is passed through Utils.FixDecimal before conversion. The font
               // keeps its family but takes the new size, and the spin box shows the same value.
               newFont = new Font(tabConfiguration.Font.Name, System.Convert.ToSingle(Utils.FixDecimal(myValue)));
               numUpDownFont.Value = System.Convert.ToDecimal(Utils.FixDecimal(myValue));
               tabConfiguration.Font = newFont;
               break;
            }
            case "fontlists": {
               RecentListView.Font = Utils.changeFont(myValue, RecentListView.Font);
               break;
            }
            case "sizefontlists": {
               newFont = new Font(RecentListView.Font.Name, System.Convert.ToSingle(Utils.FixDecimal(myValue)));
               numUpDownList.Value = System.Convert.ToDecimal(Utils.FixDecimal(myValue));
               RecentListView.Font = newFont;
               break;
            }
            // "tuner" and "firewire" are synonyms; both set the Firewire tuner index and add it to
            // the list.
            case "tuner":
            case "firewire": {
               if (myValue != "") {
                  tunerFirewire.Tuner = myValue;
                  addATuner(TunerListView, System.Convert.ToInt32(myValue), tunerFirewire);
               }
               break;
            }
            case "dvbtuner": {
               if (myValue != "") {
                  tunerDVB.Tuner = myValue;
                  addATuner(DVBListView, System.Convert.ToInt32(myValue), tunerDVB);
               }
               break;
            }
            case "hdhrtuner": {
               if (myValue != "") {
                  // HDHR entries accumulate: each key adds a tuner, recounts, and rebuilds the
                  // HDHR list.
                  tunerHDHR.Add(myValue);
                  tunerHDHR.Recount();
                  addHDHRTuners();
               }
               break;
            }
            case "qamtuner": {
               if (myValue != "") {
                  tunerQAM.Tuner = myValue;
                  addATuner(QAMListView, System.Convert.ToInt32(myValue), tunerQAM);
               }
               break;
            }
            case "dvicoearlystop": {
               // These are unsigned values, so negative or non-numeric text makes the conversion
               // throw.
               tunerQAM.EarlyStop = System.Convert.ToUInt64(myValue);
               break;
            }
            case "dvicoearlyadd": {
               tunerQAM.EarlyAdd = System.Convert.ToUInt64(myValue);
               break;
            }
            case "customfile": {
               tbCustomPostProc.Text = myValue;
               break;
            }
            case "custom": {
               cbCustomPostProc.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "hdhrdevice": {
               tbHDHRDevice.Text = myValue;
               break;
            }
            case "hidefile": {
               cbHideFile.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "allowsmartskip": {
               cbAllowSmartSkip.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "allowshowsqueeze": {
               cbAllowShowSqueeze.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "debug": {
               cbDebug.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
            case "addinfo": {
               cbAddInfo.Checked = System.Convert.ToBoolean(myValue);
               break;
            }
         }
      }

      #endregion

      #region COLOR CONTROLS

      /// <summary>
      /// The color handlers apply the chosen color at once, but they persist it only outside the
      /// reading phase, so loading settings does not write the file back.
      /// </summary>
      private void ColorChanged(object sender, System.EventArgs e) {
         tabConfiguration.BackColor = Background.Color;
         if (!objState.Reading) {
            SaveControlsToFile();
         }
      }

      private void ColorChangedList(object sender, System.EventArgs e) {
         RecentListView.BackColor = listBackground.Color;
         if (!objState.Reading) {
            SaveControlsToFile();
         }
      }

      private void ColorChangedFont(object sender, System.EventArgs e) {
         tabConfiguration.ForeColor = colorFont.Color;
         if (!objState.Reading) {
            SaveControlsToFile();
         }
      }

      /// <summary>
      /// Rejects five colors that the list uses for its own meanings; the rejected color is neither
      /// applied to the list nor saved.
      /// </summary>
      private void ColorChangedFontList(object sender, System.EventArgs e) {
         // These colors are 'natively' used
         // for other functions on BTV pages.
         if (colorFontList.Color == Color.Red || colorFontList.Color == Color.OrangeRed || colorFontList.Color == Color.DimGray
             || colorFontList.Color == Color.Green || colorFontList.Color == Color.Blue) {
            MessageBoxEx.Show(objText.ColorRestriction, objPara.TimeOut);
         } else {
            RecentListView.ForeColor = colorFontList.Color;
            if (!objState.Reading) {
               SaveControlsToFile();
            }
         }
      }

      /// <summary>
      /// Saves only when the resulting font object differs from the previous one.
      /// </summary>
      private void m_fontCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
         Font myOld = tabConfiguration.Font;

         lblFontColors.Font = Utils.changeFontBold(m_fontCombo, tabConfiguration.Font);
         tabConfiguration.Font = Utils.changeFont(m_fontCombo, tabConfiguration.Font);
         if (tabConfiguration.Font != myOld) {
            if (!objState.Reading) {
               SaveControlsToFile();
            }
         }
      }

      private void m_fontListCombo_SelectedIndexChanged(object sender, System.EventArgs e) {
         Font myOld = RecentListView.Font;

         RecentListView.Font = Utils.changeFont(m_fontListCombo, RecentListView.Font);
         if (RecentListView.Font != myOld) {
            if (!objState.Reading) {
               SaveControlsToFile();
            }
         }
         // Columns are resized after every font change, whether or not it was saved.
         colResizeAll();
      }

      private void numUpDownFont_ValueChanged(object sender, System.EventArgs e) {
         tabConfiguration.Font = new Font(tabConfiguration.Font.Name, System.Convert.ToSingle(numUpDownFont.Value), tabConfiguration.Font.Style);
         // The header label stays 1.5 points larger than the page font, so a size of 9 gives 10.5.
         lblFontColors.Font = new Font(lblFontColors.Font.Name, System.Convert.ToSingle(numUpDownFont.Value) + 1.5F, lblFontColors.Font.Style);
         if (!objState.Reading) {
            SaveControlsToFile();
         }
      }

      private void numUpDownList_ValueChanged(object sender, System.EventArgs e) {
         RecentListView.Font = new Font(RecentListView.Font.Name, System.Convert.ToSingle(numUpDownList.Value), RecentListView.Font.Style);
         colResizeAll();
         if (!objState.Reading) {
            SaveControlsToFile();
         }
      }

      #endregion
      #region COMBOBOX CONTROLS

      private void cbDailyUpdate_SelectedIndexChanged(object sender, System.EventArgs e) {
         if (!objState.Reading) {
            SaveControlsToFile();
         }

         // A chosen daily time with both guide options checked turns off the manual refresh
         // interval and rebuilds the timer; otherwise the interval field is enabled again.
         if ((cbDailyUpdate.Text != "") && cbAutoGuide.Checked && cboxDailyUpdate.Checked) {
            confRefresh.Enabled = false;
            changeTimer();
         } else {
            confRefresh.Enabled = true;
         }
      }

      private void cbTuner_SelectedIndexChanged(object sender, System.EventArgs e) {
         // The upcoming list is rebuilt from the current UpcomingBag for the newly chosen tuner.
         Fill_ListView(UpcomingBag);
      }

      private void cbTunerList_SelectedIndexChanged(object sender, System.EventArgs e) {
         Fill_TunerTab();
      }

      /// <summary>
      /// Template marks that controls are being filled from a preset. It is reset before the
      /// Firewire handler runs.
      /// </summary>
      private void cboxTemplate_SelectedIndexChanged(object sender, System.EventArgs e) {
         objState.Template = true;
         string myFile = objPara.Path + @"BTV-Externinator.xml";
         int choice = cboxTemplate.SelectedIndex;
         // Choice 3 reloads the saved XML only when it exists; without it, the default branch of
         // Fill_Firewire loads the last preset.
         if ((choice == 3) && (System.IO.File.Exists(myFile))) {
            ReadControlsFromFile();
         } else {
            Fill_Firewire(choice);
         }
         objState.Template = false;
         // Runs the Firewire checkbox handler so that the dependent controls react to the newly
         // filled values.
         cbFirewire_CheckedChanged(sender, e);
      }

      #endregion
   }
}
