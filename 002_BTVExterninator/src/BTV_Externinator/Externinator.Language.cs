/*
 * Handles the add and clear buttons of the tuner tabs, writes the optional log, and loads the
 * user-interface language file. btnAddATuner_Click works out which tab's add button holds focus.
 * It then either adds the selected combo entry to that tab's ClassTuner and list view and
 * schedules the next launch, or, when the last combo entry is chosen, clears that tuner and stops
 * its launches; the control state is saved after either path. ReadLanguageFromFile reads key=value
 * lines from a text file named after objPara.Language, copies each known value into control
 * captions or objText strings, and calls Fill_Template once every line is applied. myLog appends a
 * timestamped line to a file under objPara.Path and to lbLog, but only while cbLogFile is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Melmetec.Classes;

namespace BTV_Externinator
{
	/// <summary>
	/// Tuner selection, logging and the language of the user interface.
	/// </summary>

	public partial class Externinator : System.Windows.Forms.Form
	{
		/// <summary>
		/// Called from btnA*.
		/// Calls addATuner, setupTheNextExecution, SaveControlsToFile
		/// </summary>
		private void btnAddATuner_Click(System.Object sender, System.EventArgs e)
		{
			int ChanNum = -1;		// ChanNum		must be -1 at the beginning
			String ext = "Firewire";	// ext			should be Firewire at the beginning, regardless of where btnAdd* is clicked
			String dataHDHR = "";	// dataHDHR		is used to hold HDHomeRun parameters
			String dataBoth = "";	// dataBoth		contains the "key" used to update ExecutionTable  
			// These defaults are placeholders. If none of the four add buttons has focus, cb stays
			// an empty ComboBox, its SelectedItem is null, and the method returns at the check
			// below without saving.
			ComboBox cb = new ComboBox();
			ListView Lv = new ListView();
			ClassTuner currentTuner	= new Melmetec.Classes.ClassTuner();

			//Used to determine which functions to call, and which tuner is being processed as well as other parameters.
			if (btnAddTuner.ContainsFocus == true)
			{
				cb = cbMarkedTuner;
				Lv = TunerListView;
				currentTuner = tunerFirewire;
			}
			else if (btnAddDVB.ContainsFocus == true)
			{
				ext = "DVB";	// ext has to change because we're processing a DVB tuner, not a Firewire tuner
				cb = cbDVBTuner;
				Lv = DVBListView;
				currentTuner = tunerDVB;
				// The DVB tuner takes its executable from the script text box at click time, so
				// the current path is stored before the line is updated or cleared.
				tunerDVB.Executable = tbDVBScript.Text;
			}
			else if (btnAddHDHR.ContainsFocus == true)
			{
				ext = "HDHR" + ((rbHDHRTuner0.Checked == true) ? "0" : "1");
					// it lets us know if there's a tuner HDHR, and which one (0 or 1)
				cb = cbHDHRTuner;
				Lv = HDHRListView;
				// Example: with tuner 0 and OTA selected and device text D, dataHDHR is "0OTA"
				// followed by D. Any modulation other than OTA or Q64 gives "QAM".
				dataHDHR = ((rbHDHRTuner0.Checked == true) ? "0" : "1") + ((rbHDHROTA.Checked == true) ? "OTA" : (rbHDHRQ64.Checked == true) ? "Q64" : "QAM") + tbHDHRDevice.Text;
					// dataHDHR		will be added to dataBoth for management purposes
				currentTuner = tunerHDHR;
			}
			else if(btnAddQAM.ContainsFocus == true)
			{
				ext = "QAM";
				cb = cbQAMTuner;
				Lv = QAMListView;
				currentTuner = tunerQAM;
			}

			if(cb.SelectedItem == null)
				return;		// At this time, there has to be a selection for the current line being processed (e.g. tunerFirewire, tunerDVB..)

			// dataBoth (eg. HDHR0 (or) HDHROTA55, ChanNum) has to be created prior to CLONING values to a different tuner
			ChanNum = cb.SelectedIndex + 1;	// looks to see which selection (TCast-1, TBS-2, etc..) from the comboBox
			dataBoth = dataHDHR + ChanNum;

			// The last combo entry acts as the clear choice. With four items, SelectedIndex 3
			// gives ChanNum 4, which equals Items.Count, so the tuner line is reset instead of
			// added.
			if( ChanNum == cb.Items.Count )			// The selection to clear a line fase. Whether this refers to Firewire, DVB..
			{
				cb.SelectedIndex = -1;
				currentTuner.Count = 0;
				currentTuner.Tuner = "";

				// For HDHR, both HDHR0 and HDHR1 are looked up and stopped independently,
				// regardless of which tuner radio button is set.
				if(ext.Substring(0,3) == "HDH")		// "HDH" is equivalent to HDHomeRun 0 or 1
				{
					if(findHDHR(0) != -1) 			// findHDHR finds string HDHR0/1
						stopExec("HDHR0");			// findHDHR returns -1 if pattern is not found
					if(findHDHR(1) != -1)
						stopExec("HDHR1");
				}
				else
					stopExec(ext);

				// Emptying the list view removes every row of the cleared tuner from this tab.
				Lv.Items.Clear();
			}
			else
			{
				// The key is appended to the tuner's data before addATuner fills the list view,
				// and the next launch is scheduled only after that.
				currentTuner.Add(dataBoth);
				addATuner(Lv, ChanNum, currentTuner);	
													// used to add the appropriate information to all different tuners
				setupTheNextExecution( ext );
			}

			// Reached after both add and clear, so the control file is rewritten on every handled
			// click; only the early return above skips saving.
			SaveControlsToFile();
		}

		private void btnHDHRPrLoad_Click(System.Object sender, System.EventArgs e)
		{
			ReadChannelScanFromFile();
		}

		/// <summary>
		/// Does nothing while the log check box is off. Each entry is the current date-time text, "
		/// :: ", then the message; the file is opened in append mode on every call, and the same
		/// line is added to lbLog.
		/// </summary>
		private void myLog(string myText)
		{
			if (cbLogFile.Checked)
			{
				// ToFileTime gives the current time as a Windows file-time number, which is passed
				// as a string to Utils.DateToTextWithSec.
				String ss = Utils.DateToTextWithSec(DateTime.Now.ToFileTime().ToString()) + " :: " + myText;	

				FileStream f1 = new FileStream(objPara.Path + "BTV-Externinator.log", FileMode.Append, FileAccess.Write);
				StreamWriter sw = new StreamWriter(f1);
				sw.WriteLine(ss);
				lbLog.Items.Add(ss);

				sw.Close();
			}
		}

		/// <summary>
		/// Loads captions for objPara.Language. When that file does not exist, the user is told
		/// through MessageBoxEx with objPara.TimeOut, the language switches to English2 and is
		/// shown in confLanguage, and the English2 file is then opened without a second existence
		/// check.
		/// </summary>
		private void ReadLanguageFromFile()
		{
			string theFile = objPara.Language + ".txt";
			String x;

			if(File.Exists(objPara.Path + theFile ) != true)
			{
				x = "Sorry, the language file ";
				x += theFile;
				x += " does not exist, using English2 instead.";
				MessageBoxEx.Show( x, objPara.TimeOut );
				objPara.Language = "English2";
				theFile = objPara.Language + ".txt";
				confLanguage.Text = objPara.Language;
			}

			// The file is read with the system default encoding, so accented captions must be
			// saved in that encoding.
			TextReader TReader = new StreamReader(objPara.Path + theFile, System.Text.Encoding.Default);

			// looks at the first '=' sign. Anything on the left is the match, on the right is the value used
			// if the left side matches "about", the text ("About Externinator") is used

			do
			{
				// Each line is read into the Text of a throwaway ListViewItem, which only serves
				// as a holder here.
				ListViewItem item = new ListViewItem();
				item.Text = TReader.ReadLine();
				if(item.Text != "")
				{
					String[] ssText;
					// A split count of 2 keeps any later '=' inside the value: "Save = Save=Now"
					// gives key "save" and value "Save=Now". Lines with no '=' are skipped;
					// continue jumps to the Peek test of the do-while, so reading goes on.
					ssText = item.Text.Split(new char[1]{'='},2 );

					if(ssText.Length < 2)
						continue;

					// Keys match regardless of case and surrounding spaces, so " ABOUT" hits the
					// about case. Values keep their case and lose only outer spaces.
					ssText[0] = ssText[0].Trim().ToLower();
					ssText[1] = ssText[1].Trim();

					// Unknown keys fall to default and are ignored, and when a key repeats, the
					// later line wins. One key can caption many controls, and some cases add fixed
					// text such as ":" or a prefix like "DVB ".
					switch( ssText[0] )
					{
						case "about": tabAbout.Text = ssText[1]; 
							break;

						case "aconflictexists": objText.AConflictExists = ssText[1]; 
							break;

						case "activate": cbSignalActivate.Text = ssText[1]; 
							break;

						case "actors": objText.Actors = ssText[1] + ": "; 
							break;

						case "addinfo": cbAddInfo.Text = ssText[1]; 
							break;

						case "address": cbAutoLocal.Text = ssText[1] + ":"; 
							break;

						case "anytuner": objText.AnyTuner = ssText[1]; 
							break;

						case "appearance": tabAppearance.Text = ssText[1]; 
							break;

						case "apply": btnApply.Text = ssText[1]; 
							break;

						case "always": objText.Always = ssText[1]; 
							break;

						// One translation is used as the caption of every associate/add button
						// across the tuner and channel tabs.
						case "associate": btnAddSelected.Text = ssText[1]; btnAddDVB.Text = ssText[1];
								 btnAddDVICO.Text = ssText[1]; btnAddHDHR.Text = ssText[1];
								 btnAddQAM.Text = ssText[1]; btnAddTuner.Text = ssText[1];
								 btnHDHRPrAdd.Text = ssText[1];
							break;

						case "audiodevice": lblAudio.Text = ssText[1]; 
							break;

						case "autoguide": cbAutoGuide.Text = ssText[1]; 
							break;

						case "autohd": cbAutoHD.Text = ssText[1]; break;

						case "autolaunch": cbAutoLaunch.Text = ssText[1]; 
							break;

						case "autorefresh": lblRefresh.Text = ssText[1]; 
							break;

						case "backgroundcolors": lblBackgroundColors.Text = ssText[1]; 
							break;
							
						case "badformat": objText.BadFormat = ssText[1]; 
							break;

						case "blockrecording": cbBlock.Text = ssText[1]; 
							break;

						case "btvexterninator": 
							// The same text titles the window and the tray icon. lblVersion adds
							// the version field after it, for example "Name: " followed by the
							// version.
							this.Text = ssText[1]; myNotifyIcon.Text = ssText[1]; 
							lblVersion.Text = ssText[1] + ": " + version; 
							break;

						case "btvserver": 
							lblServer.Text = ssText[1]; lblServerVer.Text = ssText[1] + ": ";
							break;

						case "cancel": btnCancel.Text = ssText[1]; 
							break;

						case "channel": 
							colExtChannel.Text = ssText[1]; colHDHRPrCh.Text = ssText[1];
							colQAMDBChannel.Text = ssText[1]; colDVICOCh.Text = ssText[1];
							colRecentChannel.Text = ssText[1]; colUpChannel.Text = ssText[1];
							cbTunerChannel.Text = ssText[1]; lblSignalChannel.Text = ssText[1];
							lblChannelCh.Text = ssText[1] + ":";
							lblDVICOCh.Text = ssText[1] + ":"; lblHDHRPrChannel.Text = ssText[1] + ":";
							break;

						case "channelchange": lblChannelChange.Text = ssText[1] + ":"; 
							break;

						case "channellineup": lblChannelLineup.Text = ssText[1]; 
							break;

						case "colorrestriction": objText.ColorRestriction = ssText[1]; 
							break;

						case "configurationfont": lblConfFont.Text = ssText[1]; 
							break;

						case "configurationpages": 
							lblConfColor.Text = ssText[1]; lblConfFontColor.Text = ssText[1]; 
							break;

						case "controls": tabControls.Text = ssText[1]; 
							break;

						case "clone": btnTunerClone.Text = ssText[1]; 
							break;

						case "closingparameters": cbClosing.Text = ssText[1]; 
							break;

						case "credits": objText.Credits = " - " + ssText[1] + ": "; 
						break;
						
						// objText.FullPath is read at this moment, so the fullpath line must come
						// before dabdigscript, executable and qamdatabase in the file. Otherwise
						// those labels use the earlier value.
						case "dabdigscript": lblDVBScript.Text = ssText[1] + " " + objText.FullPath + ":";
						break;

						case "daily": objText.Daily = ssText[1]; 
							break;

						case "dailyguideupdate": cboxDailyUpdate.Text = ssText[1]; 
							break;

						case "dateandtime": colQAMDBDate.Text = ssText[1]; colRecentDate.Text = ssText[1];
								 colUpDate.Text = ssText[1];
							break;

						case "delay": cbDelayRec.Text = ssText[1]; 
							break;

						case "delete": miDelTuner.Text = ssText[1]; miExtChannelDelete.Text = ssText[1]; 
							break;

						case "deleteorig": cbDelOrig.Text = ssText[1]; 
							break;

						case "description": objText.Description = ssText[1] + ": "; 
							break;

						case "deselectall": miEpiRemDeselect.Text = ssText[1]; 
							break;

						case "donations": lblDonations.Text = ssText[1] + ": "; 
							break;

						case "donothing": miEpiRemNothing.Text = ssText[1]; 
							break;

						case "duration": colQAMDBDuration.Text = ssText[1]; colRecentDuration.Text = ssText[1];
								 colUpDuration.Text = ssText[1];
							break;

						case "editatuner": cbEditTuner.Text = ssText[1]; break;

						case "editproperties": cbEditProp.Text = ssText[1]; ;
							break;

						case "email": lblEmailText.Text = ssText[1] + ": "; 
							break;

						// Each auto-execute check box gets the translated word followed by its
						// fixed tuner-type name.
						case "enable": cbAutoEx.Text = ssText[1] + " Firewire+";
								 cbAutoExDVB.Text = ssText[1] + " DVB";
								 cbAutoExHDHR.Text = ssText[1] + " HDHomeRun";
								 cbAutoExQAM.Text = ssText[1] + " DVICO QAM";
							break;

						case "enableincguide": cbPartialGuide.Text = ssText[1]; 
							break;

						case "enableshowsqueeze": cbShowSqueeze.Text = ssText[1]; 
							break;

						case "episode": colRecentEp.Text = ssText[1]; colUpEp.Text = ssText[1]; 
							break;

						case "excluded": objText.Excluded = ssText[1] + ": "; 
							break;

						case "executable": 
							lblExtPath.Text = ssText[1] + " " + objText.FullPath + ":";
							lblExecHDHR.Text = ssText[1] + " " + objText.FullPath + ":";
							// The second HDHR executable label inserts " 2 ": with value "Program"
							// and fullpath "(full path)" it reads "Program 2 (full path):".
							lblExecHDHR1.Text = ssText[1] + " 2 " + objText.FullPath + ":";
							break;

						case "exit": miExit.Text = ssText[1]; 
							break;

						case "extendrecording": lblSignalExtRec.Text = ssText[1]; 
							break;

						case "externaltuner": tabExternal.Text = ssText[1]; 
							break;

						case "frequency": colQAMDBEp.Text = ssText[1]; 
							break;

						case "firstrun":  objText.FirstRun = ssText[1]; 
							break;

						case "fontforlist": lblListFont.Text = ssText[1]; 
							break;

						case "fontcolors":  lblFontColors.Text = ssText[1];
							break;

						case "found":  objText.Found = ssText[1] + ": ";
							break;

						case "friendlyname": 
							colDVBFriendly.Text = ssText[1]; colHDHRFriendly.Text = ssText[1]; colQAMFriendly.Text = ssText[1];
							colTunerFriendly.Text = ssText[1]; lblTunerFriendly.Text = ssText[1];
							break;

						case "fullpath": objText.FullPath = ssText[1]; 
							break;

						case "general": tabGeneral.Text = ssText[1]; 
							break;

						case "genre": objText.Genre = " - " + ssText[1] + ": "; 
							break;

						case "globalpadding": lblPadding.Text = ssText[1] + ":"; 
							break;

						case "guide": tabAutoGuide.Text = ssText[1]; 
							break;

						case "guideupdate": lblGuide.Text = ssText[1]; 
							break;

						case "hide": miHide.Text = ssText[1]; 
							break;

						case "hidefile":  cbHideFile.Text = ssText[1];
							break;
						
						case "inhd":  objText.InHD = ssText[1];
							break;

						// Both keepalogfile and log set cbLogFile.Text, so whichever of the two
						// appears later in the file decides the caption.
						case "keepalogfile":  cbLogFile.Text = ssText[1]; 
							break;

						case "language": lblLang.Text = ssText[1]; 
							break;

						case "lastdayofdata": lblLastDay.Text = ssText[1]; 
							break;

						case "lastguideupdate": lblLastGuide.Text = ssText[1]; 
							break;

						case "launchdelay": lblLaunchDelay.Text = ssText[1]; 
							break;

						case "launchmin": cbLaunchMin.Text = ssText[1]; 
							break;

						case "lineup": lblSignalLineup.Text = ssText[1]; 
							break;

						case "lists": lblListColor.Text = ssText[1]; 
							lblListFontColor.Text = ssText[1]; 
							break;

						case "livetv": lblSignalLiveTV.Text = ssText[1]; 
							break;

						case "loaddefaults": btnLoadDefaults.Text = ssText[1]; 
							break;

						case "log":  cbLogFile.Text = ssText[1]; 
							break;

						case "manual":  objText.Manual = ssText[1];
							break;

						case "markedtuners": lblMarkTuner.Text = ssText[1]; 
							break;

						case "maybe":  objText.Maybe = ssText[1]; 
							break;

						case "never":  objText.Never = ssText[1];
							break;

						case "nextguideupdate": lblNextGuide.Text = ssText[1];
							break;

						case "no":  objText.No = ssText[1];
							break;

						case "noalternatives":  objText.NoAlternatives = ssText[1];
							break;

						case "noconnect":  objText.NoConnect = ssText[1];
							break;

						case "none":  objText.None = ssText[1];
							break;

						case "numberofsessions": lblSignalNumberOfSessions.Text = ssText[1]; 
							break;

						case "offpeak": cbOffPeak.Text = ssText[1]; 
							break;

						// objText.On is wrapped as ", value " so it can be placed between other
						// text without extra spacing.
						case "on":  objText.On = ", " + ssText[1] + " ";
							break;

						case "once":  objText.Once = ssText[1];
							break;

						case "parameters":  
							tabParameters.Text = ssText[1];
							lblPara1.Text = ssText[1] + " 1:"; lblPara2.Text = ssText[1] + " 2:";
							break;

						case "password": lblPw.Text = ssText[1]; 
							break;

						case "port": lblPort.Text = ssText[1]; 
							break;

						case "possibleconflict": objText.PossibleConflict = ssText[1]; 
							break;

						case "program": 
							colDVICOProgram.Text = ssText[1]; colHDHRPrProgram.Text = ssText[1];
							lblDVICOProgram.Text = ssText[1] + " (hex):";
							lblHDHRProgram.Text = ssText[1] + ":";
							break;

						case "qamdatabase": 
						lblQAMDatabase.Text = ssText[1] + " " + objText.FullPath + ": ";
							break;

						case "rating": objText.Rating = " - " + ssText[1] + ": ";
							break;

						case "rebootafterupdate":  cbReboot.Text = ssText[1]; 
							break;

						case "recent": tabRecent.Text = ssText[1]; 
							break;

						case "recentrecordings": lblRecentRec.Text = ssText[1] + ":"; 
							break;

						case "record": btnSignalRecordNow.Text = ssText[1]; 
							break;

						case "recording": lblSignalRecording.Text = ssText[1]; tabRecordings.Text = ssText[1];
							break;

						case "remote": lblRemote.Text = ssText[1]; 
							break;

						case "repeatrate": lblRate.Text = ssText[1]; 
							break;

						case "restart": objText.Restart = ssText[1]; 
							break;

						case "reverseselection": miEpiRemReverse.Text = ssText[1]; 
							break;

						case "safe":  objText.Safe = ssText[1]; 
							break;

						case "save": btnSaveProp.Text = ssText[1]; btnSaveTuner.Text = ssText[1];
							break;

						case "saveasnew": btnSaveAsNew.Text = ssText[1]; 
							break;

						case "savesettings": btnSaveSettings.Text = ssText[1]; 
							break;

						case "selectall": miEpiRemSelect.Text = ssText[1]; 
							break;

						case "selectedchannel": 
							lblDVICOChannel.Text = ssText[1]; lblSelectedChannel.Text = ssText[1];
							lblHDHRPrSelected.Text = ssText[1];
							break;

						case "server": tabServer.Text = ssText[1]; 
							break;

						case "show": miShow.Text = ssText[1]; 
							break;

						case "showepnumber": cbShowEpisodeNumber.Text = ssText[1]; 
							break;

						case "signalstrength": lblSignal.Text = ssText[1]; 
							break;

						case "source": tabSignal.Text = ssText[1];
							break;

						case "smartskip": cbSmartSkip.Text = ssText[1]; 
							break;

						case "stationname": 
							colExtChannelStation.Text = ssText[1]; colHDHRPrStation.Text = ssText[1];
							lblDVICOStation.Text = ssText[1] + ":"; colDVICOStation.Text = ssText[1];
							lblChannelStation.Text = ssText[1] + ":";
							lblHDHRPrStation.Text = ssText[1] + ":";
							break;

						case "tableofchannels": tabChTable.Text = ssText[1]; 
							break;

						case "template": cbTemplate.Text = ssText[1]; 
							break;

						case "transmissionwait": lblWait.Text = ssText[1]; 
							break;

						case "tuner": 
							colUpTuner.Text = ssText[1]; gbHDHRPort.Text = ssText[1];
							lblDVBTuner.Text = "DVB " + ssText[1];
							lblHDHR.Text = "HDHomeRun " + ssText[1]; lblQAMTuner.Text = "QAM " + ssText[1];
							lblSignalTuner.Text = ssText[1]; 
							lblTunerSelection.Text = ssText[1]; 
							tabTunner.Text = ssText[1];
							break;

						case "tunername": 
							colDVBName.Text = ssText[1]; colHDHRName.Text = ssText[1]; colQAMName.Text = ssText[1];
							colTunerName.Text = ssText[1]; lblTunerName.Text = ssText[1]; 
							break;

						case "tuningfile": lblTuningFile.Text = ssText[1]; 
							break;

						case "tvshowormovie": colQAMDBTV.Text = ssText[1]; colRecentTV.Text = ssText[1];
								  colUpTV.Text = ssText[1];
							break;

						case "upcoming": tabUpcoming.Text = ssText[1]; 
							break;

						case "updatefrequency": lblSignalUpdate.Text = ssText[1]; 
							break;

						case "updatenow": btnUpdateGuide.Text = ssText[1]; btnSignalUpdate.Text = ssText[1];
							break;

						case "updaterecordings": btnUpdate.Text = ssText[1]; miRefresh.Text = ssText[1];
							break;

						case "unsaved": objText.Unsaved = ssText[1]; 
							break;

						// Only the word is translated; the ".inprogress.xml" suffix stays fixed.
						case "use": cbInProgress.Text = ssText[1] + " .inprogress.xml";
							break;

						case "useaninteger": objText.UseAnInteger = ssText[1];
							break;

						case "useenter": cbUseEnter.Text = ssText[1]; 
							break;

						case "usesourcename": cbTunerName.Text = ssText[1]; 
							break;

						case "video": colExtChannelVideo.Text = ssText[1];
								  lblChannelVideo.Text = ssText[1] + " PID:"; 
							break;

						case "webadmin": lblWebAdmin.Text = ssText[1] + ":";
							break;

						case "webservicetimeout": lblWebTimeout.Text = ssText[1] + ":";
							break;

						case "website": lblWeb.Text = ssText[1] + ": ";
							break;

						case "warning": objText.Warning = ssText[1]; 
							break;

						case "warninglivetv": objText.WarningLiveTV = ssText[1]; 
							break;

						case "weekly": objText.Weekly = ssText[1]; 
							break;

						case "yes": objText.Yes = ssText[1];
							break;

						default: break;
					}					
				}

			} while(TReader.Peek() != -1);

			// The reader is closed after the loop ends at end of file, and Fill_Template runs only
			// after every caption and objText string has been set.
			TReader.Close();

			Fill_Template();
		}
	}
}
