/*
 * Tests the automatic recording on external tuners. StartRecording writes the settings and an HDHR
 * channel table into the run folder. The tuners' executables are a shell script that appends its
 * arguments to "calls" and writes the file given after -o. Console output, where the server's
 * calls appear, is captured in served. Due checks a timer's interval against seconds counted from
 * that start, and run.Elapse fires handlers in the order their timers would. Eventually waits
 * without the message loop for outside processes, while Pump runs the loop so the program's own
 * timers can fire.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BeyondTVLibrary;
using Melmetec.Classes;
using Xunit;
using Timer = System.Timers.Timer;

namespace BTVExterninator.Tests
{
    /// <summary>
    /// Automatic recording on the external tuners: the program started on recording.xml with tuner 1 marked Firewire, 2 and 3
    /// HDHomeRun tuner 0 and 1 (the hdhomerun_config stand-in as the tool), 4 DVB; recorder, channel changer, DVB script and
    /// custom post-processing are one small script of the test's own that logs its arguments and writes the file given after -o.
    /// Each timer's handler is run in the order the timers would fire.
    /// </summary>
    public class RecordingTests
    {
        /// <summary>
        /// Recorded file names carry the date as yyyy-MM-dd, as in "City Quiz-(Final)-" + Today +
        /// "-1.mpg".
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// Console.SetOut gets a synchronized wrapper because server calls may be written from
        /// threads other than the test's own.
        /// </summary>
        private readonly StringWriter served = new StringWriter();
        /// <summary>
        /// Set just before the program starts, so Due can subtract the seconds that have passed
        /// since then.
        /// </summary>
        private DateTime started;

        private ExterninatorRun StartRecording(bool customPostProcessing = false)
        {
            started = DateTime.Now;
            ExterninatorRun run = new ExterninatorRun("recording.xml");
            string script = run.Folder + "script", tool = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/hdhomerun_config/bin/hdhomerun_config");
            // The script logs all its arguments to "calls" in its own folder. When the first
            // argument is -o, it writes "recorded" to the second one after turning backslashes
            // into slashes, because the program builds paths as folder + "\" + name.
            File.WriteAllText(script, "#!/bin/sh\necho \"$*\" >> \"$(dirname \"$0\")/calls\"\n[ \"$1\" = -o ] && echo recorded > \"$(printf %s \"$2\" | tr '\\\\' /)\"\nexit 0\n");
            // The tool is copied under two names, one for each HDHR executable. chmod makes the
            // copies and the script runnable, and the environment variable tells the tool to keep
            // its tuner state files in run.Folder.
            File.Copy(tool, run.Folder + "hdhomerun_config");
            File.Copy(tool, run.Folder + "hdhr1");
            Process.Start("chmod", "+x " + script + " " + run.Folder + "hdhomerun_config " + run.Folder + "hdhr1").WaitForExit();
            Environment.SetEnvironmentVariable("HDHOMERUN_STUB_STATE", run.Folder);

            PropertyBagHelper general = new PropertyBagHelper();
            foreach (string option in new[] { "AutoExec", "AutoExecDVB", "AutoExecHDHR", "AddInfo", "AllowSmartSkip", "AllowShowSqueeze", "UseInprogress", "LogFile" })
                general[option] = "True";
            general["Custom"] = customPostProcessing.ToString();
            general["CustomFile"] = script;
            general["HDHRDevice"] = "1038ABCD";
            // Parameters and Parameters2 wrap the file name in quotes after -o, so the script sees
            // "-o <path>". The "/v" channel prefix gives calls such as "/v 2".
            ClassTuner firewire = new ClassTuner("Firewire") { Executable = script, Executable2 = script, EnableChannel = true, Channel = "/v", Parameters = "-o \"", Parameters2 = "\"", Tuner = "1", Count = 1 };
            // Tuner holds one space-separated entry for each of the two tuners. The first is tuner
            // 0 as QAM and the second is tuner 1 as OTA, both on device 1038ABCD.
            ClassTuner hdhr = new ClassTuner("HDHR") { Executable = run.Folder + "hdhomerun_config", Executable2 = run.Folder + "hdhr1", HRCCable = true, Tuner = "0QAM1038ABCD2 1OTA1038ABCD3", Count = 2 };
            ClassTuner dvb = new ClassTuner("DVB") { Executable = script, Tuner = "4", Count = 1 };
            Utils.SaveSettings(run.Folder + "BTV-Externinator.xml", general, dvb, firewire, hdhr, new ClassTuner("QAM"));
            SuperBag channels = new SuperBag("HDHRChannels");
            // Channel 10004 is tuned by its PIDs and channel 10005 by program number, so the two
            // tuners' state files show a filter and a program.
            channels.Add(Bag("UniqueChannelID", "10004", "RF", "94", "PMTPID", "110", "VideoPID", "111", "AudioPID", "114"));
            channels.Add(Bag("UniqueChannelID", "10005", "RF", "57", "Program", "2"));
            Utils.SaveToXMLFile(run.Folder + "BTV-Externinator_HDHR-Ch.xml", channels);

            Console.SetOut(TextWriter.Synchronized(served));
            run.Start();
            return run;
        }

        private static PropertyBagHelper Bag(params string[] namesAndValues)
        {
            PropertyBagHelper bag = new PropertyBagHelper();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                bag[namesAndValues[i]] = namesAndValues[i + 1];
            return bag;
        }

        /// <summary>Waits until the condition holds (the scripts and the tool run on their own).</summary>
        private static void Eventually(Func<bool> condition)
        {
            // Up to 100 checks 100 ms apart, about 10 s. The message loop is not pumped here.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            Assert.True(condition());
        }

        /// <summary>Lets the program's own timers fire until the condition holds.</summary>
        private static void Pump(Func<bool> condition)
        {
            // Up to 900 rounds of 100 ms, about 90 s, with messages pumped so timers on the UI
            // thread can fire.
            for (int i = 0; i < 900 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        private static string Read(string file)
        {
            // A missing file reads as "", so checks against it fail on their asserts rather than
            // throwing.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        /// <summary>The timer is due this many seconds after the stand-in's start.</summary>
        private void Due(double seconds, Timer timer)
        {
            double elapsed = (DateTime.Now - started).TotalSeconds;
            Assert.True(timer.Enabled);
            // The interval must match the time left, from 1 s less to 15 s more. Three seconds
            // after start, Due(120, …) accepts 116 to 132 s.
            Assert.InRange(timer.Interval / 1000, seconds - elapsed - 1, seconds - elapsed + 15);
        }

        [Fact]
        public void FirewireRecordsTheEarliestShowKeepsTheRecorderForTheBackToBackOneAndPostProcesses()
        {
            using (ExterninatorRun run = StartRecording())
            {
                Timer launch = run.Get<Timer>("launchExecutable"), closing = run.Get<Timer>("closingExecutable");
                string first = "City Quiz-(Final)-" + Today + "-1.mpg", second = "Night Train-" + Today + "-1.mpg";
                Due(120, launch);

                // Launching starts the recorder on the earliest show, City Quiz, on channel 2.
                run.Elapse("launchExecutableEvent");
                Eventually(() => File.Exists(run.Folder + first) && Read(run.Folder + "calls").Contains("/v 2\n"));
                Due(420 - 12, closing); // ActualStart + ActualDuration, no padding: the next one starts before the end

                // Preparing the next show writes City Quiz's .inprogress.xml and marks a
                // back-to-back recording. It also moves the closing time earlier and arms the
                // launch for Night Train at 360 s.
                run.Elapse("nextExecEvent");
                Assert.True(File.Exists(run.Folder + first + ".inprogress.xml"));
                Assert.True(run.Get<ClassState>("objState").BackToBack);
                Due(420 - 60 - 10, closing); // the padding deleted
                Due(360, launch);

                run.Elapse("closingExecutableEvent");
                run.Elapse("postProcFirewireEvent");
                Assert.DoesNotContain("quit", Read(run.Folder + "calls")); // the recorder goes on for the next one
                run.Elapse("launchExecutableEvent");
                Eventually(() => File.Exists(run.Folder + second));
                Due(600 + 60 - 12, closing); // with the padding after
                run.Elapse("closingExecutableEvent");
                Eventually(() => Read(run.Folder + "calls").EndsWith("vlc:quit\n"));

                // Both recordings went to their own -o files, and the second one tuned channel 11.
                foreach (string call in new[] { "-o " + run.Folder + "\\" + first + "\n", "-o " + run.Folder + "\\" + second + "\n", "/v 11\n" })
                    Assert.Contains(call, Read(run.Folder + "calls"));
                Assert.False(File.Exists(run.Folder + first + ".inprogress.xml"));
                // Post-processing must reach the server with each of these calls.
                foreach (string call in new[] { "AddBlockedRecordings", "AddRecentRecordings", "EditMedia(" + run.Folder + "\\" + first, "SubmitChapterList", "SubmitRecompress", "RemoveBlockedRecordings" })
                    Assert.Contains(call, served.ToString());
            }
        }

        [Fact]
        public void HDHomeRunTunesSavesAndStopsBothTunersAndSkipsAnUnmappedChannel()
        {
            using (ExterninatorRun run = StartRecording())
            {
                string tuner0 = run.Folder + "hdhomerun_1038ABCD_tuner0.state", tuner1 = run.Folder + "hdhomerun_1038ABCD_tuner1.state";
                string file0 = run.Folder + "Garden Hour-(Ferns)-" + Today + "-1.tp", file1 = run.Folder + "Cooking Class-(Bread)-" + Today + "-2.tp";
                // Holds the next show for each HDHR tuner, index 0 and index 1.
                PropertyBagHelper[] next = run.Get<PropertyBagHelper[]>("autoExecHDHRBag");
                Due(60, run.Get<Timer>("launchExecutableHDHR1"));

                // Tuner 1's launch at 60 s meets a channel with no entry in the table. It is
                // skipped, and the timer is re-armed for Cooking Class at 180 s.
                Pump(() => run.Log().Contains("HDHR1: Sorry this channel has not been mapped..."));
                Assert.Equal("Cooking Class", next[1]["Title"]);
                Due(180, run.Get<Timer>("launchExecutableHDHR1"));
                run.Elapse("launchExecutableHDHR0Event");
                // Moving tuner 0 on to its next show replaces its entry with the Moss episode and
                // adds the current show to the recent recordings.
                run.Elapse("nextHDHR0Event");
                Assert.Equal("Moss", next[0]["EpisodeTitle"]);
                Assert.Contains("AddRecentRecordings", served.ToString());

                run.Elapse("launchExecutableHDHR1Event");
                Eventually(() => File.Exists(file0) && new FileInfo(file0).Length > 0 && File.Exists(file1) && new FileInfo(file1).Length > 0);
                // HRCCable selects the us-hrc map, and channel 10004 gives qam256 on RF 94 with
                // its PIDs as the filter. Channel 10005 gives 8vsb on RF 57, an empty map and
                // program 2.
                Assert.Contains("channelmap=us-hrc\nchannel=qam256:94\nfilter=0x0000 0x110 0x111 0x114\n", Read(tuner0));
                Assert.Contains("channelmap=\nchannel=8vsb:57\n", Read(tuner1));
                Assert.Contains("program=2\n", Read(tuner1));
                Due(360 + 60 - 12, run.Get<Timer>("closingExecutableHDHR0"));
                string inProgress = Read(file0 + ".inprogress.xml");
                // The in-progress file carries these properties. HDHRTuner, an entry of the
                // program's own, is left out.
                foreach (string renamed in new[] { "LiveDisplayTitle", "RecDirectory", "TargetStart", "DevChannelInit", "DevUniqueChannelID", "LiveEpisodeTitle" })
                    Assert.Contains("<Name>" + renamed + "</Name>", inProgress);
                Assert.DoesNotContain("<Name>HDHRTuner</Name>", inProgress);

                run.Elapse("closingExecutableHDHR0Event");
                run.Elapse("closingExecutableHDHR1Event");
                // Closing both tuners starts one process each. Once they exit, the tuners' filter,
                // program and target are reset.
                Process[] saves = run.Get<Process[]>("HDHomeRun");
                Assert.True(saves[0].WaitForExit(5000) && saves[1].WaitForExit(5000));
                Eventually(() => Read(tuner0).Contains("filter=0x0000-0x1FFF\nprogram=\ntarget=0.0.0.0:0\n") && Read(tuner1).Contains("target=0.0.0.0:0\n"));
                run.Elapse("postProcHDHR0Event");

                // Post-processing removes tuner 0's in-progress file and calls EditMedia on its
                // recording.
                Assert.False(File.Exists(file0 + ".inprogress.xml"));
                Assert.Contains("EditMedia(" + run.Folder + "\\" + Path.GetFileName(file0), served.ToString());
            }
        }

        [Fact]
        public void DVBLaunchesTheScriptWithTheShowAndArmsTheNextOne()
        {
            using (ExterninatorRun run = StartRecording())
            {
                Due(60, run.Get<Timer>("launchExecutableDVB"));
                // ActualStart is a Windows file time held as a string.
                DateTime start = DateTime.FromFileTime(Convert.ToInt64(run.Get<PropertyBagHelper>("autoExecDVBBag")["ActualStart"]));
                Pump(() => File.Exists(run.Folder + "calls")); // the launch timer at the show's start

                // The script gets Record, the channel, the file name without extension, the start
                // as yyyy MM dd HH mm and the title.
                Assert.Equal("Record KFFF 13 Old Films-(Silent Days)-" + Today + "-1 " + start.ToString("yyyy MM dd HH mm") + " 6 Old Films\n", Read(run.Folder + "calls"));
                // After launching, the bag already holds the next DVB show.
                Assert.Equal("Colour", run.Get<PropertyBagHelper>("autoExecDVBBag")["EpisodeTitle"]);
            }
        }

        [Fact]
        public void ALaunchOrAPaddingEndAlreadyDueFiresAtOnce()
        {
            using (ExterninatorRun run = new ExterninatorRun())
            {
                run.Start();
                long now = DateTime.Now.ToFileTime(), second = 10000000;

                // ActualStart is 10 s ahead, and 600,000,000 units of 100 ns are 60 s.
                run.Call("changeExecTimer", "QAM", Bag("ActualStart", (now + 10 * second).ToString(), "ActualDuration", "600000000", "DisplayTitle", "City Quiz")); // within the 45 s lead
                Pump(() => run.Log().Contains("QAM: Auto execution..."));
                // The show began 600 s ago and runs 605 s, so it ends in 5 s. The end, with its
                // padding, is already due, and closing runs at once.
                run.Call("changeEndTimer", "Firewire", Bag("ActualStart", (now - 600 * second).ToString(), "ActualDuration", (605 * second).ToString(), "DisplayTitle", "Garden Hour")); // inside the padding
                Pump(() => run.Log().Contains("TUNER: Closing part..."));
            }
        }

        [Fact]
        public void RecordNowRecordsTheShowOnAirToItsEndAndRestartGoesOnInTheNextFile()
        {
            using (ExterninatorRun run = StartRecording(true))
            {
                run.Get<TabControl>("tabControlMain").SelectedTab = run.Get<TabPage>("tabServer");
                run.Get<TabControl>("tabControlExpert").SelectedTab = run.Get<TabPage>("tabSignal");
                run.Get<CheckBox>("cbSignalActivate").Checked = true;
                // Record now on the tuner at index 1 records the show on air until its end.
                run.Get<ComboBox>("cboxSignalTuner").SelectedIndex = 1;
                Button recordNow = run.Get<Button>("btnSignalRecordNow");
                Application.DoEvents();
                Assert.True(recordNow.Visible);
                Assert.Equal("Record now", recordNow.Text);

                recordNow.PerformClick();
                string original = run.Folder + "Market Day-(Apples)-" + Today + "-1.mpg";
                Eventually(() => File.Exists(original));
                Due(240 - 12, run.Get<Timer>("closingExecutable")); // the show's end
                // During the recording the button reads Restart, and restarting continues in a
                // second file numbered -2.
                Assert.Equal("Restart", recordNow.Text);
                recordNow.PerformClick();
                string restarted = run.Folder + "Market Day-(Apples)-" + Today + "-2.mpg";
                Eventually(() => File.Exists(restarted));
                Due(240 - 12, run.Get<Timer>("closingExecutable"));

                run.Elapse("closingExecutableEvent");
                run.Elapse("postProcFirewireEvent");
                // With custom post-processing on, the script is called after the quit with the
                // recorded file as its only argument. The chapter list is not submitted, and the
                // first file is deleted.
                Eventually(() => Read(run.Folder + "calls").EndsWith("vlc:quit\n" + run.Folder + "\\" + Path.GetFileName(restarted) + "\n")); // the custom program, given the file as one argument
                Assert.DoesNotContain("SubmitChapterList", served.ToString());
                Assert.False(File.Exists(original));
            }
        }

        [Fact]
        public void ClearingATunerStopsItsSchedule()
        {
            using (ExterninatorRun run = StartRecording())
            {
                run.Get<TabControl>("tabControlMain").SelectedTab = run.Get<TabPage>("tabExternal");
                run.Get<TabControl>("tabControlExternal").SelectedTab = run.Get<TabPage>("tabAutoTuner");
                ComboBox marked = run.Get<ComboBox>("cbMarkedTuner");
                // The last entry is None, which clears the Firewire tuner and stops its schedule.
                marked.SelectedIndex = marked.Items.Count - 1; // None
                run.Get<Button>("btnAddTuner").Focus();
                Application.DoEvents();
                run.Get<Button>("btnAddTuner").PerformClick();
                run.Get<TabControl>("tabControlExternal").SelectedTab = run.Get<TabPage>("tabHDHomeRun");
                ListView hdhr = run.Get<ListView>("HDHRListView");
                hdhr.Focus();
                hdhr.Items[1].Selected = true;
                Application.DoEvents();
                // Deleting the HDHR row at index 1 stops only tuner 1. Tuner 0's launch timer
                // stays on.
                run.Call("miDelTuner_Click", hdhr, EventArgs.Empty);

                Assert.False(run.Get<Timer>("launchExecutable").Enabled);
                Assert.False(run.Get<Timer>("launchExecutableHDHR1").Enabled);
                Assert.True(run.Get<Timer>("launchExecutableHDHR0").Enabled);
                Assert.Equal(0, run.Get<PropertyBagHelper>("autoExecBag").Count);
                Assert.Contains("Firewire: No External tuner, the automatic recording is stopped", run.Log());
                Assert.Contains("HDHR1: No External tuner, the automatic recording is stopped", run.Log());
            }
        }

        [Theory]
        [InlineData("QAM", "", "", "", "1F0", "filter \"0x0000-0x1F0\"")]
        [InlineData("QAM", "", "31", "34", "", "filter \"0x0000 0x31 0x34\"")]
        [InlineData("QAM", "3", "", "", "", "program \"3 pmt_dc2_to_mpeg2\"")]
        public void TheHDHomeRunFilterOrProgramFollowsTheChannelTable(string type, string program, string video, string audio, string pmt, string expected)
        {
            using (ExterninatorRun run = new ExterninatorRun(null))
            {
                // The program is not started here. Only tuner 0's active bag is set, with the
                // command prefix and type that myHDHRFilter puts in front of its result.
                run.Get<PropertyBagHelper[]>("activeHDHRBag")[0] = Bag("HDHRTuner", "1038ABCD set /tuner0/", "HDHRType", type);

                Assert.Equal("1038ABCD set /tuner0/" + expected, run.Call("myHDHRFilter", "HDHR0", Bag("Program", program, "VideoPID", video, "AudioPID", audio, "PMTPID", pmt)));
            }
        }
    }
}
