/*
 * Loads and saves the form's settings, and keeps controls, tuner objects and tab pages in step
 * with the check boxes. A channel-scan text file is parsed into ChannelScanBag and a combo box.
 * General settings come from an XML file, or from an older key=value file that is then rewritten
 * as XML. Tuner settings come from a key=value text file, and channel tables from two XML files.
 * SaveControlsToFile collects the control states and the four tuner objects and passes them to
 * Utils.SaveSettings. The change handlers copy control values into the tuner objects and call it,
 * skipping the save while objState.Reading is set, so that loading values into controls does not
 * trigger writes. Helper methods add or remove tab pages and enable groups of controls.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Melmetec.Classes;
using BeyondTVLibrary;

namespace BTV_Externinator
{
    public partial class Externinator : Form
    {
        /// <summary>
        /// Parses the scan file named in tbHDHRPrScan. A line containing "(" starts a channel.
        /// Lines after it that begin with 'P' each add one program to ChannelScanBag and one entry
        /// to cboxHDHRPrScan. Other lines are skipped by the outer loop.
        /// </summary>
        private void ReadChannelScanFromFile()
        {
            string ChannelScanPath = tbHDHRPrScan.Text;
            // If the file is missing, nothing is cleared, so the combo box and ChannelScanBag keep
            // whatever they held before.
            if (File.Exists(ChannelScanPath))
            {
                cboxHDHRPrScan.Items.Clear();
                // The combo box and the bag are rebuilt together, so the entries in both appear in
                // the same order.
                ChannelScanBag = new SuperBag("ChannelScan");

                StreamReader theReader = new StreamReader(ChannelScanPath);
                ListViewItem item = new ListViewItem();
                int max = 0;
                string[] text, cable;
                // One bagHelp is reused for every channel and program. Each added entry goes
                // through Utils.copyMyBag instead of adding bagHelp itself, because bagHelp is
                // overwritten on the next program.
                PropertyBagHelper bagHelp = new PropertyBagHelper();
                do
                {
                    item = new ListViewItem();
                    item.Text = theReader.ReadLine();
                    if (item.Text.Contains("("))
                    {
                        // Only the text after the first "(" is used; the limit of 2 keeps any
                        // later "(" inside cable[1].
                        cable = item.Text.Split(new char[] { '(' }, 2);
                        // max is one more than the number of colons, found from the length lost
                        // when colons are removed, so the Split below breaks at every colon.
                        // Example: "x (cable:5)" gives cable[1] = "cable:5)", 8 - 7 = 1 colon, so
                        // max = 2.
                        max = 1 + cable[1].Length - cable[1].Replace(":", "").Length;
                        text = cable[1].Split(new char[] { ':' }, max);
                        bagHelp["CableType"] = text[0].Trim();

                        // With one colon the channel is the rest of the text without its closing
                        // ')': "cable:5)" gives CableType "cable" and Channel "5".
                        if (max == 2)
                        {
                            bagHelp["Channel"] = text[1].Trim().TrimEnd(new char[] { ')' });
                        }
                        else
                        {
                            // With more colons the channel is the second piece up to its first
                            // comma: "cable:42, a:b)" splits into "cable", "42, a" and "b)",
                            // giving Channel "42".
                            bagHelp["Channel"] = text[1].Split(new char[] { ',' }, 2)[0].Trim();
                        }
                        item = new ListViewItem();
                        // The line right after a channel line is read and discarded before the
                        // program lines are checked.
                        item.Text = theReader.ReadLine();
                        // Program lines are recognised only by a leading 'P'. The first line that
                        // does not start with 'P' is left in the stream for the outer loop to
                        // read.
                        while ((theReader.Peek() != -1) && (theReader.Peek() == 'P'))
                        {
                            item = new ListViewItem();
                            item.Text = theReader.ReadLine();
                            // These two exact lines are not stored as programs.
                            if (item.Text != "PROGRAM: none" && item.Text != "PROGRAM: internet")
                            {
                                // A limit of 3 keeps any further colons inside the station name.
                                // Example: "PROGRAM: 3: WXYZ" gives Program "3" and Station
                                // "WXYZ", and with Channel "5" the combo box shows "5.3 - WXYZ".
                                text = item.Text.Split(new char[] { ':' }, 3);
                                bagHelp["Program"] = text[1].Trim();
                                bagHelp["Station"] = text[2].Trim();
                                ChannelScanBag.Add(Utils.copyMyBag(bagHelp));
                                cboxHDHRPrScan.Items.Add(bagHelp["Channel"] + "." + bagHelp["Program"] + " - " + bagHelp["Station"]);
                            }
                        }
                    }

                } while (theReader.Peek() != -1);
                theReader.Close();
            }
        }

        /// <summary>
        /// Reads the general settings and passes each name and value to setGeneral. The XML file
        /// takes priority. The older .ctl file is read only when the XML file is absent.
        /// </summary>
        private void ReadControlsFromFile()
        {
            string ControlsPath = objPara.Path + "BTV-Externinator.xml";
            string OldControlsPath = objPara.Path + "BTV-Externinator.ctl";
            if (System.IO.File.Exists(ControlsPath))
            {
                // Only the "General" section is read, and every value is trimmed before setGeneral
                // receives it.
                PropertyBagHelper myBagHelp = Utils.ReadBagHelperFromXMLFile(ControlsPath, "General");
                foreach (PVSProperty myItem in myBagHelp)
                {
                    setGeneral(myItem.Name, myItem.Value.Trim());
                }
            }
            else
            {
                if (File.Exists(OldControlsPath))
                {
                    StreamReader theReader = new StreamReader(OldControlsPath);

                    ListViewItem item = new ListViewItem();
                    do
                    {
                        item = new ListViewItem();
                        item.Text = theReader.ReadLine();
                        // Blank lines are skipped. Each other line is split at its first '=', so a
                        // value may itself contain '='. For example, "Debug=True" calls
                        // setGeneral("Debug", "True").
                        if (item.Text != "")
                        {
                            string[] text = item.Text.Split(new char[] { '=' }, 2);
                            setGeneral(text[0], text[1].Trim());
                        }

                    } while (theReader.Peek() != -1);
                    theReader.Close();
                    // After parsing, the .ctl file is passed to Utils.MoveFile, and
                    // SaveControlsToFile writes the loaded settings to the XML path that this
                    // method checks first.
                    Utils.MoveFile(OldControlsPath);
                    SaveControlsToFile();
                }
            }
        }

        /// <summary>
        /// When the DVICO channel file is missing, DVICOChannelsBag and its list view are left as
        /// they are. Otherwise the bag is replaced and the list is refilled from it.
        /// </summary>
        private void ReadDVICOChannelsFromFile()
        {
            string DVICOChannelsPath = objPara.Path + "BTV-Externinator_DVICO-Ch.xml";
            if (File.Exists(DVICOChannelsPath) == false)
            {
                return;
            }
            DVICOChannelsBag = Utils.ReadChannelsFromXMLFile(DVICOChannelsPath);
            Fill_DVICOChannelListView();
        }

        /// <summary>
        /// Same pattern for the HDHR channel table: the file named "...HDHR-Ch.xml" fills
        /// HDHRChannelsBag, and Fill_ExtChannelListView then displays it.
        /// </summary>
        private void ReadExtChannelsFromFile()
        {
            string ExtChannelsPath = objPara.Path + "BTV-Externinator_HDHR-Ch.xml";
            if (File.Exists(ExtChannelsPath) == false)
            {
                return;
            }
            HDHRChannelsBag = Utils.ReadChannelsFromXMLFile(ExtChannelsPath);
            Fill_ExtChannelListView();
        }

        /// <summary>
        /// Applies the tuner text file, if present, to the four tuner objects and to the controls,
        /// then passes the file to Utils.MoveFile. The Fill_Tuner calls and the save at the end run
        /// whether or not the file exists.
        /// </summary>
        private void ReadTunerFromFile()
        {
            string TunerPath = objPara.Path + "BTV-Externinator-ext.txt";
            if (File.Exists(TunerPath))
            {
                // Only the Firewire and DVB list views are emptied here, before the "tuner" and
                // "dvbtuner" entries add rows to them.
                TunerListView.Items.Clear();
                DVBListView.Items.Clear();

                StreamReader theReader = new StreamReader(TunerPath);
                ListViewItem item = new ListViewItem();
                do
                {
                    item = new ListViewItem();
                    item.Text = theReader.ReadLine();
                    if (item.Text != "")
                    {
                        string[] text = item.Text.Split(new char[] { '=' }, 2);
                        // Keys are trimmed and lower-cased, so "HDHRExec = x" matches "hdhrexec".
                        // Keys that match no case are ignored.
                        text[0] = text[0].Trim().ToLower();
                        text[1] = text[1].Trim();
                        switch (text[0])
                        {
                            case "exec":
                                tunerFirewire.Executable = text[1];
                                break;
                            case "channelchange":
                                tunerFirewire.Executable2 = text[1];
                                break;
                            case "dvbscript":
                                tunerDVB.Executable = text[1];
                                break;
                            case "qamdatabase":
                                tunerQAM.Executable = text[1];
                                break;
                            case "hdhrexec":
                                // Doubled backslashes are collapsed, so a stored "C:\\\\tools"
                                // becomes "C:\\tools".
                                tunerHDHR.Executable = text[1].Replace("\\\\", "\\");
                                break;
                            case "hdhrexec2":
                                tunerHDHR.Executable2 = text[1].Replace("\\\\", "\\");
                                break;
                            case "closing":
                                tunerFirewire.Closing = text[1];
                                break;
                            case "parameters1":
                                tunerFirewire.Parameters = text[1];
                                break;
                            case "parameters2":
                                tunerFirewire.Parameters2 = text[1];
                                break;
                            // Both "hdhrlocaladdress" and "hdhraddress" write tbLocalServer, so
                            // the one that comes later in the file wins.
                            case "hdhrlocaladdress":
                                tbLocalServer.Text = text[1];
                                break;
                            case "hdhrautolocal":
                                // Convert.ToBoolean accepts "True" or "False" in any letter case.
                                // Any other text throws FormatException, and that ends the read.
                                cbAutoLocal.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "hdhraddress":
                                tbLocalServer.Text = text[1];
                                break;
                            case "custom":
                                cbCustomPostProc.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "customfile":
                                tbCustomPostProc.Text = text[1];
                                break;
                            // The device ID goes both to the text box and to tunerHDHR.
                            case "hdhrdevice":
                                tbHDHRDevice.Text = text[1];
                                tunerHDHR.DeviceID = text[1];
                                break;
                            case "hdhrdebug":
                                cbDebug.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "hdhrhrc":
                                tunerHDHR.HRCCable = Convert.ToBoolean(text[1]);
                                break;
                            case "vlcport":
                                tbVLCPort.Text = text[1];
                                break;
                            case "channel":
                                tunerFirewire.Channel = text[1];
                                break;
                            case "tuner":
                                // An empty tuner value is skipped. Otherwise the text is stored in
                                // tunerFirewire and also parsed as an int for the new row in
                                // TunerListView.
                                if (text[1] != "")
                                {
                                    tunerFirewire.Add(text[1]);
                                    addATuner(TunerListView, Convert.ToInt32(text[1]), tunerFirewire);
                                }
                                break;
                            case "addinfo":
                                cbAddInfo.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "blockrecording":
                                cbBlock.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "deleteorig":
                                cbDelOrig.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "enablechannel":
                                tunerFirewire.EnableChannel = Convert.ToBoolean(text[1]);
                                break;
                            case "enableclosing":
                                tunerFirewire.EnableClosing = Convert.ToBoolean(text[1]);
                                break;
                            case "enabledelay":
                                cbDelayRec.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "hidefile":
                                cbHideFile.Checked = Convert.ToBoolean(text[1]);
                                break;
                            case "hdhrtunerrea":
                                tunerHDHR.TunerRea = Convert.ToBoolean(text[1]);
                                break;
                            case "dvicodual":
                                tunerQAM.DVICODual = Convert.ToBoolean(text[1]);
                                break;
                            case "delay":
                                if (text[1] != "")
                                {
                                    // The stored number is an index into cbDelay's items, not a
                                    // delay value.
                                    cbDelay.SelectedIndex = Convert.ToInt32(text[1]);
                                }
                                break;
                            case "dvbtuner":
                                if (text[1] != "")
                                {
                                    tunerDVB.Add(text[1]);
                                    addATuner(DVBListView, Convert.ToInt32(text[1]), tunerDVB);
                                }
                                break;
                            case "hdhrtuner":
                                if (text[1] != "")
                                {
                                    // HDHR tuners are not added one row at a time. After each add,
                                    // tunerHDHR is recounted and addHDHRTuners rebuilds their
                                    // display.
                                    tunerHDHR.Add(text[1]);
                                    tunerHDHR.Recount();
                                    addHDHRTuners();
                                }
                                break;
                            case "qamtuner":
                                if (text[1] != "")
                                {
                                    tunerQAM.Add(text[1]);
                                    addATuner(QAMListView, Convert.ToInt32(text[1]), tunerQAM);
                                }
                                break;
                            case "dvicoearlystop":
                                // Convert.ToUInt64 rejects negative text with OverflowException
                                // and non-numeric text with FormatException.
                                tunerQAM.EarlyStop = Convert.ToUInt64(text[1]);
                                break;
                            case "dvicoearlyadd":
                                tunerQAM.EarlyAdd = Convert.ToUInt64(text[1]);
                                break;
                        }
                    }
                } while (theReader.Peek() != -1);
                theReader.Close();
                Utils.MoveFile(TunerPath);
            }
            // Once all entries are applied, every tuner type is filled from its object and the
            // combined state is saved.
            Fill_Tuner(tunerDVB);
            Fill_Tuner(tunerFirewire);
            Fill_Tuner(tunerHDHR);
            Fill_Tuner(tunerQAM);
            SaveControlsToFile();
        }

        /// <summary>
        /// Writes the current settings to the XML file that ReadControlsFromFile reads. The
        /// existing file is first passed to Utils.MoveFile, then every value is stored as a string.
        /// Booleans become "True" or "False", the form Convert.ToBoolean reads back.
        /// </summary>
        private void SaveControlsToFile()
        {
            PropertyBagHelper Controls = new PropertyBagHelper();
            string ControlsPath = objPara.Path + "BTV-Externinator.xml";
            Utils.MoveFile(ControlsPath);

            Controls["AddInfo"] = cbAddInfo.Checked.ToString();
            Controls["AllowShowSqueeze"] = cbAllowShowSqueeze.Checked.ToString();
            Controls["AllowSmartSkip"] = cbAllowSmartSkip.Checked.ToString();
            Controls["AutoExec"] = cbAutoEx.Checked.ToString();
            Controls["AutoExecDVB"] = cbAutoExDVB.Checked.ToString();
            Controls["AutoExecQAM"] = cbAutoExQAM.Checked.ToString();
            Controls["AutoExecHDHR"] = cbAutoExHDHR.Checked.ToString();
            Controls["AutoGuideUpdate"] = cbAutoGuide.Checked.ToString();
            Controls["AutoLocal"] = cbAutoLocal.Checked.ToString();
            Controls["Custom"] = cbCustomPostProc.Checked.ToString();
            Controls["CustomFile"] = tbCustomPostProc.Text;
            Controls["DailyUpdate"] = cboxDailyUpdate.Checked.ToString();
            Controls["DailyUpdateTime"] = cbDailyUpdate.Text;
            Controls["Debug"] = cbDebug.Checked.ToString();
            Controls["EnablePartialGuide"] = cbPartialGuide.Checked.ToString();
            Controls["HideFile"] = cbHideFile.Checked.ToString();
            Controls["HDHRDevice"] = tbHDHRDevice.Text;
            Controls["LocalAddress "] = tbLocalServer.Text;
            Controls["LogFile"] = cbLogFile.Checked.ToString();
            Controls["RebootAfterUpdate"] = cbReboot.Checked.ToString();
            Controls["ShowEpNumber"] = cbShowEpisodeNumber.Checked.ToString();
            Controls["UseInprogress"] = cbInProgress.Checked.ToString();
            Controls["UseTunerName"] = cbTunerName.Checked.ToString();
            Controls["VLCPort"] = tbVLCPort.Text;
            // Colors go through Utils.ColorToText, and fonts are saved by name only.
            Controls["ConfBackColor"] = Utils.ColorToText(Background.Color);
            Controls["FontColor"] = Utils.ColorToText(colorFont.Color);
            Controls["FontLists"] = RecentListView.Font.Name;
            Controls["FontPages"] = tabConfiguration.Font.Name;
            Controls["ListBackColor"] = Utils.ColorToText(listBackground.Color);
            Controls["ListFontColor"] = Utils.ColorToText(colorFontList.Color);
            // The list font size is taken with SizeInPoints, while the page font uses Size, which
            // is in that font's own unit.
            Controls["SizeFontLists"] = RecentListView.Font.SizeInPoints.ToString();
            Controls["SizeFontPages"] = tabConfiguration.Font.Size.ToString();

            // Each tuner object is handed its list view before all four are passed, with the bag,
            // to Utils.SaveSettings.
            tunerFirewire.Add(TunerListView);
            tunerDVB.Add(DVBListView);
            tunerHDHR.Add(HDHRListView);
            tunerQAM.Add(QAMListView);
            Utils.SaveSettings(ControlsPath, Controls, tunerDVB, tunerFirewire, tunerHDHR, tunerQAM);
        }

        /// <summary>
        /// Writes DVICOChannelsBag to the same file name that ReadDVICOChannelsFromFile reads.
        /// </summary>
        private void SaveDVICOChannelsToFile()
        {
            string DVICOChannelsPath = objPara.Path + "BTV-Externinator_DVICO-Ch.xml";
            Utils.SaveToXMLFile(DVICOChannelsPath, DVICOChannelsBag);
        }

        /// <summary>
        /// Writes HDHRChannelsBag to the file that ReadExtChannelsFromFile reads.
        /// </summary>
        private void SaveExtChannelsToFile()
        {
            string ExtChannelsPath = objPara.Path + "BTV-Externinator_HDHR-Ch.xml";
            Utils.SaveToXMLFile(ExtChannelsPath, HDHRChannelsBag);
        }
        private void cbAutoEx_CheckedChanged(object sender, EventArgs e)

        {
            // Scheduling and saving happen only outside loading. When the box is checked and a
            // connection exists, the upcoming list is refreshed and the next Firewire run is
            // scheduled. In every other case the launchExecutable timer is stopped.
            if (objState.Reading == false)
            {
                if (cbAutoEx.Checked == true && objPara.Connected == true)
                {
                    Fill_ListView("Upcoming");
                    setupTheNextExecution("Firewire");
                }
                else
                {
                    launchExecutable.Stop();
                }
                SaveControlsToFile();
            }
            // This call is outside the Reading check, so loading settings still shows or hides the
            // Firewire tab.
            setControl(cbAutoEx.Checked, tabAutoTuner);
        }

        private void cbAutoExDVB_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                if (cbAutoExDVB.Checked == true && objPara.Connected == true)
                {
                    Fill_ListView("Upcoming");
                    setupTheNextExecution("DVB");
                }
                else
                {
                    launchExecutableDVB.Stop();
                }
                SaveControlsToFile();
            }
            setControl(cbAutoExDVB.Checked, tabAutoDVB);
        }

        private void cbAutoExHDHR_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                if (cbAutoExHDHR.Checked == true && objPara.Connected == true)
                {
                    Fill_ListView("Upcoming");
                    setupTheNextHDHR();
                }
                else
                {
                    // HDHR uses two launch timers, and both are stopped.
                    launchExecutableHDHR0.Stop();
                    launchExecutableHDHR1.Stop();
                }
                SaveControlsToFile();
            }
            setControl(cbAutoExHDHR.Checked, tabHDHomeRun);
            // The HDHR toggle also shows or hides both HDHR channel-table tabs.
            setTableOrChannel(cbAutoExHDHR.Checked, tabExtChannel);
            setTableOrChannel(cbAutoExHDHR.Checked, tabHDHRChannel);
        }

        private void cbAutoExQAM_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                if (cbAutoExQAM.Checked == true && objPara.Connected == true)
                {
                    Fill_ListView("Upcoming");
                    setupTheNextExecution("QAM");
                }
                else
                {
                    launchExecutableQAM.Stop();
                }
                SaveControlsToFile();
            }
            setControl(cbAutoExQAM.Checked, tabAutoQAM);
            // The QAM toggle also shows or hides the DVICO channel-table tab.
            setTableOrChannel(cbAutoExQAM.Checked, tabDVICOChannel);
        }

        private void cbAutoLocal_CheckedChanged(object sender, EventArgs e)
        {
            // When automatic is on, the address box is locked and filled from Utils.getLocalIP.
            // When it is turned off, the last address stays in the box for editing.
            tbLocalServer.Enabled = !cbAutoLocal.Checked;
            if (cbAutoLocal.Checked)
            {
                tbLocalServer.Text = Utils.getLocalIP();
            }
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
        }

        private void cbCustomPostProc_CheckedChanged(object sender, EventArgs e)
        {
            // Custom post-processing shows its file box and locks the ShowSqueeze and SmartSkip
            // options. The save is also skipped while objState.Template is set.
            tbCustomPostProc.Visible = cbCustomPostProc.Checked;
            cbAllowShowSqueeze.Enabled = !cbCustomPostProc.Checked;
            cbAllowSmartSkip.Enabled = !cbCustomPostProc.Checked;
            if (objState.Reading == false && objState.Template == false)
            {
                SaveControlsToFile();
            }
        }

        private void cbDVICO_CheckedChanged(object sender, EventArgs e)
        {
            // While loading, the QAM tuner is not updated from the controls.
            if (objState.Reading)
            {
                return;
            }
            // Copies the dual-tuner flag and the QAM database path into tunerQAM before saving.
            tunerQAM.DVICODual = cbDVICODual.Checked;
            tunerQAM.Executable = tbQAMFile.Text;
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
        }

        private void cbFirewire_CheckedChanged(object sender, EventArgs e)
        {
            // These visibility updates come before the Reading check, so they also apply while
            // settings are being loaded.
            cbDelay.Visible = cbDelayRec.Checked;
            tbClosing.Visible = cbClosing.Checked;
            setTunerChannel(cbTunerChannel.Checked);
            if (objState.Reading)
            {
                return;
            }

            // Every Firewire setting is copied from its control on each change, so tunerFirewire
            // always mirrors the whole tab, not just the control that changed.
            tunerFirewire.BlockRecording = cbBlock.Checked;
            tunerFirewire.Channel = this.tbTunerChannel.Text;
            tunerFirewire.Closing = this.tbClosing.Text;
            tunerFirewire.Delay = this.cbDelay.Text;
            tunerFirewire.DeleteOriginal = cbDelOrig.Checked;
            tunerFirewire.EnableChannel = cbTunerChannel.Checked;
            tunerFirewire.EnableClosing = cbClosing.Checked;
            tunerFirewire.EnableDelay = cbDelayRec.Checked;
            tunerFirewire.Executable2 = this.tbChannelChange.Text;
            tunerFirewire.Executable = this.tbExec.Text;
            tunerFirewire.Parameters = this.tbPara1.Text;
            tunerFirewire.Parameters2 = this.tbPara2.Text;
            if (objState.Reading == false && objState.Template == false)
            {
                SaveControlsToFile();
            }
        }

        private void cbHDHR_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading)
            {
                return;
            }
            // Copies both HDHR executables and the two HDHR flags into tunerHDHR before saving.
            tunerHDHR.Executable = this.tbExecHDHR.Text;
            tunerHDHR.Executable2 = this.tbExecHDHR1.Text;
            tunerHDHR.HRCCable = cbHDHRHrc.Checked;
            tunerHDHR.TunerRea = cbTunerRea.Checked;
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
        }


        private void cbTemplate_CheckedChanged(object sender, EventArgs e)
        {
            cboxTemplate.Visible = cbTemplate.Checked;
        }

        private void AutoRefesh_EnabledChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                // The timer interval is compared as text with objPara.RefreshTimer, and
                // changeInterval is called only when they differ. For example, an interval of
                // 60000 against "60000" makes no call.
                if (confRefresh.Enabled)
                {
                    if (myTimer.Interval.ToString() != objPara.RefreshTimer)
                    {
                        changeInterval(objPara.RefreshTimer);
                    }
                }
                else
                {
                    changeTimer();
                }
            }
        }

        private void cbAutoLaunch_CheckedChanged(object sender, EventArgs e)
        {
            // Auto-launch is added or removed through Utils immediately, even while loading. These
            // settings are kept in objPara, not in SaveControlsToFile's bag.
            if (cbAutoLaunch.Checked)
            {
                tbLaunchDelay.Enabled = true;
                Utils.addAutoLaunch();
            }
            else
            {
                // tbLaunchDelay stays enabled while either auto-launch or launch-minimized is
                // checked. cbPara_CheckedChanged applies the same rule.
                if (!cbLaunchMin.Checked)
                {
                    tbLaunchDelay.Enabled = false;
                }
                Utils.removeAutoLaunch();
            }

            objPara.AutoLaunch = cbAutoLaunch.Checked;
            if (objState.Reading == false)
            {
                // Only user changes mark objPara as unsaved.
                objPara.Saved = false;
            }
        }

        private void cbAutoGuide_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
            // confRefresh ends up disabled only when the auto guide is on, the daily update is on
            // and a time is entered. Every other combination enables it.
            if (cbAutoGuide.Checked)
            {
                cboxDailyUpdate.Visible = true;
                cbDailyUpdate.Visible = cboxDailyUpdate.Checked;
                if (cboxDailyUpdate.Checked)
                {
                    if (cbDailyUpdate.Text != "")
                    {
                        confRefresh.Enabled = false;
                    }
                    else
                    {
                        confRefresh.Enabled = true;
                    }
                }
                else
                {
                    confRefresh.Enabled = true;
                }
            }
            else
            {
                cboxDailyUpdate.Visible = false;
                cbDailyUpdate.Visible = false;
                confRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Shared handler for controls whose only side effect is a save.
        /// </summary>
        private void cb_CheckedChanged(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
        }

        private void cbLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log tab is shown or hidden even while loading; only the save is skipped.
            setControlConfig(cbLogFile.Checked, tabLog);
            if (objState.Reading == false)
            {
                SaveControlsToFile();
            }
        }

        private void cb_TunerName(object sender, EventArgs e)
        {
            if (objState.Reading == false)
            {
                // After the save, both lists are refilled so they reflect the tuner-name setting.
                SaveControlsToFile();
                Fill_ListView("Upcoming");
                Fill_ListView("Recordings");
            }
        }

        private void cbPara_CheckedChanged(object sender, EventArgs e)
        {
            // Launch-minimized is kept in objPara, and the same rule as in
            // cbAutoLaunch_CheckedChanged decides tbLaunchDelay.
            objPara.LaunchMin = cbLaunchMin.Checked;
            if (objState.Reading == false)
            {
                objPara.Saved = false;
            }
            if (cbLaunchMin.Checked)
            {
                tbLaunchDelay.Enabled = true;
            }
            else
            {
                if (!cbAutoLaunch.Checked)
                {
                    tbLaunchDelay.Enabled = false;
                }
            }
        }

        private void cbEditProp_CheckedChanged(object sender, EventArgs e)
        {
            // Property editing is allowed only while connected. Otherwise the check is undone.
            // That raises this event again with Checked false, which changes nothing.
            if (objPara.Connected == true)
            {
                setEditProp(cbEditProp.Checked);
            }
            else
            {
                if (cbEditProp.Checked == true)
                {
                    cbEditProp.Checked = false;
                }
            }
        }

        private void cbEditTuner_CheckedChanged(object sender, EventArgs e)
        {
            // Tuner editing also needs a tuner selected in cbTunerList; failing either condition
            // undoes the check.
            if (objPara.Connected == true && cbTunerList.SelectedIndex != -1)
            {
                setEditTuner(cbEditTuner.Checked);
            }
            else
            {
                if (cbEditTuner.Checked == true)
                {
                    cbEditTuner.Checked = false;
                }
            }
        }

        private void cbSmartSkip_CheckedChanged(object sender, EventArgs e)
        {
            // The off-peak option is shown only while SmartSkip is checked.
            cbOffPeak.Visible = cbSmartSkip.Checked;
        }

        private void cbShowSqueeze_CheckedChanged(object sender, EventArgs e)
        {
            // The auto-HD option is shown only while ShowSqueeze is checked.
            cbAutoHD.Visible = cbShowSqueeze.Checked;
        }

        private void cbSignalActivate_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSignalActivate.Checked && objPara.Connected)
            {
                setTunerTab(true);
                signalTimer.Interval = (1000) * Convert.ToDouble(cboxSignalUpdate.Text);
                updateSessionAndTuner();
            }
            else
            {
                resetTunerTab();
                setTunerTab(false);
                setTunerRec(false, "");
                btnSignalUpdate.Visible = false;
                // If the box was checked without a connection, it is unchecked. The repeated event
                // then runs this same branch again.
                if (cbSignalActivate.Checked)
                {
                    cbSignalActivate.Checked = false;
                }
            }
        }

        private void resetTunerTab()
        {
            // The signal timer is stopped first, then the value label is cleared and all signal
            // controls are hidden.
            signalTimer.Stop();
            lblSignalValue.Text = "";
            lblSignal.Visible = false;
            lblSignalLiveTV.Visible = false;
            lblSignalNumberOfSessions.Visible = false;
            lblSignalRecording.Visible = false;
            lblSignalValue.Visible = false;
            lbTuner.Visible = false;
            pbSignalStrength.Visible = false;
            tbSignalNumberOfSessions.Visible = false;
        }

        /// <summary>
        /// Adds or removes a channel-table tab. The Contains checks keep repeated calls from adding
        /// a page twice or removing a page that is absent. A page that is added again goes to the
        /// end of the tabs.
        /// </summary>
        private void setTableOrChannel(bool condition, TabPage myTab)
        {
            if (condition)
            {
                if (!tabControlTableOfChannels.Controls.Contains(myTab))
                {
                    tabControlTableOfChannels.Controls.Add(myTab);
                }
            }
            else
            {
                if (tabControlTableOfChannels.Controls.Contains(myTab))
                {
                    tabControlTableOfChannels.Controls.Remove(myTab);
                }
            }
        }

        /// <summary>
        /// Same add-or-remove rule for the external tuner tabs.
        /// </summary>
        private void setControl(bool condition, TabPage myTab)
        {
            if (condition)
            {
                if (!tabControlExternal.Controls.Contains(myTab))
                {
                    tabControlExternal.Controls.Add(myTab);
                }
            }
            else
            {
                if (tabControlExternal.Controls.Contains(myTab))
                {
                    tabControlExternal.Controls.Remove(myTab);
                }
            }
        }

        /// <summary>
        /// Same add-or-remove rule for the configuration tabs.
        /// </summary>
        private void setControlConfig(bool condition, TabPage myTab)
        {
            if (condition)
            {
                if (!tabControlConfig.Controls.Contains(myTab))
                {
                    tabControlConfig.Controls.Add(myTab);
                }
            }
            else
            {
                if (tabControlConfig.Controls.Contains(myTab))
                {
                    tabControlConfig.Controls.Remove(myTab);
                }
            }
        }

        /// <summary>
        /// The save button is shown, and the property controls enabled, only while editing is on.
        /// </summary>
        private void setEditProp(bool myBool)
        {
            this.btnSaveProp.Visible = myBool;
            cbOffPeak.Enabled = myBool;
            cboxWebAdmin.Enabled = myBool;
            cbAutoHD.Enabled = myBool;
            cbShowSqueeze.Enabled = myBool;
            cbSmartSkip.Enabled = myBool;
            tbPadding.Enabled = myBool;
            tbRecentRec.Enabled = myBool;
            tbWebTimeout.Enabled = myBool;
        }

        /// <summary>
        /// Enables every tuner field and the three tuner buttons together, so a tuner cannot be
        /// saved or cloned outside edit mode.
        /// </summary>
        private void setEditTuner(bool myBool)
        {
            tbTunerName.Enabled = myBool;
            tbTunerFriendly.Enabled = myBool;
            tbTuningFile.Enabled = myBool;
            tbRemote.Enabled = myBool;
            tbWait.Enabled = myBool;
            cbDivX.Enabled = myBool;
            cbMPEG2.Enabled = myBool;
            cbTS.Enabled = myBool;
            cbWMV.Enabled = myBool;
            cbUSB.Enabled = myBool;
            cbUseEnter.Enabled = myBool;
            cboxChannelLineup.Enabled = myBool;
            cboxRepRate.Enabled = myBool;
            btnSaveAsNew.Enabled = myBool;
            btnSaveTuner.Enabled = myBool;
            btnTunerClone.Enabled = myBool;
        }

        /// <summary>
        /// The channel-change label, the channel-change box and the channel box are shown together.
        /// </summary>
        private void setTunerChannel(bool myBool)
        {
            lblChannelChange.Visible = myBool;
            tbChannelChange.Visible = myBool;
            tbTunerChannel.Visible = myBool;
        }

        /// <summary>
        /// The button text is set even when the controls are hidden; callers pass "" when hiding
        /// them.
        /// </summary>
        private void setTunerRec(bool myBool, string myString)
        {
            btnSignalRecordNow.Text = myString;
            btnSignalRecordNow.Visible = myBool;
            cboxSignalExtRec.Visible = myBool;
            lblSignalExtRec.Visible = myBool;
        }


    }
}
