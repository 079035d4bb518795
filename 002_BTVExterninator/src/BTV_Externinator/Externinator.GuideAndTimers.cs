/*
 * Schedules timers around recordings on external tuners (Firewire, two HDHR tuners, QAM), starts
 * guide updates or a reboot when no recording or live TV is near, builds the property bags the
 * form shows, and reads and writes a QAM program database through OLE DB. Recording bags with
 * ActualStart and ActualDuration go into changeExecTimer and changeEndTimer. These keep the bag in
 * a per-tuner field and set the matching launch or closing timer from file-time tick differences.
 * closeHDHR later reads the HDHRTuner prefix that changeExecTimer stored. startUnHide stores a
 * file path for the unHide timer handlers, which set that file's attributes back to Normal.
 */
using System;
using System.IO;
using System.Timers;
using System.Diagnostics;
using System.Windows.Forms;
using BeyondTVLibrary;
using Melmetec;
using Melmetec.Classes;
using Melmetec.Tools;

namespace BTV_Externinator
{
	public partial class Externinator : Form {
		/// <summary>
		/// Elapsed handler for the HDHR0 unhide timer, which startUnHide starts after it stores the
		/// path. The existence check lets the handler do nothing when the file is gone or no path
		/// was set.
		/// </summary>
		private void unHideHDHR0Timer_Event(object sender, ElapsedEventArgs e) {
			if (File.Exists(unHideHDHR0)) {
				myLog("HDHR0: Setting the recorded file as Normal, again!");
				File.SetAttributes(unHideHDHR0, FileAttributes.Normal);
			}
		}

		private void unHideHDHR1Timer_Event(object sender, ElapsedEventArgs e) {
			if (File.Exists(unHideHDHR1)) {
				myLog("HDHR1: Setting the recorded file as Normal, again!");
				File.SetAttributes(unHideHDHR1, FileAttributes.Normal);
			}
		}

		private void unHideQAMTimer_Event(object sender, ElapsedEventArgs e) {
			if (File.Exists(unHideQAM)) {
				myLog("QAM: Setting the recorded file as Normal, again!");
				File.SetAttributes(unHideQAM, FileAttributes.Normal);
			}
		}

		/// <summary>
		/// Runs a BeyondTV guide update only when none is running, no live TV session is open, no
		/// recording falls within the next hour, and the last update is at least an hour old.
		/// </summary>
		private void autoGuideUpdate() {
			// DateTime.ToFileTime counts 100-ns ticks, so 36,000,000,000 ticks is 3,600 seconds.
			// All comparisons below are in these ticks.
			ulong myUpdateDuration = 36000000000ul; // one hour
			BTVGuideData myBTVGuideData = new BTVGuideData(objPara.HostName, objPara.Port);
			BTVGuideUpdater myBTVGuideUpdater = new BTVGuideUpdater(objPara.HostName, objPara.Port);
			BTVLiveTVManager myBTVLiveTVManager = new BTVLiveTVManager(objPara.HostName, objPara.Port);
			PropertyBagHelper myProperties = new PropertyBagHelper();
			string myMessage = "";
			string myStage;
			// Progress is read before any check. A value below 100 means an update is already
			// running, and the first branch shows it.
			uint myPercentComplete = myGetProgress(myBTVGuideUpdater, out myStage, out myMessage);
			ulong myTimeNow = Convert.ToUInt64(DateTime.Now.ToFileTime());
			ulong myUpdateStart;

			myGetDataExtents(myBTVGuideData);
			myUpdateStart = myGetLastUpdateTime(myBTVGuideData);
			myGetNextUpdate(myBTVGuideUpdater);
			// Start and Duration describe the window from now to one hour ahead, which
			// ShowInConflict checks against upcoming recordings.
			myProperties["Start"] = myTimeNow.ToString();
			myProperties["Duration"] = myUpdateDuration.ToString();

			// Can't start a Guide update while one is running
			if (myPercentComplete < 100) {
				myLog("GUIDE_UPDATE: Cancelled, Guide update already in progress");
				pbUpdate.Visible = true;
				lblProgress.Visible = true;
				lblProgress.Text = myPercentComplete + "% - " + myMessage;
				pbUpdate.Value = Convert.ToInt32(myPercentComplete);
				btnUpdateGuide.Enabled = false;
				objState.Updating = "Running";
				guideTimer.Start();
				return;
			}
			// Live TV has priority
			if (myGetSessions(myBTVLiveTVManager).Length > 0) {
				myLog("GUIDE_UPDATE: Cancelled, live TV was in use");
				return;
			}

			if (UpcomingBag.ShowInConflict(myProperties) != "") {
				myLog("GUIDE_UPDATE: Cancelled due to a recording within one hour");
				return;
			}

			// Cancels if the last update ended less than one hour before now.
			if (myUpdateStart + myUpdateDuration > myTimeNow) {
				myLog("GUIDE_UPDATE: Cancelled, last update was less than one hour ago");
				return;
			}

			// A full "Clean" update runs after 11 hours, or after 5 hours when partial updates are
			// off. Example: an update 6 hours ago with the box unchecked gives Clean, and with it
			// checked gives DiffUpdate. An update 3 hours ago with the box unchecked falls to the
			// cancel branch.
			if ((myUpdateStart + 11ul * myUpdateDuration < myTimeNow) ||
				((myUpdateStart + 5ul * myUpdateDuration < myTimeNow) && !cbPartialGuide.Checked)) {
				// Clean update
				myLog("GUIDE_UPDATE: Starting a full Guide update");
				myGuideUpdateStart(myBTVGuideUpdater, "Clean");
			} else if (cbPartialGuide.Checked) {
				// Incremental Guide update
				myLog("GUIDE_UPDATE: Starting an incremental Guide update");
				myGuideUpdateStart(myBTVGuideUpdater, "DiffUpdate");
			} else {
				myLog("GUIDE_UPDATE: Cancelled, incremental Guide update disabled");
				return;
			}

			myPercentComplete = myGetProgress(myBTVGuideUpdater, out myStage, out myMessage);
			pbUpdate.Visible = true;
			lblProgress.Visible = true;
			lblProgress.Text = myPercentComplete + "% - " + myMessage;
			// The bar starts at 0 even though a first progress value was just read. Only the label
			// shows that value.
			pbUpdate.Value = 0;
			btnUpdateGuide.Enabled = false;
			objState.Updating = "Start";
			guideTimer.Start();
		}

		/// <summary>
		/// Sets the timer to fire myOffSet ticks before ActualStart + ActualDuration, dividing the
		/// remaining ticks by inmSec. Math.Max keeps the interval at least 1, because
		/// System.Timers.Timer rejects an interval of zero or less, and an end time already past
		/// would give one.
		/// </summary>
		private void updateTimer(System.Timers.Timer thisTimer, PropertyBagHelper myBag, ulong myOffSet) {
			thisTimer.Interval = Math.Max(1.0, (Convert.ToDouble(myBag["ActualStart"]) + 
				Convert.ToDouble(myBag["ActualDuration"]) - 
				Convert.ToDouble(DateTime.Now.ToFileTime()) - myOffSet) / inmSec);
		}

		private void changeEndTimer(string myType, PropertyBagHelper myBag) {
			// Convert.ToUInt64 throws if the padding box is empty, negative or not a number.
			ulong myPadding = Convert.ToUInt64(tbPadding.Text);
			// The offset is the padding in minutes scaled by oneMin, so the closing timer fires
			// that much before the scheduled end.
			ulong myOffSet = myPadding * oneMin;
			System.Timers.Timer closingTimer = new System.Timers.Timer();
			
			// Each type stores its bag in its own shared field and picks its own closing timer.
			// Firewire and HDHR add 100,000,000 ticks (10 seconds) to the offset. QAM instead adds
			// EarlyStop times a sixtieth of oneMin.
			switch (myType) {
				case "Firewire":
					activeRecBag = myBag;
					closingTimer = closingExecutable;
					myOffSet += 100000000ul;
					break;
				case "HDHR0":
					activeHDHRBag[0] = myBag;
					closingTimer = closingExecutableHDHR0;
					myOffSet += 100000000ul;
					break;
				case "HDHR1":
					activeHDHRBag[1] = myBag;
					closingTimer = closingExecutableHDHR1;
					myOffSet += 100000000ul;
					break;
				case "QAM":
					activeQAMBag = myBag;
					closingTimer = closingExecutableQAM;
					myOffSet += tunerQAM.EarlyStop * oneMin / 60ul;
					break;
			}

			myLog(myType + ": deleting the padding" +
				" at the end of \"" + myBag["DisplayTitle"] + "\" at " +
				Utils.DateToText(myBag["ActualStart"]) + ".");
			updateTimer(closingTimer, myBag, myOffSet);
			closingTimer.Start();
		}
			
		/// <summary>
		/// Stores the recording bag for the tuner type and arms its launch timer to fire myOffSet
		/// before ActualStart. Only QAM sets a non-zero offset, from EarlyAdd.
		/// </summary>
		private void changeExecTimer(string myType, PropertyBagHelper myExecBag) {
			int l;
			double myOffSet = 0.0;
			string myDevice = tbHDHRDevice.Text;
			System.Timers.Timer launchTimer = new System.Timers.Timer();

			switch (myType) {
				case "DVB":
					autoExecDVBBag = myExecBag;
					launchTimer = launchExecutableDVB;
					break;
				case "Firewire":
					autoExecBag = myExecBag;
					launchTimer = launchExecutable;
					break;
				case "HDHR0":
					// findHDHR must find a row here. A result of -1 would make the Items indexer
					// throw.
					l = findHDHR(0);
					myDevice = HDHRListView.Items[l].SubItems[5].Text.Trim();
					autoExecHDHRBag[0] = myExecBag;
					autoExecHDHRBag[0]["HDHRDevice"] = myDevice;
					autoExecHDHRBag[0]["HDHRChannel"] = "HDHR0";
					// HDHRTuner holds the command prefix ending in "/tuner0/". closeHDHR appends
					// "filter ..." and "target ..." to it.
					autoExecHDHRBag[0]["HDHRTuner"] = myDevice + " set /tuner0/";
					autoExecHDHRBag[0]["HDHRGetFilter"] = myDevice + " get /tuner0/program";
					autoExecHDHRBag[0]["HDHRType"] = HDHRListView.Items[l].SubItems[4].Text.Trim();
					launchTimer = launchExecutableHDHR0;
					break;
				case "HDHR1":
					l = findHDHR(1);
					myDevice = HDHRListView.Items[l].SubItems[5].Text.Trim();
					autoExecHDHRBag[1] = myExecBag;
					autoExecHDHRBag[1]["HDHRDevice"] = myDevice;
					autoExecHDHRBag[1]["HDHRChannel"] = "HDHR1";
					autoExecHDHRBag[1]["HDHRTuner"] = myDevice + " set /tuner1/";
					autoExecHDHRBag[1]["HDHRGetFilter"] = myDevice + " get /tuner1/program";
					autoExecHDHRBag[1]["HDHRType"] = HDHRListView.Items[l].SubItems[4].Text.Trim();
					launchTimer = launchExecutableHDHR1;
					break;
				case "QAM":
					autoExecQAMBag = myExecBag;
					launchTimer = launchExecutableQAM;
					myOffSet = tunerQAM.EarlyAdd * oneMin / 60.0;
					break;
			}

			// The bag is stored before this check, so an empty ActualStart still replaces the
			// stored bag but stops the launch timer instead of arming it.
			if (myExecBag["ActualStart"] == "") {
				myLog(myType + ": Nothing to record on the External tuner");
				launchTimer.Stop();
				return;
			}
			// Same tick-to-interval conversion as updateTimer, with a 1 floor so a start time
			// already past fires at once.
			launchTimer.Interval = Math.Max(1.0, (Convert.ToDouble(myExecBag["ActualStart"]) -
				Convert.ToDouble(DateTime.Now.ToFileTime()) - myOffSet) / inmSec);
			launchTimer.Start();
			myLog(myType + ": Setting up to record \"" +
				myExecBag["DisplayTitle"] + "\" at " +
				Utils.DateToText(myExecBag["ActualStart"]) + ".");
		}

		/// <summary>
		/// Converts an interval in hours to timer milliseconds. Example: "1.5" gives 1.5 ×
		/// 3,600,000 = 5,400,000 ms. Zero stops the timer.
		/// </summary>
		private void changeInterval(string textIntervalInHours) {

			try {
				double anInt = Convert.ToDouble(Utils.FixDecimal(textIntervalInHours));

				if (anInt != 0) {
					// A negative value makes the Interval setter throw, so it ends in the catch
					// below, the same as unparsable text.
					myTimer.Interval = anInt * 60 * 60 * 1000;
					if (myTimer.Enabled == false) {
						myTimer.Start();
					}
				} else {
					myTimer.Stop();
				}
				// The setting and the text box are updated only while the refresh box is enabled.
				if (confRefresh.Enabled) {
					objPara.RefreshTimer = textIntervalInHours;
					confRefresh.Text = textIntervalInHours;
				}
			} catch (Exception ex) {
				// On any failure the refresh interval is reset to "0" and the timer stops. The
				// message shows only when its text is set.
				if (objText.UseAnInteger != null) {
					MessageBoxEx.Show(objText.UseAnInteger + ".   " + ex.ToString(), objPara.TimeOut);
				}
				confRefresh.Text = "0";
				objPara.RefreshTimer = "0";
				myTimer.Stop();
			}
		}
		
		/// <summary>
		/// Works out the hours from now until the daily update time picked in cbDailyUpdate and
		/// passes them to changeInterval. Combo index i stands for (i - 1) half-hours past
		/// midnight, so index 3 means 1:00.
		/// </summary>
		private void changeTimer() {
			int i = cbDailyUpdate.Items.IndexOf(cbDailyUpdate.Text);
			float numH = (i - 1) * 0.5f;
			float timeH;
			float timeH2;
			float newHours;

			timeH = DateTime.Now.Hour;
			if (DateTime.Now.AddHours(12.0).Day != DateTime.Now.Day && timeH < 12) {
				timeH += 12;
			}
			timeH2 = timeH + DateTime.Now.Minute / 60.0f;
			// If the chosen time has already passed today, it moves to tomorrow. Example: at
			// 22:30, index 7 gives numH 3.0; 22.5 >= 3, so numH becomes 27 and the interval is 4.5
			// hours.
			if (timeH2 >= numH) {
				numH += 24;
			}
			newHours = (numH - timeH2);

			changeInterval(newHours.ToString());
		}

		/// <summary>
		/// Reboots the host only when the reboot box is checked and enabled, the form is connected,
		/// no live TV session is open, and no recording falls within the next 15 minutes.
		/// </summary>
		private void possibleShutdown() {
			PropertyBagHelper myParameters = new PropertyBagHelper();
			// One hour of file-time ticks divided by 4 gives the 15-minute window passed to
			// ShowInConflict.
			ulong myProbableDead = 36000000000ul / 4ul;  // 15 minutes before shutdown
			BTVLiveTVManager myBTVLiveTVManager = new BTVLiveTVManager(objPara.HostName, objPara.Port);
			bool initiated;

			myParameters["Start"] = DateTime.Now.ToFileTime().ToString();
			myParameters["Duration"] = Convert.ToString(myProbableDead);

			if ((cbReboot.Checked) && (objPara.Connected) && cbReboot.Enabled) {
				if (myGetSessions(myBTVLiveTVManager).Length > 0) {
					myLog("REBOOT: Cancelled, live TV was in use");
					return;
				}
				if (UpcomingBag.ShowInConflict(myParameters) != "") {
					myLog("REBOOT: Cancelled due to a recording within 15 minutes");
					return;
				}
				initiated = InitiateSystemShutdown.Shutdown(objPara.HostName, "BTV-Externinator requested a reboot", 0, true, true);
				// A false result is only logged. The method returns either way, with no retry.
				if (initiated) {
					myLog("REBOOT: Rebooting now");
					return;
				} else {
					myLog("REBOOT: Failed, probably due to a lack of priviledges...");
				}
			}
		}

		/// <summary>
		/// Records which recorded file to unhide and starts the matching unHide timer. An unknown
		/// type is ignored.
		/// </summary>
		private void startUnHide(string myType, string myFile) {
			switch (myType) {
				case "Firewire":
					unHideFirewire = myFile;
					unHideFirewireTimer.Start();
					return;
				case "HDHR0":
					unHideHDHR0 = myFile;
					unHideHDHR0Timer.Start();
					return;
				case "HDHR1":
					unHideHDHR1 = myFile;
					unHideHDHR1Timer.Start();
					return;
				case "QAM":
					unHideQAM = myFile;
					unHideQAMTimer.Start();
					return;
			}
		}
		#region Creating Bags

		/// <summary>
		/// Loads the unified lineup into ChannelsBag and the user lineups into LineupBag. It then
		/// builds one SuperBag of channels per lineup, named by its Guid.
		/// </summary>
		private void Fill_ChannelsBag() {
			BTVSettings myBTVSettings = new BTVSettings(objPara.HostName, objPara.Port);
			int i = 0;

			// Single channel lineup
			ChannelsBag = new SuperBag("Channels", Utils.channelsXMLToBagHelper(myBTVSettings.GetUnifiedLineup()));
			Fill_ComboBox(ChannelsBag);

			// Extended channel lineup
			LineupBag = new SuperBag("Lineup", Utils.lineupXMLToBagHelper(myBTVSettings.GetUserLineups()));
			Fill_Lineup(LineupBag);

			// Multiple channel lineup
			LineupsBag = new SuperBag[LineupBag.Length];
			foreach(PropertyBagHelper myBagHelper in LineupBag) {
				LineupsBag[i] = new SuperBag(myBagHelper["Guid"], Utils.lineupChannelsXMLToBagHelper(myBTVSettings.GetUserLineups(), myBagHelper["Guid"]));
				i++;
			}
		}

		/// <summary>
		/// Builds a recording bag from the scheduler. "Recent" and "Upcoming" also replace the
		/// shared bag and clear its list views. "Upcoming2" is only returned, and an unknown
		/// condition returns an empty SuperBag.
		/// </summary>
		private SuperBag Fill_Bag(string bagCondition) {
			BTVScheduler myBTVScheduler = new BTVScheduler(objPara.HostName, objPara.Port);
			SuperBag myBag = new SuperBag();

			switch (bagCondition) {
				case "Recent":
					myBag = new SuperBag(bagCondition,
						myGetRecentRecordings(myBTVScheduler));
					RecentBag = myBag;
					RecentListView.Items.Clear();
					lbRecent.Items.Clear();
					break;
				case "Upcoming":
					myBag = new SuperBag(bagCondition,
						myGetUpcomingRecordings(myBTVScheduler));
					UpcomingBag = myBag;
					UpcomingListView.Items.Clear();
					break;
				case "Upcoming2":
					myBag = new SuperBag(bagCondition,
						myGetUpcomingRecordings2(myBTVScheduler));
					break;
			}
			return myBag;
		}
		/// <summary>
		/// Turns a recording bag into an in-progress bag. Four fixed defaults go in first, several
		/// keys are copied under extra names, and tuner or padding keys are dropped. A default is
		/// overwritten if the source bag has a property with the same name.
		/// </summary>
		private PropertyBagHelper inProgressBag(PropertyBagHelper bagHelper) {
			PropertyBagHelper resultBag = new PropertyBagHelper();

			resultBag["AlwaysOn"] = "FALSE";
			resultBag["DefaultVolume"] = "100";
			resultBag["DevFlags"] = "2";
			resultBag["DVDReady"] = "True";
			foreach (PVSProperty myProperty in bagHelper) {
				switch (myProperty.Name) {
					case "ActualDuration":
					case "Extension":
					case "HDHRChannel":
					case "HDHRGetFilter":
					case "HDHRTuner":
					case "HDHRType":
					case "PadAfter":
					case "PadBefore":
					case "VideoDeviceName":
						break;
					case "Channel":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["DevChannelInit"] = myProperty.Value;
						resultBag["DisplayedChannelID"] = myProperty.Value;
						resultBag["RecChannel"] = myProperty.Value;
						resultBag["TMSChannel"] = myProperty.Value;
						break;
					case "Description":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["EpisodeDescription"] = myProperty.Value;
						break;
					case "DisplayTitle":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["LiveDisplayTitle"] = myProperty.Value;
						break;
					// Duration and Start are kept only under their derived names, not under their
					// own.
					case "Duration":
						resultBag["RecTargetDuration"] = myProperty.Value;
						resultBag["TargetDuration"] = myProperty.Value;
						break;
					case "EpisodeTitle":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["LiveEpisodeTitle"] = myProperty.Value;
						break;
					case "MajorChannel":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["DevMajorChannel"] = myProperty.Value;
						break;
					case "MinorChannel":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["DevMinorChannel"] = myProperty.Value;
						break;
					case "MountPointName":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["RecDirectory"] = myProperty.Value;
						break;
					case "Start":
						resultBag["LiveStart"] = myProperty.Value;
						resultBag["RecTargetStart"] = myProperty.Value;
						resultBag["TargetStart"] = myProperty.Value;
						break;
					case "Title":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["LiveTitle"] = myProperty.Value;
						break;
					case "UniqueChannelID":
						resultBag[myProperty.Name] = myProperty.Value;
						resultBag["DevUniqueChannelID"] = myProperty.Value;
						break;
					default:
						resultBag[myProperty.Name] = myProperty.Value;
						break;
				}
			}
			return resultBag;
		}

		#endregion
		/// <summary>
		/// Copies the selected tuner's bag and overwrites its fields from the tuner controls.
		/// RepeatRate is stored 1-based from the combo index.
		/// </summary>
		private PropertyBagHelper updateTunerBag() {
			PropertyBagHelper updatedBag = new PropertyBagHelper();

			foreach (PVSProperty myProperty in TunerBag[cbTunerList.SelectedIndex]) {
				updatedBag[myProperty.Name] = myProperty.Value;
			}
			updatedBag["VideoDeviceFriendlyName"] = tbTunerName.Text;
			updatedBag["Name"] = tbTunerFriendly.Text;
			updatedBag["RepeatRate"] = (cboxRepRate.SelectedIndex + 1).ToString();
			updatedBag["TuningFilename"] = tbTuningFile.Text;
			updatedBag["TVRFile"] = tbRemote.Text;
			updatedBag["TransmissionWait"] = tbWait.Text;
			updatedBag["SupportDivX"] = cbDivX.Checked.ToString();
			updatedBag["SupportMPEG2ProgramStream"] = cbMPEG2.Checked.ToString();
			updatedBag["SupportMPEG2TransportStream"] = cbTS.Checked.ToString();
			updatedBag["SupportWindowsMedia"] = cbWMV.Checked.ToString();
			updatedBag["UseEnter"] = cbUseEnter.Checked.ToString();
			// USB is written only when the copied bag already has a non-empty USB value.
			if (updatedBag["USB"] != "") {
				updatedBag["USB"] = cbUSB.Checked.ToString();
			}

			return updatedBag;
		}

		/// <summary>
		/// Adds tuner row Index, which is 1-based against TunerBag. Non-HDHR lists are cleared
		/// first, so they hold one row. The settings are saved unless controls are being read.
		/// </summary>
		private void addATuner(ListView myListView, int Index, ClassTuner myTuner) {
			if (TunerBag.Length < Index) {
				return;
				}

			// Add a new row to the Tuner list
			if (myTuner.Type != "HDHR") {
				myListView.Items.Clear();
			}
			myListView.Items.Add(myTuner.ToLVI(Index, myTuner.Count - 1, TunerBag[Index - 1]));
			Utils.colResize(myListView);

			// Check if the HDHR tuners have the same model number
			if (myTuner.Type == "HDHR") {
				if (myListView.Items.Count == 2) {
					// Enables cbTunerRea only when exactly two HDHR rows exist and both show the
					// same text in column 4.
					cbTunerRea.Enabled = (myListView.Items[0].SubItems[4].Text == myListView.Items[1].SubItems[4].Text);
				} else {
					cbTunerRea.Enabled = false;
				}
			}
			if (!objState.Reading) {
				SaveControlsToFile();
			}
		}
		
		private void addHDHRTuners() {
			int iDx = 0;
			string aLine = "";
			bool restart;
			
			// Rebuilds the HDHR list, reading each tuner's index from the text after its 12th
			// character. An index beyond TunerBag removes that tuner, then the loop restarts,
			// because the collection being walked has changed.
			while(true) {
				restart = false;
				HDHRListView.Items.Clear();
				for(int i = 0; i < tunerHDHR.Count; i++) {
					aLine = tunerHDHR.GetTuner(i);
					iDx = Convert.ToInt32(aLine.Substring(12, aLine.Length - 12));
					if (iDx <= TunerBag.Length) {
						HDHRListView.Items.Add(tunerHDHR.ToLVI(iDx, i, TunerBag[iDx - 1]));
					} else {
						tunerHDHR.Remove(aLine);
						restart = true;
						break;
					}
				}
				if (restart) {
					continue;
				}
				break;
			}
			Utils.colResize(HDHRListView);
			if (!objState.Reading) {
				SaveControlsToFile();
			}
		}

		/// <summary>
		/// Walks the BeyondTV error log from timestamp 0 and dismisses every error with code 11 or
		/// 12. It returns whether any were dismissed.
		/// </summary>
		private bool deleteTunerError() {
			bool found = false;
			uint myErrorCode = 0;
			ulong myFirstOccurence = 0;
			ulong myTimeStamp = 0;
			BTVLog myBTVLog = new BTVLog(objPara.HostName, objPara.Port);

			do {
				try {
					myBTVLog.GetNextError(myTimeStamp, out myFirstOccurence, out myErrorCode);
					if ((myErrorCode == 11) || (myErrorCode == 12)) {
						myBTVLog.DismissError(myFirstOccurence, myErrorCode);
						found = true;
						myLog("Deleted a virtual tuner warning");
					}
				} catch {
					// A failed GetNextError ends the loop, because a code of 0 is the exit
					// condition.
					myErrorCode = 0;
				}
				// Moves one tick past the last error's first occurrence, so the next call returns
				// a later error.
				myTimeStamp = myFirstOccurence + 1;
			} while (myErrorCode != 0);

			return found;
		}

		#region QAM functions

		/// <summary>
		/// Inserts a QAM program row. The three ? markers are filled in order by GCode, the
		/// plain-text name and FullName, so FullName goes into PL_URL. Attribute 193 reads back as
		/// "ONCE" in databaseToHelper.
		/// </summary>
		private void addEntry(PropertyBagHelper bagHelper) {
			string PL_Name = Utils.plainText(bagHelper["PL_Name"]);
			string myCommand;

			myCommand = "insert into ProgramList (PL_GCode, PL_OverTimeFlag, " +
				"PL_Name, PL_Record, PL_Alarm, PL_Director, PL_Casting1, PL_Casting2, " +
				"PL_Casting3, PL_URL, PL_Theme, PL_Summary, PL_ECLink, PL_Attribute) " +
				"values(?, " +
				"false, ?, " +
				"false, " +
				"false, " +
				"'', " +
				"'', " +
				"'', " +
				"'', " +
				"?, " +
				"'', " +
				"'', " +
				"0, " +
				"193)";

			oleCommand(myCommand, bagHelper["GCode"], PL_Name, bagHelper["FullName"]);
		}

		private void deleteEntry(string gCode) {
			string myCommand;

			myCommand = "delete from ProgramList where PL_GCode = ?";

			oleCommand(myCommand, gCode);
		}

		/// <summary>
		/// Runs a statement on the QAM database file named in tbQAMFile and does nothing if the
		/// file does not exist. Parameters bind by position in the order given, with null sent as
		/// "". Only OleDbException is caught, and only its first error is shown.
		/// </summary>
		private void oleCommand(string myCommand, params string[] myValues) {
			if (!File.Exists(tbQAMFile.Text)) {
				return;
			}

			System.Data.OleDb.OleDbConnection myConnection = 
				new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
					tbQAMFile.Text);

			try {
				myConnection.Open();

				System.Data.OleDb.OleDbCommand myCommand1 = 
					new System.Data.OleDb.OleDbCommand(myCommand, myConnection);

				if (myValues != null) {
					foreach (string myValue in myValues) {
						myCommand1.Parameters.AddWithValue("?", myValue ?? "");
					}
				}
				myCommand1.ExecuteNonQuery();
			} catch (System.Data.OleDb.OleDbException ex) {
				MessageBox.Show("Error: " + ex.Errors[0].Message);
			} finally {
				if (myConnection != null) {
					myConnection.Close();
				}
			}
		}

		/// <summary>
		/// Reloads QAMBag and the QAM list view from every ProgramList row. The list and bag are
		/// cleared both before and after the connection opens, so a failed open still leaves them
		/// empty.
		/// </summary>
		private void updateQAM() {
			if (!File.Exists(tbQAMFile.Text)) {
				return;
			}

			System.Data.OleDb.OleDbConnection myConnection = 
				new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
					tbQAMFile.Text);
			System.Data.OleDb.OleDbDataReader myReader = null;

			QAMDatabaseListView.Items.Clear();
			QAMBag = new SuperBag("QAM");

			try {
				myConnection.Open();

				System.Data.OleDb.OleDbCommand myCommand =
					new System.Data.OleDb.OleDbCommand("select * from ProgramList", myConnection);

				myReader = myCommand.ExecuteReader();
				QAMDatabaseListView.Items.Clear();
				QAMBag = new SuperBag("QAM");

				PropertyBagHelper myBag;
				int p = 0;
				while (myReader.Read()) {
					myBag = databaseToHelper(myReader);
					Utils.lvTextQAM(myBag, p, QAMDatabaseListView);
					QAMBag.Add(myBag);
					p++;
				}
				
			} catch (System.Data.OleDb.OleDbException ex) {
				MessageBox.Show("Error: " + ex.Errors[0].Message);
			} finally {
				if (myReader != null) {
					myReader.Close();
				}
				if (myConnection != null) {
					myConnection.Close();
				}
			}
			Utils.colResize(QAMDatabaseListView);
		}

		/// <summary>
		/// Maps one ProgramList row into a bag, working out start, duration and channel from the
		/// GCode. The Substring calls need a GCode of at least 12 characters.
		/// </summary>
		private PropertyBagHelper databaseToHelper(System.Data.OleDb.OleDbDataReader aReader) {
			PropertyBagHelper localBag = new PropertyBagHelper();
			string myFrequency = "";

			localBag["GCode"] = aReader["PL_GCode"].ToString();
			localBag["Start"] = Utils.DateFromDatabase(localBag["GCode"]);
			localBag["Duration"] = Utils.DurationFromDatabase(localBag["GCode"]);
			// Characters 4–7 and 8–11 of the GCode are joined with " - " to form the channel text.
			localBag["Channel"]  = localBag["GCode"].Substring(4, 4) + " - " + 
				localBag["GCode"].Substring(8, 4);
			localBag["OverTimeFlag"] = aReader["PL_OverTimeFlag"].ToString();
			localBag["DisplayTitle"] = aReader["PL_Name"].ToString();
			localBag["Record"] = aReader["PL_Record"].ToString();
			localBag["Alarm"] = aReader["PL_Alarm"].ToString();
			localBag["Director"] = aReader["PL_Director"].ToString();
			localBag["Casting1"] = aReader["PL_Casting1"].ToString();
			localBag["Casting2"] = aReader["PL_Casting2"].ToString();
			localBag["Casting3"] = aReader["PL_Casting3"].ToString();
			localBag["Theme"] = aReader["PL_Theme"].ToString();
			localBag["FullName"] = aReader["PL_URL"].ToString();
			localBag["Summary"] = aReader["PL_Summary"].ToString();
			localBag["ECLink"] = aReader["PL_ECLink"].ToString();
			localBag["Attribute"] = aReader["PL_Attribute"].ToString();
			localBag["Color"] = "Green";

			// Attribute 193 maps to ONCE, and 195 and 197 map to ALWAYS, with the weekly and daily
			// labels. Any other value is shown as is and sets no EPGRepeat.
			switch (localBag["Attribute"]) {
				case "193":
					myFrequency = objText.Once;
					localBag["EPGRepeat"] = "ONCE";
					break;
				case "195":
					myFrequency = objText.Weekly;
					localBag["EPGRepeat"] = "ALWAYS";
					break;
				case "197":
					myFrequency = objText.Daily;
					localBag["EPGRepeat"] = "ALWAYS";
					break;
				default:
					myFrequency = localBag["Attribute"];
					break;
			}
			localBag["DatabaseFrequency"] = myFrequency;
			return localBag;
		}
		#endregion
		/// <summary>
		/// Closes an HDHR stream. Any type other than "HDHR1" is handled as tuner 0. The active bag
		/// is copied first, so post-processing keeps this recording's data.
		/// </summary>
		private void closeHDHR(string myType) {
			int HDHR = 0;

			if (myType == "HDHR1") {
				HDHR = 1;
			}
			PropertyBagHelper myBag = Utils.copyMyBag(activeHDHRBag[HDHR]);

			myLog(myType + ": Closing the stream...");
			string myArgs = myBag["HDHRTuner"] + "filter 0x0000-0x1FFF";
			string mySndArgs = myBag["HDHRTuner"] + "target 0.0.0.0:0";
			stopHDHRRecording(myType);
			if (cbDebug.Checked) {
				myLog(myType + ": Debug");
				myLog(tbExecHDHR.Text + " " + myArgs);
				myLog(tbExecHDHR.Text + " " + mySndArgs);
			}
			Process.Start(tbExecHDHR.Text, myArgs);
			Process.Start(tbExecHDHR.Text, mySndArgs);
			if (myType == "HDHR0") {
				// The tuner stays active only if a back-to-back recording was flagged, and the
				// flag is then cleared.
				objState.ActiveHDHR0 = objState.BackToBackHDHR0;
				objState.BackToBackHDHR0 = false;
			} else {
				objState.ActiveHDHR1 = objState.BackToBackHDHR1;
				objState.BackToBackHDHR1 = false;
			}
			if (cbAddInfo.Checked) {
				postProcHDHR[HDHR] = myBag;
				if (myType == "HDHR0") {
					postProcHDHR0.Start();
				} else {
					postProcHDHR1.Start();
				}
			}
		}
		/// <summary>
		/// Returns the HDHRListView row whose column 3 holds the tuner number, checking at most the
		/// first two rows, or -1 when none matches.
		/// </summary>
		private int findHDHR(int myHDHR) {
			int numberOfRecs = HDHRListView.Items.Count;

			if (numberOfRecs > 0) { // 1 Tuner
				if (HDHRListView.Items[0].SubItems[3].Text == myHDHR.ToString()) {
					return 0;
				} else if (numberOfRecs == 2) { // 2 Tuners
					if (HDHRListView.Items[1].SubItems[3].Text == myHDHR.ToString()) {
						return 1;
					}
				}
			}
			return -1;
		}
	}
}
