/*
 * Runs scheduled recordings on several kinds of tuner, each chosen by a type string ("Firewire",
 * "DVB", "QAM", "HDHR0", "HDHR1"). executeARecording copies that type's pending auto-exec bag and
 * pads its duration. It then picks a free numbered file name, starts the matching external program
 * or database entry, and arms a closing timer through closing. Last, it either starts a per-type
 * "next" timer or calls setupTheNextExecution directly. setupTheNextExecution scans UpcomingBag
 * for the earliest and second-earliest future recordings on the tuner marked in a list view and
 * hands them to changeExecTimer. Per-type state sits in parallel fields (autoExec…, active…,
 * postProc…) that the reset helpers replace with empty bags, while delayedNext and postProc update
 * the server lists and the recorded file's attributes.
 */
using System;
using System.IO;
using System.Timers;
using System.Diagnostics;
using Microsoft.Win32;
using Melmetec.Classes;
using BeyondTVLibrary;

using System.Windows.Forms;

namespace BTV_Externinator
{
    public partial class Externinator : Form
    {
        /// <summary>
        /// Builds the filter or program command for an HDHR slot; i is 0 only for "HDHR0", and any
        /// other type string selects slot 1. The HDHRTuner prefix is joined with no separator, so
        /// it must carry its own spacing. With no Program, PID 0x0000 always leads: PMTPID "30",
        /// VideoPID "31" and AudioPID "34" give filter "0x0000 0x30 0x31 0x34", while a missing
        /// video or audio PID widens it to the range filter "0x0000-0x30".
        /// </summary>
        private string myHDHRFilter(string myType, PropertyBagHelper myChannel)
        {
            int i = (myType == "HDHR0") ? 0 : 1;

            string s = activeHDHRBag[i]["HDHRTuner"];
            string hdhrType = activeHDHRBag[i]["HDHRType"];

            if (myChannel["Program"] == "")
            {
                s = s + @"filter ""0x0000";

                if (myChannel["VideoPID"] == "" || myChannel["AudioPID"] == "")
                {
                    myLog(myType + @": Recording the whole stream");

                    s = s + "-0x" + myChannel["PMTPID"] + @"""";
                }
                else
                {
                    // With both stream PIDs but no PMT PID, only video and audio follow 0x0000.
                    if (myChannel["PMTPID"] == "")
                    {
                        myLog(myType + @": Extreme filtering");

                        s = s + " 0x" + myChannel["VideoPID"] + " 0x" + myChannel["AudioPID"] + @"""";
                    }
                    else
                    {
                        s = s + " 0x" + myChannel["PMTPID"] + " 0x" + myChannel["VideoPID"] + " 0x" + myChannel["AudioPID"] + @"""";
                    }
                }
            }
            else if (hdhrType != "OTA")
            {
                s = s + @"program """ + myChannel["Program"] + @" pmt_dc2_to_mpeg2""";
            }
            else
            {
                s = s + "program " + myChannel["Program"];
            }

            return s;
        }

        /// <summary>
        /// Maps the stored HDHRType to a channel command prefix; setupHDHR appends RF straight
        /// after it, so "QAM" with RF "57" yields "channel qam256:57", while an unknown type falls
        /// to "channel qam" with no colon, giving "channel qam57".
        /// </summary>
        private string myHDHRType(string myType)
        {
            switch (myType)
            {
                case "QAM":
                    return "channel qam256:";

                case "Q64":
                    return "channel qam64:";

                case "OTA":
                    return "channel 8vsb:";

                default:
                    return "channel qam";
            }
        }

        /// <summary>
        /// Tunes an HDHR slot to row Index of HDHRChannelsBag and starts its capture. Commands run
        /// in a fixed order: channel map, channel, filter, each followed by a 500 ms pause, and
        /// only then startHDHRRecording. The slot's Active flag in objState is set last, after the
        /// capture launch.
        /// </summary>
        private void setupHDHR(int Index, string myType)
        {
            int i = (myType == "HDHR0") ? 0 : 1;

            string hdhrTuner;
            string hdhrType;
            string hdhrFilter;

            PropertyBagHelper myChannel = HDHRChannelsBag[Index];

            hdhrTuner = activeHDHRBag[i]["HDHRTuner"];
            hdhrType = myHDHRType(activeHDHRBag[i]["HDHRType"]);
            hdhrFilter = myHDHRFilter(myType, myChannel);

            string hdhrChannelMap;
            // The channel map command is built for every type but run only when the hrc option is
            // on and the tuner is not OTA.
            hdhrChannelMap = hdhrTuner + "channelmap us-hrc";

            string hdhrChannel = hdhrTuner + hdhrType + myChannel["RF"];

            // Debug mode only adds log lines; the commands below still run.
            if (cbDebug.Checked)
            {
                myLog(myType + @": Debug");

                if (cbHDHRHrc.Checked)
                {
                    myLog(tbExecHDHR.Text + @" " + hdhrChannelMap);
                }

                myLog(tbExecHDHR.Text + @" " + hdhrChannel);
                myLog(tbExecHDHR.Text + @" " + hdhrFilter);
            }

            // Tested against the raw HDHRType, not the prefix returned by myHDHRType.
            if (cbHDHRHrc.Checked && activeHDHRBag[i]["HDHRType"] != "OTA")
            {
                Process.Start(tbExecHDHR.Text, hdhrChannelMap);
                System.Threading.Thread.Sleep(500);
            }

            Process.Start(tbExecHDHR.Text, hdhrChannel);
            System.Threading.Thread.Sleep(500);

            Process.Start(tbExecHDHR.Text, hdhrFilter);
            System.Threading.Thread.Sleep(500);

            this.startHDHRRecording(myType);

            if (i == 0)
            {
                objState.ActiveHDHR0 = true;
            }
            else
            {
                objState.ActiveHDHR1 = true;
            }
        }

        /// <summary>
        /// Schedules the next recording for each HDHR slot that has a list row, slot 0 first; the
        /// one-second pause between them is bracketed by AddWait and DecreaseWait, and slot 1 is
        /// checked even when slot 0 has no row.
        /// </summary>
        private void setupTheNextHDHR()
        {
            if (this.findHDHR(0) != -1)
            {
                setupTheNextExecution("HDHR0");
            }

            this.AddWait();
            System.Threading.Thread.Sleep(1000);
            this.DecreaseWait();

            if (this.findHDHR(1) != -1)
            {
                setupTheNextExecution("HDHR1");
            }
        }

        /// <summary>
        /// Launches the capture executable for a slot and keeps the Process in HDHomeRun[i], which
        /// stopHDHRRecording tests for null before searching. Slot 1 reads its own executable path
        /// box. Doubled backslashes are collapsed first so File.Exists sees a normal path; if the
        /// file is missing, only a log line is written and nothing is stored.
        /// </summary>
        private void startHDHRRecording(string myType)
        {
            PropertyBagHelper myBag = new PropertyBagHelper();
            int i = (myType == "HDHR0") ? 0 : 1;
            string fExec = (myType == "HDHR0") ? tbExecHDHR.Text : tbExecHDHR1.Text;
            fExec = fExec.Replace(@"\\", @"\");

            if (File.Exists(fExec))
            {
                myBag = Utils.copyMyBag(activeHDHRBag[i]);

                // Arguments are the device id, "save /tuner" plus the slot number, then the quoted
                // FullName from the copied active bag.
                string fArgs = myBag["HDHRDevice"] + " save /tuner" + i + @" """ + myBag["FullName"] + @""" > nul";

                // Started without a window, with standard error redirected.
                HDHomeRun[i] = new Process();
                HDHomeRun[i].StartInfo.FileName = fExec;
                HDHomeRun[i].StartInfo.Arguments = fArgs;
                HDHomeRun[i].StartInfo.UseShellExecute = false;
                HDHomeRun[i].StartInfo.RedirectStandardError = true;
                HDHomeRun[i].StartInfo.RedirectStandardOutput = false;
                HDHomeRun[i].StartInfo.CreateNoWindow = true;

                if (cbDebug.Checked)
                {
                    myLog(fExec + " " + fArgs);
                }

                HDHomeRun[i].Start();

                // The in-progress marker is built from the copied bag, so it reflects the active
                // recording as it was at launch.
                if (this.cbInProgress.Checked)
                {
                    Utils.startInProgress(inProgressBag(myBag));
                }
            }
            else
            {
                myLog(myType + ": Could not locate " + fExec);
            }
        }

        /// <summary>
        /// Stops capture by enumerating every process and killing each one whose main module path
        /// equals the slot's executable path. The match is by path, not by the stored Process,
        /// which only gates whether the search runs. Processes whose MainModule cannot be read
        /// throw and are skipped by the empty catch; an exception after Kill also skips the
        /// attribute step for that match.
        /// </summary>
        private void stopHDHRRecording(string myType)
        {
            int i = (myType == "HDHR0") ? 0 : 1;
            string fExec = (myType == "HDHR0") ? tbExecHDHR.Text : tbExecHDHR1.Text;
            fExec = fExec.Replace(@"\\", @"\");

            if (HDHomeRun[i] != null)
            {
                Process[] ps;
                int j;

                ps = Process.GetProcesses();

                for (j = 0; j < ps.GetLength(0); j++)
                {
                    try
                    {
                        // Id 0 is the idle process, whose MainModule cannot be queried.
                        if (ps[j].Id != 0 && ps[j].MainModule.FileName == fExec)
                        {
                            myLog(myType + ": Killing the process...");
                            ps[j].Kill();

                            PropertyBagHelper myBag = Utils.copyMyBag(activeHDHRBag[i]);

                            string f = myBag["FullName"];

                            // Attributes are reset here only when hiding is on and info adding is
                            // off; with info adding on, this is left to postProc, which sets them
                            // after myEditMedia.
                            if (cbHideFile.Checked && !cbAddInfo.Checked && File.Exists(f))
                            {
                                // "Fixed" equal to "true" in any letter case leaves the file
                                // read-only; any other value gives Normal, which also clears
                                // Hidden.
                                if (myBag["Fixed"].ToLower() == "true")
                                {
                                    myLog(myType + @": Setting the recorded file as ReadOnly");
                                    File.SetAttributes(f, FileAttributes.Normal);
                                    File.SetAttributes(f, FileAttributes.ReadOnly);
                                }
                                else
                                {
                                    myLog(myType + @": Setting the recorded file as Normal");
                                    File.SetAttributes(f, FileAttributes.Normal);
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Arms the closing timer for a type with the time left in its recording. duration arrives
        /// in Timer.Interval units (milliseconds), and the time elapsed since the bag's
        /// ActualStart, in FILETIME ticks divided by inmSec, is subtracted so a late launch still
        /// closes at the scheduled end. The result must stay positive, because Timer.Interval
        /// rejects zero or negative values.
        /// </summary>
        private void closing(string myType, double duration)
        {
            myLog(myType + ": Setting up the next closing...");

            DateTime d = DateTime.Now;

            // E.g. a launch 3 × inmSec ticks after ActualStart takes 3 off the interval.
            duration -= ((Convert.ToDouble(d.ToFileTime()) - Convert.ToDouble(myActiveRec(myType)["ActualStart"])) / inmSec);

            switch (myType)
            {
                case "HDHR0":
                    closingExecutableHDHR0.Interval = duration;
                    closingExecutableHDHR0.Start();
                    break;

                case "HDHR1":
                    closingExecutableHDHR1.Interval = duration;
                    closingExecutableHDHR1.Start();
                    break;

                case "QAM":
                    // QAM also subtracts tunerQAM.EarlyAdd plus offSet, divided by inmSec, so its
                    // timer fires earlier than the plain remaining time.
                    closingExecutableQAM.Interval = duration - Convert.ToDouble((tunerQAM.EarlyAdd + offSet) / inmSec);
                    closingExecutableQAM.Start();
                    break;

                // Firewire and every type not listed above share closingExecutable.
                default:
                    closingExecutable.Interval = duration;
                    closingExecutable.Start();
                    break;
            }
        }

        /// <summary>
        /// Follow-up for a started recording: registers it with the server, then reschedules the
        /// type. The active bag is cleaned into a one-element PVSPropertyBag array for the
        /// scheduler calls. Only non-HDHR types get their in-progress marker here, because
        /// startHDHRRecording already creates one for HDHR.
        /// </summary>
        private void delayedNext(string myType)
        {
            PropertyBagHelper tmpBag = myActiveRec(myType);

            PVSPropertyBag[] RecBags = new PVSPropertyBag[] { 
                Utils.cleanupUpBag(Utils.copyMyBag(tmpBag))
            };

            BTVScheduler BTVSched = new BTVScheduler(objPara.HostName, objPara.Port);

            if (cbInProgress.Checked && myType.Substring(0, 3) != "HDH")
            {
                Utils.startInProgress(inProgressBag(tmpBag));
            }

            // The file stays hidden while recording; stopHDHRRecording and postProc later restore
            // its attributes.
            if (cbHideFile.Checked && File.Exists(tmpBag["FullName"]))
            {
                File.SetAttributes(tmpBag["FullName"], FileAttributes.Hidden);
            }

            // Reconnect runs before the Connected test so that test sees its result.
            this.Reconnect(myType);

            if (objPara.Connected == true)
            {
                // Only Firewire recordings still listed in UpcomingBag (matched on "FULL") are
                // blocked, and only when blocking is enabled.
                if (myType == "Firewire" && cbBlock.Checked && this.UpcomingBag.Contains(tmpBag, "FULL"))
                {
                    this.myAddBlockedRecordings(RecBags, BTVSched);
                }

                // A recording already in RecentBag with the same EPGID is not added twice.
                if (tmpBag != null && !this.RecentBag.Contains(tmpBag, "EPGID"))
                {
                    this.myAddRecentRecordings(RecBags, BTVSched);
                    this.Fill_ListView("Recent");
                }

                this.Fill_ListView("Upcoming");
            }

            // Runs even when disconnected; setupTheNextExecution then stops the launch timer
            // itself.
            setupTheNextExecution(myType);
        }

        /// <summary>
        /// Starts the pending recording for a type, taken from myAutoExec. It always ends by
        /// resetting the auto-exec bag and starting the next setup, except when an HDHR channel is
        /// unmapped, which returns early after rescheduling. The active bag is cleared first so
        /// values from the previous recording never carry over.
        /// </summary>
        private void executeARecording(string myType)
        {
            myLog(myType + ": Auto execution...");

            resetActiveRec(myType);

            // tbPadding must hold a non-negative integer, or Convert.ToUInt64 throws; the value is
            // scaled by oneMin.
            ulong padding = Convert.ToUInt64(tbPadding.Text);
            ulong myPad = padding * oneMin;

            PropertyBagHelper myBag = Utils.copyMyBag(myAutoExec(myType));

            // Padding is added only when setupTheNextExecution marked PadAfter "True", meaning no
            // following recording on that tuner overlaps. An unpadded QAM recording instead loses
            // tunerQAM.EarlyStop scaled by oneMin / 60.
            if (myBag["PadAfter"] == "True")
            {
                myBag["ActualDuration"] = Convert.ToString(Convert.ToUInt64(myBag["ActualDuration"]) + myPad);
            }
            else if (myType == "QAM")
            {
                myPad = tunerQAM.EarlyStop * (oneMin / 60);

                myBag["ActualDuration"] = Convert.ToString(Convert.ToUInt64(myBag["ActualDuration"]) - myPad);
            }

            int j = -1;
            // Here only "HDHR1" gives 1 and every other type 0; this also sets where the file
            // counter starts.
            int i = (myType == "HDHR1") ? 1 : 0;

            bool overrun = false;
            string postExec = "";
            // closingDuration is the duration divided by inmSec, less 12000 for every type except
            // QAM, which gets its adjustment inside closing instead.
            double offSet = (myType == "QAM") ? 0 : 12000;
            double closingDuration = Convert.ToDouble(myBag["ActualDuration"]) / inmSec - offSet;

            string ext = myBag["Extension"];
            string lastName = Utils.myFileName(myBag);
            string seriesName = Utils.myFileName(myBag);
            string fPath = myBag["MountPointName"] + @"\";

            // QAM paths have a length budget: a warning above 50 characters for the folder, and
            // above 96 for folder, name and extension the name is shortened in two steps through
            // Utils.myFileName levels 1 and 2, with overrun marking the second step.
            if (myType == "QAM" && fPath.Length > 50)
            {
                myLog(myType + @": the path name """ + fPath + @""" is very long, consider using a shorter one like C:\TV, due to the 100 characters limit of the DVICO software...");
            }

            if (myType == "QAM" && fPath.Length + lastName.Length + ext.Length > 96)
            {
                myLog(myType + @": filename + full path too long!!!  Striping the episode title...");
                lastName = Utils.myFileName(myBag, 1);

                if (fPath.Length + lastName.Length + ext.Length > 96)
                {
                    overrun = true;
                    myLog(myType + @": filename + full path too long!!!  Also striping the date...");
                    lastName = Utils.myFileName(myBag, 2);
                }
            }

            int k;
            // Finds the first counter k (from 1, or 2 for HDHR1, up to 24) for which "name-k.ext"
            // exists neither in the folder nor its parent. With Show-1.ts taken and Show-2.ts
            // free, lastName becomes "Show-2.ts", seriesName "Show-2" and postExec "Show-1.ts",
            // the previous number's file. If every number is taken, lastName keeps its unsuffixed
            // form.
            for (k = 1 + i; k < 25; k++)
            {
                postExec = Utils.plainText(lastName) + @"-";

                if (!(File.Exists(fPath + postExec + k + ext) || File.Exists(fPath + @"..\" + postExec + k + ext)))
                {
                    lastName = postExec + k + ext;
                    seriesName = postExec + k;
                    postExec = postExec + Convert.ToString(k - 1) + ext;

                    break;
                }
            }

            myBag["FullName"] = fPath + lastName;

            if (myType == "QAM")
            {
                // QAM also stores the suffixed name without extension as PL_Name.
                myBag["PL_Name"] = seriesName;

                if (overrun == true)
                {
                    myLog(myType + @": end result = " + myBag["FullName"]);
                }
            }
            // The Firewire closing timer is armed before the channel change and delay, so those
            // pauses come out of the recording time rather than pushing its end later.
            if (myType == "Firewire")
            { // Firewire Loop 
                activeRecBag = Utils.copyMyBag(myBag);

                // myFullName holds the path with the previous counter number; postProc deletes
                // that file and its sidecar files when the delete-original option is on.
                activeRecBag["myFullName"] = fPath + postExec;

                string para = tbPara1.Text + activeRecBag["FullName"] + tbPara2.Text;

                this.closing(myType, closingDuration);

                if (cbTunerChannel.Checked)
                {
                    myLog(myType + @": Changing channel to " + activeRecBag["Channel"]);

                    // A separate channel-change program is used if one is configured; otherwise
                    // the channel is appended to the recorder's own arguments after
                    // tbTunerChannel.Text.
                    if (tbChannelChange.Text.Trim() != "")
                    {
                        Process.Start(tbChannelChange.Text,
                            tbTunerChannel.Text + " " + activeRecBag["Channel"]);
                    }
                    else
                    {
                        para = para + " " + tbTunerChannel.Text + activeRecBag["Channel"];
                    }
                }

                // The combo index is the delay in seconds, and index 0 means no delay.
                if (cbDelay.SelectedIndex > 0)
                {
                    System.Threading.Thread.Sleep(cbDelay.SelectedIndex * 1000);
                }

                // ActiveRec is set only if a recorder program was actually started.
                if (tbExec.Text.Trim() != "")
                {
                    Process.Start(tbExec.Text, para);
                    objState.ActiveRec = true;
                }
            }
            else if (myType.Substring(0, 3) == "HDH")
            {
                activeHDHRBag[i] = Utils.copyMyBag(myBag);

                // Rank returns -1 when the UniqueChannelID is not in HDHRChannelsBag.
                j = this.HDHRChannelsBag.Rank(this.activeHDHRBag[i], "UniqueChannelID");

                // Returns before resetAutoExec and startNextSetup, so the pending bag is kept.
                if (j == -1)
                {
                    myLog(myType + @": Sorry this channel has not been mapped...");
                    this.Reconnect(myType);
                    setupTheNextExecution(myType);

                    return;
                }

                // Armed before tuning, so the 1.5 s of command pauses in setupHDHR count against
                // the recording.
                this.closing(myType, closingDuration);

                setupHDHR(j, myType);
            }
            else if (myType == "DVB")
            {
                // DVB hands everything to the script as quoted arguments: "Record", station,
                // channel, then series name, start parts, duration divided by oneMin, and title.
                // Double quotes inside station and title become single quotes so they cannot break
                // the quoting. DVB gets no active bag and no closing timer here.
                string dtStart = Utils.DateToParts(myBag["ActualStart"]);
                string dtDuration = Convert.ToString(Convert.ToUInt64(myBag["ActualDuration"]) / oneMin) + @""" """;
                string para = @"""Record"" """ + (myBag["StationName"] ?? "").Replace("\"", "'") + @""" """ + myBag["Channel"] + @""" """
                    + seriesName + dtStart + dtDuration + (myBag["DisplayTitle"] ?? "").Replace("\"", "'") + @"""";

                myLog("DVB string: " + para);

                Process.Start(tbDVBScript.Text, para);
            }
            else if (myType == "QAM")
            {
                activeQAMBag = Utils.copyMyBag(myBag);

                // QAM proceeds when the dual option is on or ShowInConflict reports no conflict as
                // an empty string.
                if ((cbDVICODual.Checked || this.QAMBag.ShowInConflict(activeQAMBag) == ""))
                {
                    j = DVICOChannelsBag.Rank(activeQAMBag, "UniqueChannelID");

                    if (j != -1)
                    {
                        // GCode is "M001", then RF and program each through Utils.padToFour, then
                        // start and duration in database form; addEntry stores the bag carrying
                        // it.
                        string gCode = "M001" + Utils.padToFour(DVICOChannelsBag[j]["RF"]) +
                            Utils.padToFour(DVICOChannelsBag[j]["Program"]);

                        activeQAMBag["GCode"] = gCode +
                            Utils.DateToDatabase(activeQAMBag["ActualStart"]) +
                            Utils.DurationToDatabase(activeQAMBag["ActualDuration"]);

                        myLog(myType + @": Adding the database entry to record """ + activeQAMBag["DisplayTitle"] +
                            @""" at " + Utils.DateToText(activeQAMBag["ActualStart"]) + @".");

                        addEntry(activeQAMBag);

                        this.closing(myType, closingDuration);
                        this.updateQAM();

                        int h = 0, hwnd = 0;

                        // After the database entry, a message is sent to the tray window and, if
                        // present, to the main application window; a missing tray window is only
                        // logged.
                        h = Win32.FindWindow("TFusionHdtvTray", "HDTV Tray");
                        if (h != 0)
                            Win32.SendMessage(h, 6038, 2, 0);
                        else
                        {
                            myLog(myType + @": Could not find the tray application");
                        }

                        hwnd = Win32.FindWindow(null, "FusionHDTV");
                        if (hwnd != 0)
                            Win32.SendMessage(hwnd, 6038, 2, 0);
                    }
                    else
                    {
                        myLog(myType + @": Sorry, this channel has not been mapped...");
                    }
                }
                else
                {
                    myLog(myType + @": Sorry, this would create a conflict...");
                }
            }

            resetAutoExec(myType);

            startNextSetup(myType);
        }

        /// <summary>
        /// Returns the in-flight recording bag for a type; DVB and unknown types get null, so
        /// callers that index the result must not pass them.
        /// </summary>
        private PropertyBagHelper myActiveRec(string myType)
        {
            switch (myType)
            {
                case "Firewire":
                    return activeRecBag;

                case "HDHR0":
                    return activeHDHRBag[0];

                case "HDHR1":
                    return activeHDHRBag[1];

                case "QAM":
                    return activeQAMBag;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the pending auto-exec bag for a type, or null for any type not listed.
        /// </summary>
        private PropertyBagHelper myAutoExec(string myType)
        {
            switch (myType)
            {
                case "DVB":
                    return autoExecDVBBag;
                case "Firewire":
                    return autoExecBag;
                case "HDHR0":
                    return autoExecHDHRBag[0];
                case "HDHR1":
                    return autoExecHDHRBag[1];
                case "QAM":
                    return autoExecQAMBag;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Finishes a recorded file for a type: picks its post-processing bag, unhides the file,
        /// optionally deletes the Firewire original, removes the in-progress marker, adds info, and
        /// sets attributes. It then submits either a custom program or SmartSkip and ShowSqueeze
        /// jobs and finally resets that type's post-processing bag. Failures inside are logged
        /// rather than thrown.
        /// </summary>
        private void postProc(string myType)
        {
            myLog(myType + ": Starting the post-processing...");

            PropertyBagHelper postProcThisBag = new PropertyBagHelper();

            switch (myType)
            {
                case "Firewire":
                    postProcThisBag = postProcBag;
                    break;

                case "HDHR0":
                    postProcThisBag = postProcHDHR[0];
                    break;

                case "HDHR1":
                    postProcThisBag = postProcHDHR[1];
                    break;

                case "QAM":
                    postProcThisBag = postProcQAMBag;
                    break;

                default:
                    break;
            }

            // Only a null field triggers this; DVB or an unknown type keeps the new empty bag and
            // continues.
            if (postProcThisBag == null)
            {
                myLog(myType + ": Nothing to post-process...");

                return;
            }

            BTVScheduler myBTVScheduler = new BTVScheduler(objPara.HostName, objPara.Port);
            BTVLibrary myBTVLibrary = new BTVLibrary(objPara.HostName, objPara.Port);
            BTVSettings btvsettings = new BTVSettings(objPara.HostName, objPara.Port);
            BTVTaskListProcessor TaskListProc = new BTVTaskListProcessor(objPara.HostName, objPara.Port);

            PVSPropertyBag[] propBags = new PVSPropertyBag[] { 
                null
            };

            string fullName = postProcThisBag["FullName"];
            // myFullName always comes from the Firewire bag and is used only in the Firewire
            // deletion below.
            string myFullName = postProcBag["myFullName"];

            if (cbHideFile.Checked)
            {
                startUnHide(myType, fullName);
            }

            propBags[0] = Utils.cleanupUpBag(Utils.copyMyBag(postProcThisBag));

            if (myType == "Firewire" && cbDelOrig.Checked)
            {
                myLog(myType + ": Deleting the original file");

                // The original is deleted only if it differs from the final name; the
                // .chapters.xml and .index.dat sidecars are removed either way.
                if (File.Exists(myFullName) && myFullName != fullName)
                {
                    File.Delete(myFullName);
                }
                if (File.Exists(myFullName + ".chapters.xml"))
                {
                    File.Delete(myFullName + ".chapters.xml");
                }

                if (File.Exists(myFullName + ".index.dat"))
                {
                    File.Delete(myFullName + ".index.dat");
                }
            }

            if (File.Exists(fullName))
            {
                try
                {
                    string myInprogress = fullName + ".inprogress.xml";

                    if (File.Exists(myInprogress))
                    {
                        // Attributes are reset first because File.Delete throws on a read-only
                        // file.
                        File.SetAttributes(myInprogress, FileAttributes.Normal);
                        File.Delete(myInprogress);
                    }

                    if (cbAddInfo.Checked)
                    {
                        myLog(myType + ": Adding the informations...");

                        myEditMedia(fullName, propBags[0], myBTVLibrary);

                        // Five-second pause after editing the media info, before the attributes
                        // change.
                        this.AddWait();
                        System.Threading.Thread.Sleep(5000);
                        this.DecreaseWait();
                    }

                    // Same "Fixed" rule as in stopHDHRRecording.
                    if (postProcThisBag["Fixed"].ToLower() == "true")
                    {
                        myLog(myType + @": Setting the recorded file as ReadOnly");
                        File.SetAttributes(fullName, FileAttributes.Normal);
                        File.SetAttributes(fullName, FileAttributes.ReadOnly);
                    }
                    else
                    {
                        myLog(myType + @": Setting the recorded file as Normal");
                        File.SetAttributes(fullName, FileAttributes.Normal);
                    }

                    // A custom program replaces the built-in SmartSkip and ShowSqueeze submissions
                    // and receives the quoted file path.
                    if (cbCustomPostProc.Checked)
                    {
                        if (File.Exists(tbCustomPostProc.Text.Replace(@"\\", @"\")))
                        {
                            myLog(myType + ": submitting the job for post-processing");
                            Process.Start(tbCustomPostProc.Text, "\"" + fullName + "\"");
                        }
                        else
                        {
                            myLog(myType + ": sorry, could not locate " + tbCustomPostProc.Text.Replace(@"\\", @"\") + " for post-processing");
                        }
                    }
                    else
                    {
                        // The library's entry for the file; its properties seed the ShowSqueeze
                        // job.
                        PVSPropertyBag myBag = myGetMediaByFullName(fullName, myBTVLibrary);

                        if (cbAllowSmartSkip.Checked)
                        {
                            try
                            {
                                // SmartSkip needs server version 4.3 or later; GenChapterList "1"
                                // forces it, and an empty value defers to the SmartSkip checkbox.
                                if (objPara.VersionBTV >= 4.3f)
                                {
                                    if ((postProcThisBag["GenChapterList"] == "1")
                                        || ((postProcThisBag["GenChapterList"] == "") && cbSmartSkip.Checked))
                                    {
                                        PropertyBagHelper myBag2 = new PropertyBagHelper();

                                        myLog(myType + @": Setting up a SmartSkip job for " + postProcThisBag["DisplayTitle"]);

                                        myBag2["FilePathIn"] = fullName;
                                        // Deferred is "TRUE" when the off-peak option is checked.
                                        myBag2["Deferred"] = cbOffPeak.Checked ? "TRUE" : "FALSE";

                                        mySubmitChapterList(myBag2.ToPropertyBag(), TaskListProc);
                                    }
                                }
                            }
                            catch
                            {
                                myLog(myType + ": problem with SmartSkip...");
                            }
                        }

                        if (cbAllowShowSqueeze.Checked)
                        {
#region BTVMethod

                            try
                            {
                                // An empty AutoTranscodeHD is tested first because
                                // Convert.ToBoolean throws on an empty string.
                                if (cbAutoHD.Checked || (postProcThisBag["AutoTranscodeHD"] != "" && Convert.ToBoolean(postProcThisBag["AutoTranscodeHD"])))
                                {
                                    myLog(myType + @": Setting up a ShowSqueeze job for " + postProcThisBag["DisplayTitle"]);

                                    PropertyBagHelper myBag2 = new PropertyBagHelper();

                                    // clone the details from Beyond TV's catalog
                                    foreach (PVSProperty myProperty in myBag.Properties)
                                    {
                                        myBag2[myProperty.Name] = myProperty.Value;
                                    }

                                    myBag2 = Utils.fixMyBag(myBag2);

                                    myBag2["TargetDirectory"] = myGetProperty(btvsettings, "TranscodeStoreDefault");
                                    myBag2["FileFormat"] = myGetProperty(btvsettings, "FileFormatTranscodeDefault");
                                    // The source recording is kept after transcoding.
                                    myBag2["DeleteSource"] = "FALSE";

                                    // default to the BTV client settings.
                                    if (myBag2["AutoSelectTranscodeQuality"] == "TRUE" ||
                                       (myBag2["AutoSelectTranscodeQuality"] == "" && myGetProperty(btvsettings, "AutoSelectTranscodeQuality") == "1"))
                                    {
                                        // TargetProfile is left empty when automatic quality
                                        // selection applies, either from the bag or, if that is
                                        // blank, from the server setting "1".
                                        myBag2["TargetProfile"] = "";
                                    }
                                    else
                                    {
                                        // Only the DivX AVI format picks the DIVX default profile;
                                        // every other format uses the WMV one.
                                        switch (myBag2["FileFormat"])
                                        {
                                            case "DivX Video (AVI format)":
                                                myBag2["TargetProfile"] = myGetProperty(btvsettings, "TranscodeProfileDefaultDIVX");
                                                break;

                                            default:
                                                myBag2["TargetProfile"] = myGetProperty(btvsettings, "TranscodeProfileDefaultWMV");
                                                break;
                                        }
                                    }

                                    myBag2["StartImmediate"] = "FALSE";

                                    mySubmitRecompress(myBag2.ToPropertyBag(), TaskListProc);
                                }
                            }
                            catch
                            {
                                myLog(myType + ": Problem with showsqueeze...");
                            }
#endregion BTVMethod
                        }
                    }
                }
                catch
                {
                    myLog(myType + @": Sorry, post-processing aborted, the file is either locked or not where the BTV server expects it...");
                }
            }
            else
            {
                myLog(myType + @": could not find the file """ + fullName + @""" for post-processing...");
            }

            // The post-processing bag is replaced with an empty one so the same recording is not
            // handled twice; Firewire also lifts the block that delayedNext set, using the cleaned
            // bag.
            switch (myType)
            {
                case "Firewire":
                    postProcBag = new PropertyBagHelper();

                    if (cbBlock.Checked)
                    {
                        this.myRemoveBlockedRecordings(propBags, myBTVScheduler);
                    }
                    break;

                case "HDHR0":
                    postProcHDHR[0] = new PropertyBagHelper();
                    break;

                case "HDHR1":
                    postProcHDHR[1] = new PropertyBagHelper();
                    break;

                case "QAM":
                    postProcQAMBag = new PropertyBagHelper();
                    break;

                default:
                    break;
            }

            this.deleteTunerError();
        }

        /// <summary>
        /// Replaces a type's active bag with an empty one rather than null, so readers such as the
        /// QAM activity test in setupTheNextExecution still index an object; DVB has no active bag
        /// and is ignored.
        /// </summary>
        private void resetActiveRec(string myType)
        {
            switch (myType)
            {
                case "Firewire":
                    activeRecBag = new PropertyBagHelper();
                    break;

                case "HDHR0":
                    activeHDHRBag[0] = new PropertyBagHelper();
                    break;

                case "HDHR1":
                    activeHDHRBag[1] = new PropertyBagHelper();
                    break;

                case "QAM":
                    activeQAMBag = new PropertyBagHelper();
                    break;
            }
        }

        /// <summary>
        /// Same for the auto-exec bag; any type not listed is left untouched.
        /// </summary>
        private void resetAutoExec(string myType)
        {
            switch (myType)
            {
                case "DVB":
                    autoExecDVBBag = new PropertyBagHelper();
                    break;

                case "Firewire":
                    autoExecBag = new PropertyBagHelper();
                    break;

                case "HDHR0":
                    autoExecHDHRBag[0] = new PropertyBagHelper();
                    break;

                case "HDHR1":
                    autoExecHDHRBag[1] = new PropertyBagHelper();
                    break;

                case "QAM":
                    autoExecQAMBag = new PropertyBagHelper();
                    break;
            }
        }

        /// <summary>
        /// Records whether the next recording on a type starts before the active one ends; DVB and
        /// other types are ignored.
        /// </summary>
        private void setBackToBack(string myType, bool myState)
        {
            switch (myType)
            {
                case "Firewire":
                    objState.BackToBack = myState;
                    break;

                case "HDHR0":
                    objState.BackToBackHDHR0 = myState;
                    break;

                case "HDHR1":
                    objState.BackToBackHDHR1 = myState;
                    break;

                case "QAM":
                    objState.BackToBackQAM = myState;
                    break;
            }
        }

        /// <summary>
        /// Chooses the next recording for a type and reprograms its launch timer. The type selects
        /// the list view, launch timer and activity flag; Firewire and anything unlisted use
        /// TunerListView, launchExecutable and objState.ActiveRec. HDHR takes its row from
        /// findHDHR, the others take row 0 when the list has items. Without a connection or a row,
        /// the launch timer is stopped and nothing else changes.
        /// </summary>
        private void setupTheNextExecution(string myType)
        {
            int l = -1;
            bool isActive = false;
            // FILETIME ticks, the same scale as ActualStart.
            ulong myNow = (ulong)DateTime.Now.ToFileTime();
            ListView myListView = TunerListView;
            System.Timers.Timer launchTimer = launchExecutable;
            PropertyBagHelper activeBag = myActiveRec(myType);
            PropertyBagHelper nextBag = new PropertyBagHelper();
            PropertyBagHelper afterBag = new PropertyBagHelper();

            switch (myType)
            {
                case "DVB":
                    myListView = DVBListView;
                    launchTimer = launchExecutableDVB;
                    break;

                case "HDHR0":
                    l = this.findHDHR(0);
                    myListView = HDHRListView;
                    launchTimer = launchExecutableHDHR0;
                    isActive = objState.ActiveHDHR0;
                    break;

                case "HDHR1":
                    l = this.findHDHR(1);
                    myListView = HDHRListView;
                    launchTimer = launchExecutableHDHR1;
                    isActive = objState.ActiveHDHR1;
                    break;

                case "QAM":
                    myListView = QAMListView;
                    launchTimer = launchExecutableQAM;
                    isActive = activeQAMBag["ActualStart"] != "";
                    break;

                default:
                    isActive = objState.ActiveRec;
                    break;
            }

            if (myType.Substring(0, 3) != "HDH" && myListView.Items.Count > 0)
            {
                l = 0;
            }

            if (objPara.Connected == false || l == -1)
            {
                launchTimer.Stop();
                return;
            }

            // The row's first column holds the tuner number, 1-based, as TunerBag[myTunerNumber -
            // 1] below shows.
            int myTunerNumber = Convert.ToInt32(myListView.Items[l].SubItems[0].Text);

            // the earliest recording still ahead on the marked tuner, and the one after it
            foreach (PropertyBagHelper myBag in this.UpcomingBag)
            {
                // Skips recordings for other tuners, ones whose start is not after now, and the
                // active recording itself (same start and channel), so a running show is not
                // picked again.
                if (Utils.getTunerNumber(myBag, 1, TunerBag) != myTunerNumber || Convert.ToUInt64(myBag["ActualStart"]) <= myNow
                    || (isActive && myBag["ActualStart"] == activeBag["ActualStart"] && myBag["UniqueChannelID"] == activeBag["UniqueChannelID"]))
                {
                    continue;
                }

                // A new earliest pushes the previous earliest into afterBag, so afterBag always
                // holds the second earliest seen.
                if (nextBag.Count == 0 || Convert.ToUInt64(myBag["ActualStart"]) < Convert.ToUInt64(nextBag["ActualStart"]))
                {
                    afterBag = nextBag;
                    nextBag = myBag;
                }
                else if (afterBag.Count == 0 || Convert.ToUInt64(myBag["ActualStart"]) < Convert.ToUInt64(afterBag["ActualStart"]))
                {
                    afterBag = myBag;
                }
            }

            if (nextBag.Count > 0)
            {
                nextBag = Utils.copyMyBag(nextBag);
                nextBag["Extension"] = Utils.myExtension(TunerBag[myTunerNumber - 1]);
                // PadAfter is "False" when the following recording starts before the next one
                // ends. With next at start 1000 and duration 500, a following start of 1499 gives
                // "False"; 1500 or later, or no following recording, gives "True".
                nextBag["PadAfter"] = (afterBag.Count > 0 && Convert.ToUInt64(afterBag["ActualStart"]) <
                    Convert.ToUInt64(nextBag["ActualStart"]) + Convert.ToUInt64(nextBag["ActualDuration"])) ? "False" : "True";
            }

            // Back-to-back when the next recording starts before the active one ends; the active
            // recording's end timer is then adjusted through changeEndTimer.
            if (isActive && nextBag.Count > 0 && Convert.ToUInt64(nextBag["ActualStart"]) <
                Convert.ToUInt64(activeBag["ActualStart"]) + Convert.ToUInt64(activeBag["ActualDuration"]))
            {
                setBackToBack(myType, true);
                changeEndTimer(myType, activeBag);
            }
            else
            {
                setBackToBack(myType, false);
            }

            // Called even when nextBag is empty.
            changeExecTimer(myType, nextBag);
        }

        /// <summary>
        /// Starts a Firewire recording on demand. When one is already running, it is restarted from
        /// a copy of the active bag; otherwise the guide's current episode on the session channel
        /// is fetched and cut to start now.
        /// </summary>
        private void setupThisRecording()
        {
            if (objState.ActiveRec)
            {
                // Restart: the padding is already in the active recording's duration
                autoExecBag = Utils.copyMyBag(activeRecBag);
                autoExecBag["PadAfter"] = "False";
            }
            else
            {
                BTVGuideData myGuideData = new BTVGuideData(objPara.HostName, objPara.Port);
                ulong myNow = (ulong)DateTime.Now.ToFileTime();
                int myTunerNumber = Convert.ToInt32(TunerListView.Items[0].SubItems[0].Text);

                PropertyBagHelper myBag = new PropertyBagHelper(myGetEpisodeByStationAndTime(currentSessionBag["UniqueChannelID"], myNow, myGuideData), 1);

                myBag["ActualStart"] = myNow.ToString();
                // Records the rest of the episode, Start + Duration − now: an episode starting at
                // S and lasting D, begun at S + x, records D − x.
                myBag["ActualDuration"] = Convert.ToString(Convert.ToUInt64(myBag["Start"]) + Convert.ToUInt64(myBag["Duration"]) - myNow);
                myBag["Extension"] = Utils.myExtension(TunerBag[myTunerNumber - 1]);
                myBag["MountPointName"] = objPara.DefaultFolder;
                // SourceIndex is zero-based, one less than the tuner number.
                myBag["SourceIndex"] = Convert.ToString(myTunerNumber - 1);

                autoExecBag = myBag;
            }

            executeARecording("Firewire");
            updateSessionAndTuner();
        }

        /// <summary>
        /// Types with a "next" timer get it started so rescheduling runs later; DVB and any other
        /// type reschedule at once.
        /// </summary>
        private void startNextSetup(string myType)
        {
            switch (myType)
            {
                case "Firewire":
                    nextExec.Start();
                    break;

                case "HDHR0":
                    nextHDHR0.Start();
                    break;

                case "HDHR1":
                    nextHDHR1.Start();
                    break;

                case "QAM":
                    nextQAM.Start();
                    break;

                default:
                    setupTheNextExecution(myType);
                    break;
            }
        }

        /// <summary>
        /// Halts automatic recording for a type: stops its launch timer and, except for DVB, its
        /// next timer, then drops the pending bag.
        /// </summary>
        private void stopExec(string myType)
        {
            switch (myType)
            {
                case "DVB":
                    launchExecutableDVB.Stop();
                    break;

                case "Firewire":
                    launchExecutable.Stop();
                    nextExec.Stop();
                    break;

                case "HDHR0":
                    launchExecutableHDHR0.Stop();
                    nextHDHR0.Stop();
                    break;

                case "HDHR1":
                    launchExecutableHDHR1.Stop();
                    nextHDHR1.Stop();
                    break;

                case "QAM":
                    launchExecutableQAM.Stop();
                    nextQAM.Stop();
                    break;
            }

            resetAutoExec(myType);
            myLog(myType + ": No External tuner, the automatic recording is stopped");
        }
    }
}
