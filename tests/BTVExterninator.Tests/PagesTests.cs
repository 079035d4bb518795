/*
 * Drives the Externinator form from xUnit tests much as a user would. The Ui extension methods
 * select tab pages, focus controls, invoke the form's private event handlers by reflection with a
 * chosen sender, read list-view columns and pump the message loop until a condition holds. Each
 * test starts the program through ExterninatorRun, changes controls and calls handlers. It then
 * checks control state, timers, the ini and xml files in run.Folder, or the server's own data read
 * back through Server<T>. Several tests call Restart to prove that saved settings are read back on
 * the next start. Order matters: a page is shown before its controls are driven, and a control is
 * focused before a handler that acts on it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BeyondTVLibrary;
using BTV_Externinator;
using LaMarvin.Windows.Forms;
using Melmetec.Classes;
using Microsoft.Win32;
using Xunit;

namespace BTVExterninator.Tests
{
    /// <summary>What a user does on the pages: shows a page, focuses a control, clicks (the handler with its sender).</summary>
    internal static class Ui
    {
        /// <summary>
        /// Takes names in pairs, a tab control and then one of its pages, and selects them in the
        /// order given. For example ("tabControlMain", "tabServer", "tabControlExpert",
        /// "tabGeneral") selects tabServer and then tabGeneral inside it. An odd count indexes past
        /// the end of the array on the last pair, and an empty call only pumps messages.
        /// </summary>
        public static void Show(this ExterninatorRun run, params string[] tabControlsAndPages)
        {
            for (int i = 0; i < tabControlsAndPages.Length; i += 2)
                run.Get<TabControl>(tabControlsAndPages[i]).SelectedTab = run.Get<TabPage>(tabControlsAndPages[i + 1]);
            // Pumping here lets the page-change handlers finish before the caller reads or sets
            // the new page's controls.
            Application.DoEvents();
        }

        public static void Focus(this ExterninatorRun run, string control)
        {
            // Focus returns false for a control that cannot take focus, such as one on a page that
            // is not shown, so the message names the control that failed.
            Assert.True(run.Get<Control>(control).Focus(), control + " takes no focus");
        }

        public static void Click(this ExterninatorRun run, string handler, string sender = null)
        {
            // Only non-public instance methods of Externinator are found, so a public or misspelt
            // handler name gives a null method and Invoke throws. The sender is the form itself
            // unless a member name is given. Handlers shared by several buttons tell their callers
            // apart by this sender.
            typeof(Externinator).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(run.Form, new object[] { sender == null ? run.Form : run.Get<object>(sender), EventArgs.Empty });
        }

        public static string[] Column(this ExterninatorRun run, string listView, int column)
        {
            // Column 0 is the item's own text and higher numbers are its subitems. A column past
            // an item's last subitem throws.
            return run.Get<ListView>(listView).Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        /// <summary>
        /// Polls every 20 ms and pumps messages between checks, so work the program hands back to
        /// the UI thread can complete. Once the time limit passes, the condition is checked one
        /// last time, so a condition that turns true on that final check still passes.
        /// </summary>
        public static void WaitFor(Func<bool> done, int seconds)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < limit)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "not done after " + seconds + " s");
        }

        /// <summary>
        /// Builds a client of type T on the same host and port that the program's objPara holds, so
        /// the test sees the server the form is connected to. T needs a public constructor that
        /// Activator can match to those two values in that order.
        /// </summary>
        public static T Server<T>(this ExterninatorRun run)
        {
            ClassParameters parameters = run.Get<ClassParameters>("objPara");
            return (T)Activator.CreateInstance(typeof(T), parameters.HostName, parameters.Port);
        }
    }

    public class PagesTests
    {
        /// <summary>The program started on the page tests' server data, showing the given pages.</summary>
        private static ExterninatorRun Started(params string[] tabControlsAndPages)
        {
            // Every test that uses Started runs on pages.xml with the password Pw. Tests that need
            // other data build their own ExterninatorRun instead.
            ExterninatorRun run = new ExterninatorRun("pages.xml", "Pw");
            run.Start();
            run.Show(tabControlsAndPages);
            return run;
        }

        [Fact]
        public void ParametersApplyReconnectsWhenPortOrPasswordChangeAndSaveKeepsThemInTheIni()
        {
            // A second server from server.xml is started on a free port so that applying that port
            // gives the program a different server to reconnect to.
            int otherPort = ExterninatorRun.FreePort();
            BTVServer.Server other = new BTVServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "server.xml"));
            other.Start("127.0.0.1", otherPort);
            using (ExterninatorRun run = Started())
            {
                // A non-numeric refresh value is reset to 0 on Apply, and 0 leaves the refresh
                // timer off.
                run.Get<TextBox>("confRefresh").Text = "every hour";
                run.Click("Click_Apply");
                Assert.Equal("0", run.Get<TextBox>("confRefresh").Text);
                Assert.False(run.Get<System.Timers.Timer>("myTimer").Enabled);
                // Saving with an empty port puts objPara's current port back into the box, and the
                // state's Wait stays 0.
                run.Get<TextBox>("confPort").Text = "";
                run.Click("Click_SaveSettings");
                Assert.Equal(run.Get<ClassParameters>("objPara").Port.ToString(), run.Get<TextBox>("confPort").Text);
                Assert.Equal(0, run.Get<ClassState>("objState").Wait);

                // Applying the other port drops the current connection. The save that follows
                // reads the tuner list from the second server, which has two tuners.
                run.Get<TextBox>("confPort").Text = otherPort.ToString();
                run.Click("Click_Apply");
                Assert.False(run.Get<ClassParameters>("objPara").Connected);
                run.Get<TextBox>("confPassword").Text = "secret";
                run.Get<TextBox>("confRefresh").Text = "2";
                run.Click("Click_SaveSettings");
                Assert.Equal(new[] { "Tuner A", "Tuner B" }, run.Get<ComboBox>("cbTunerList").Items.Cast<string>());
                // A refresh of 2 hours gives 2 × 3600 × 1000 = 7,200,000 ms.
                Assert.Equal(7200000, run.Get<System.Timers.Timer>("myTimer").Interval);
                // Saving writes the values as "Name = value" lines and leaves a .bak copy beside
                // the ini.
                string ini = File.ReadAllText(run.Folder + "BTV-Externinator.ini");
                Assert.Contains("Port = " + otherPort, ini);
                Assert.Contains("Password = secret", ini);
                Assert.Contains("RefreshTimer = 2", ini);
                Assert.True(File.Exists(run.Folder + "BTV-Externinator.ini.bak"));

                run.Get<TextBox>("confServer").Text = "elsewhere";
                // Cancel puts back the applied server address, and LoadDefaults then fills the
                // five boxes with the program's defaults.
                run.Click("Click_Cancel");
                Assert.Equal("127.0.0.1", run.Get<TextBox>("confServer").Text);
                run.Click("Click_LoadDefaults");
                Assert.Equal(new[] { "localhost", "8129", "", "0", "english" },
                    new[] { "confServer", "confPort", "confPassword", "confRefresh", "confLanguage" }.Select(box => run.Get<TextBox>(box).Text));
            }
            other.Stop();
        }

        [Fact]
        public void AppliedParametersAreKeptInTheIniAtExitAfterTheControlsWereSaved()
        {
            using (ExterninatorRun run = Started())
            {
                run.Get<TextBox>("confRefresh").Text = "3";
                run.Click("Click_Apply");
                // The colour is changed only after Apply, so at exit the appearance is still
                // unsaved. The ini must still carry the applied refresh value of 3.
                run.Get<ColorPicker>("Background").Color = Color.Khaki;

                run.Form.Close();
                Assert.Contains("RefreshTimer = 3", File.ReadAllText(run.Folder + "BTV-Externinator.ini"));
            }
        }

        [Fact]
        public void AppearanceAndControlsAreKeptInTheXmlAndReadBackOnTheNextStart()
        {
            using (ExterninatorRun run = Started())
            {
                run.Get<ColorPicker>("Background").Color = Color.Khaki;
                run.Get<ColorPicker>("colorFontList").Color = Color.Red; // kept for the lists' own marks: refused
                run.Get<NumericUpDown>("numUpDownList").Value = 11;
                run.Get<CheckBox>("cbHideFile").Checked = true;
                run.Get<CheckBox>("cbAutoExQAM").Checked = false;
                run.Get<TextBox>("tbCustomPostProc").Text = "/usr/local/bin/post";
                // After Restart, the xml must bring back the colour and the list font size of 11.
                // It must also keep the lists' foreground from taking the refused red. Because
                // cbAutoExQAM was off, tabAutoQAM must be left out. Because custom post-processing
                // was on, cbAllowSmartSkip must be disabled.
                run.Get<CheckBox>("cbCustomPostProc").Checked = true;

                run.Restart();
                Assert.Equal(Color.Khaki, run.Get<TabPage>("tabConfiguration").BackColor);
                Assert.NotEqual(Color.Red, run.Get<ListView>("RecentListView").ForeColor);
                Assert.Equal(11, run.Get<ListView>("RecentListView").Font.Size);
                Assert.True(run.Get<CheckBox>("cbHideFile").Checked);
                Assert.DoesNotContain(run.Get<TabPage>("tabAutoQAM"), run.Get<TabControl>("tabControlExternal").TabPages.Cast<TabPage>());
                Assert.Equal("/usr/local/bin/post", run.Get<TextBox>("tbCustomPostProc").Text);
                Assert.False(run.Get<CheckBox>("cbAllowSmartSkip").Enabled);
            }
        }

        [Fact]
        public void RecordingsListsFilterByTunerShowDetailsSortAndRefresh()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabRecordings", "tabControlRecordings", "tabUpcoming"))
            {
                // Column 5 shows tuner numbers at first. cbTuners index 2 keeps only the Garden
                // Hour row and index 0 shows every row again. cbTunerName switches the column to
                // tuner names.
                Assert.Equal(new[] { "#1", "#2", "#3" }, run.Column("UpcomingListView", 5));
                run.Get<ComboBox>("cbTuners").SelectedIndex = 2;
                Assert.Equal(new[] { "Garden Hour" }, run.Column("UpcomingListView", 2));
                run.Get<ComboBox>("cbTuners").SelectedIndex = 0;
                run.Get<CheckBox>("cbTunerName").Checked = true;
                Assert.Equal(new[] { "Tuner A", "Tuner B", "Tuner C" }, run.Column("UpcomingListView", 5));

                // The list is focused before item 1 is selected, as a user's click would do.
                // lbUpcoming's first line then describes that show with its episode and channel.
                run.Focus("UpcomingListView");
                run.Get<ListView>("UpcomingListView").Items[1].Selected = true;
                Assert.StartsWith("Garden Hour: \"Ferns\" (#14) - Channel: 7 - KDDD", run.Get<ListBox>("lbUpcoming").Items[0].ToString());
                // Invoked directly because Click only passes EventArgs.Empty, while this handler
                // needs ColumnClickEventArgs. Clicking column 2 sorts the rows by title in
                // ascending order.
                typeof(Externinator).GetMethod("Column_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(run.Form, new object[] { run.Form, new ColumnClickEventArgs(2) });
                Assert.Equal(new[] { "City Quiz", "Garden Hour", "Night Train" }, run.Column("UpcomingListView", 2));

                // The recent recording is added through a separate client, so the form only sees
                // it after Refresh. The list then holds the one recent recording from the data
                // plus this one.
                run.Server<BTVScheduler>().AddRecentRecordings(new[] { run.Server<BTVScheduler>().GetUpcomingRecordings()[0] });
                run.Click("Click_Refresh");
                Assert.Equal(2, run.Get<ListView>("RecentListView").Items.Count);
            }
        }

        [Fact]
        public void AddToRecentRecordingsSendsTheSelectedShowsButNeverAMovieNorTheWholeList()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabRecordings", "tabControlRecordings", "tabUpcoming"))
            {
                run.Focus("UpcomingListView");
                run.Click("miSelectAll");
                run.Click("miAddToRecent");
                // With every row selected nothing is sent, so the server still holds only the one
                // recent recording it started with.
                Assert.Single(run.Server<BTVScheduler>().GetRecentRecordings());

                // Reversing a selection that covers every row leaves no row selected.
                run.Click("miReverseSelection");
                Assert.Empty(run.Get<ListView>("UpcomingListView").SelectedItems);
                run.Get<ListView>("UpcomingListView").Items[0].Selected = true; // City Quiz
                run.Get<ListView>("UpcomingListView").Items[2].Selected = true; // Night Train, a movie
                run.Click("miAddToRecent");
                // Night Train is a movie and is skipped, so only City Quiz's EPGID joins the
                // existing recent recording. The recent list shows the two titles in that order.
                Assert.Equal(new[] { "EP0001230044", "EP0007890104" }, run.Server<BTVScheduler>().GetRecentRecordings().Select(bag => new PropertyBagHelper(bag)["EPGID"]));
                Assert.Equal(new[] { "Morning Report", "City Quiz" }, run.Column("RecentListView", 2));
                run.Click("miDeselectAll");
                Assert.Empty(run.Get<ListView>("UpcomingListView").SelectedItems);
            }
        }

        [Fact]
        public void GuideUpdateNowRunsToTheEndThenLogsTheRebootFailureAndTheDailyUpdateSetsTheTimer()
        {
            // guide.xml supplies the data for a full guide update. cbReboot makes the program
            // attempt a reboot after the update, and the attempt is logged as failed.
            using (ExterninatorRun run = new ExterninatorRun("guide.xml", "Pw"))
            {
                run.Start();
                string before = run.Get<Label>("lblLastGuideDate").Text;
                run.Get<CheckBox>("cbReboot").Checked = true;
                run.Show("tabControlMain", "tabServer", "tabControlExpert", "tabAutoGuide");
                run.Click("btnGuideUpdate_Click");
                // While the update runs, the progress bar is shown and the button is disabled.
                // WaitFor pumps messages until the button is enabled again, for up to 30 s.
                Assert.True(run.Get<ProgressBar>("pbUpdate").Visible, run.Log());
                Assert.False(run.Get<Button>("btnUpdateGuide").Enabled);
                Ui.WaitFor(() => run.Get<Button>("btnUpdateGuide").Enabled, 30);
                Assert.NotEqual(before, run.Get<Label>("lblLastGuideDate").Text);
                Assert.Contains("GUIDE_UPDATE: Starting a full Guide update", run.Log());
                Assert.Contains("REBOOT: Failed", run.Log());

                run.Get<CheckBox>("cbAutoGuide").Checked = true;
                run.Get<CheckBox>("cboxDailyUpdate").Checked = true;
                run.Get<ComboBox>("cbDailyUpdate").SelectedItem = "3:00";
                // The timer must be due at the next 3:00. That is today's 3:00 before 3 o'clock,
                // and otherwise 3:00 tomorrow, which is 27 hours after midnight today. At 14:30,
                // for example, it is 12.5 hours away, 45,000,000 ms, and the range allows 2
                // minutes less or 1 minute more.
                DateTime next = DateTime.Today.AddHours(DateTime.Now.Hour < 3 ? 3 : 27);
                Assert.InRange(run.Get<System.Timers.Timer>("myTimer").Interval, (next - DateTime.Now).TotalMilliseconds - 120000, (next - DateTime.Now).TotalMilliseconds + 60000);
                // While a daily update is set, the plain refresh interval cannot be edited.
                Assert.False(run.Get<TextBox>("confRefresh").Enabled);
            }
        }

        [Fact]
        public void ServerGeneralSavesTheChangedSettingsAndResetsANonNumericValue()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabServer", "tabControlExpert", "tabGeneral"))
            {
                // The four boxes are filled from the server's settings when the page is shown.
                // cbEditProp makes the save button visible.
                Assert.Equal(new[] { "2", "7", "120", "Yes" }, new[] { "tbPadding", "tbRecentRec", "tbWebTimeout", "cboxWebAdmin" }.Select(box => run.Get<Control>(box).Text));
                run.Get<CheckBox>("cbEditProp").Checked = true;
                Assert.True(run.Get<Button>("btnSaveProp").Visible);
                // A non-numeric padding is not saved; the box is reset to the server's value of 2.
                run.Get<TextBox>("tbPadding").Text = "two";
                run.Click("btnSaveProp_Click");
                Assert.Equal("2", run.Get<TextBox>("tbPadding").Text);

                run.Get<TextBox>("tbPadding").Text = "3";
                run.Get<TextBox>("tbRecentRec").Text = "21";
                run.Get<CheckBox>("cbSmartSkip").Checked = false;
                run.Click("btnSaveProp_Click");
                BTVSettings settings = run.Server<BTVSettings>();
                // The saved values are read back from the server as unsigned integers. With
                // cbSmartSkip off, the server's GenChapterList setting becomes false.
                Assert.Equal(new uint[] { 3, 21 }, new[] { settings.GetPropertyAsInt("Pad"), settings.GetPropertyAsInt("RecentRecsDays") });
                Assert.False(settings.GetPropertyAsBool("GenChapterList"));
            }
        }

        [Fact]
        public void ServerTunerShowsATunerAndSavesItAsItselfAsNewAndAsAClone()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabServer", "tabControlExpert", "tabTunner"))
            {
                ComboBox tuners = run.Get<ComboBox>("cbTunerList");
                tuners.SelectedIndex = 1;
                // The tuner at index 1 has no audio device, so its audio box stays empty.
                Assert.Equal("", run.Get<TextBox>("tbAudio").Text); // no audio device
                tuners.SelectedIndex = 2;
                Assert.Equal(new[] { "Card C", "Audio C", "Cable", "2" }, new[] { "tbTunerName", "tbAudio", "cboxChannelLineup", "cboxRepRate" }.Select(box => run.Get<Control>(box).Text));
                run.Get<CheckBox>("cbEditTuner").Checked = true;
                run.Get<TextBox>("tbTunerFriendly").Text = "Tuner C - Box";
                // With btnSaveTuner as sender, the handler saves the shown tuner in place under
                // its new friendly name.
                run.Click("btnSaveTuner_Click", "btnSaveTuner");
                // Each pass starts from the tuner at index 1 and calls the same btnSaveAsNew_Click
                // handler, which acts on the button passed as sender. Saving as new gives Tuner D
                // a video device name built from its own name. The clone, Tuner E, keeps Card B's
                // device name. Every device still gets its own Guid.
                foreach (string[] copy in new[] { new[] { "Tuner D", "btnSaveAsNew" }, new[] { "Tuner E", "btnTunerClone" } })
                {
                    tuners.SelectedIndex = 1;
                    run.Get<TextBox>("tbTunerFriendly").Text = copy[0];
                    run.Focus(copy[1]);
                    run.Click("btnSaveAsNew_Click", copy[1]);
                }

                PropertyBagHelper[] devices = run.Server<BTVSettings>().GetDevices().Select(bag => new PropertyBagHelper(bag)).ToArray();
                Assert.Equal(new[] { "Tuner A", "Tuner B", "Tuner C - Box", "Tuner D", "Tuner E" }, devices.Select(device => device["Name"]));
                Assert.Equal(new[] { @"@device:pnp:\\?\stream#Tuner D", @"@device:pnp:\\?\stream#Card B" }, devices.Skip(3).Select(device => device["VideoDeviceName"]));
                Assert.Equal(5, devices.Select(device => device["Guid"]).Distinct().Count());
                Assert.Equal(5, tuners.Items.Count);
            }
        }

        [Fact]
        public void SignalActivatedShowsTheLiveSessionAndChangesItsChannel()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabServer", "tabControlExpert", "tabSignal"))
            {
                // Activating the page fills the tuner, lineup and channel boxes from the first
                // tuner's live session, and lbTuner shows the show now on that channel.
                run.Get<CheckBox>("cbSignalActivate").Checked = true;
                Assert.Equal(new[] { "Tuner A", "Cable", "4 - KBBB" }, new[] { "cboxSignalTuner", "cboxSignalLineup", "cboxSignalChannel" }.Select(box => run.Get<ComboBox>(box).Text));
                Assert.True(run.Get<Label>("lblSignalLiveTV").Visible);
                Assert.StartsWith("Morning Report: \"Harbour Works\"", run.Get<ListBox>("lbTuner").Items[0].ToString());

                // Choosing a channel retunes the live session on the server to its
                // UniqueChannelID, 10007 for 7 - KDDD. The shown programme follows the new
                // channel.
                run.Get<ComboBox>("cboxSignalChannel").SelectedItem = "7 - KDDD";
                Assert.Equal("10007", run.Server<BTVLiveTVManager>().GetChannel(new Guid("5d2c8e9a-1b3f-4c6d-8e7f-90a1b2c3d4e5")));
                Assert.StartsWith("Garden Hour: \"Winter Roses\"", run.Get<ListBox>("lbTuner").Items[0].ToString());
                run.Get<CheckBox>("cbSignalActivate").Checked = false;
                // Unchecking the box stops the timer that keeps the signal page up to date.
                Assert.False(run.Get<System.Timers.Timer>("signalTimer").Enabled);
            }
        }

        [Fact]
        public void SignalShowsARecordingOnATunerOfTheFirstLineup()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages-recording.xml");
            // Copies pages.xml and inserts a recording at the head of Upcoming with a Start of
            // -10m. Its Duration is 36,000,000,000 in 100 ns units, which is one hour, on channel
            // 10007 from source 2.
            File.WriteAllText(data, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages.xml")).Replace("<Upcoming>", "<Upcoming><Recording Start=\"-10m\" "
                + "Duration=\"36000000000\" DisplayTitle=\"Garden Hour\" Title=\"Garden Hour\" EPGID=\"EP0004560012\" UniqueChannelID=\"10007\" SourceIndex=\"2\" />"));
            using (ExterninatorRun run = new ExterninatorRun(data, "Pw"))
            {
                run.Start();
                run.Show("tabControlMain", "tabServer", "tabControlExpert", "tabSignal");
                run.Get<CheckBox>("cbSignalActivate").Checked = true;
                // For the tuner at index 3 that is recording, the page shows that recording's
                // lineup and channel, not a live session's.
                run.Get<ComboBox>("cboxSignalTuner").SelectedIndex = 3;
                Assert.Equal(new[] { "Tuner C", "Cable", "7 - KDDD" }, new[] { "cboxSignalTuner", "cboxSignalLineup", "cboxSignalChannel" }.Select(box => run.Get<ComboBox>(box).Text));
            }
        }

        /// <summary>
        /// Shows the page inside tabControlExternal, picks the tuner and focuses the page's add
        /// button. It then calls the shared btnAddATuner_Click handler, which works out the page
        /// from the button passed as sender.
        /// </summary>
        private static void Mark(ExterninatorRun run, string page, string combo, int index, string button)
        {
            run.Show("tabControlExternal", page);
            run.Get<ComboBox>(combo).SelectedIndex = index;
            run.Focus(button);
            run.Click("btnAddATuner_Click", button);
        }

        [Fact]
        public void ExternalSourceTunersAndTheTemplateAreMarkedDeletedAndKeptInTheXml()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabExternal"))
            {
                Mark(run, "tabAutoTuner", "cbMarkedTuner", 2, "btnAddTuner");
                // The template and the HDHR device, modulation and tuner settings are set before
                // the next Mark call, because adding a tuner reads them at that moment.
                run.Get<CheckBox>("cbTemplate").Checked = true;
                run.Get<ComboBox>("cboxTemplate").SelectedIndex = 1;
                run.Get<TextBox>("tbHDHRDevice").Text = "1038ABCD";
                run.Get<RadioButton>("rbHDHRQ64").Checked = true;
                Mark(run, "tabHDHomeRun", "cbHDHRTuner", 1, "btnAddHDHR");
                run.Get<RadioButton>("rbHDHRTuner1").Checked = true;
                run.Get<RadioButton>("rbHDHROTA").Checked = true;
                Mark(run, "tabHDHomeRun", "cbHDHRTuner", 0, "btnAddHDHR");
                // Column 4 holds each HDHR row's type, here Q64 for the first tuner added and OTA
                // for the second.
                Assert.Equal(new[] { "Q64", "OTA" }, run.Column("HDHRListView", 4));
                Mark(run, "tabAutoQAM", "cbQAMTuner", 1, "btnAddQAM");
                run.Get<TextBox>("tbDVBScript").Text = "/usr/local/bin/dvbrecord";
                Mark(run, "tabAutoDVB", "cbDVBTuner", 0, "btnAddDVB");
                // Index 3 is None, which clears the DVB tuner and logs that it has no external
                // tuner.
                Mark(run, "tabAutoDVB", "cbDVBTuner", 3, "btnAddDVB"); // None
                run.Show("tabControlExternal", "tabHDHomeRun");
                run.Focus("HDHRListView");
                run.Get<ListView>("HDHRListView").Items[0].Selected = true;
                // Deleting the first HDHR row removes the Q64 tuner, so only the OTA one is read
                // back after Restart.
                run.Click("miDelTuner_Click");
                // Marking the Firewire tuner already set up the recording of its next show.
                Assert.Contains("Firewire: Setting up to record \"Night Train\"", run.Log());
                Assert.Contains("DVB: No External tuner", run.Log());

                run.Restart();
                Assert.Equal(new[] { "3" }, run.Column("TunerListView", 0));
                // The template chosen at index 1 filled tbExec with its executable path, and the
                // path is read back from the xml.
                Assert.Equal(@"C:\Program Files\ProgDVB\ProgDVB.exe", run.Get<TextBox>("tbExec").Text);
                Assert.Equal(new[] { "1 | OTA | 1038ABCD" }, run.Get<ListView>("HDHRListView").Items.Cast<ListViewItem>().Select(item => item.Text + " | " + item.SubItems[4].Text + " | " + item.SubItems[5].Text));
                Assert.Equal(new[] { "2" }, run.Column("QAMListView", 0));
                Assert.Empty(run.Get<ListView>("DVBListView").Items);
                Assert.Equal("/usr/local/bin/dvbrecord", run.Get<TextBox>("tbDVBScript").Text);
            }
        }

        /// <summary>
        /// Formats each entry of a channel file as "UniqueChannelID RF Program", for example "10004
        /// 57 4".
        /// </summary>
        private static string[] Channels(string file)
        {
            SuperBag channels = Utils.ReadChannelsFromXMLFile(file);
            return Enumerable.Range(0, channels.Length).Select(i => channels[i]["UniqueChannelID"] + " " + channels[i]["RF"] + " " + channels[i]["Program"]).ToArray();
        }

        [Fact]
        public void ChannelTablesAddAndDeleteDvicoAndHdhomerunChannelsKeptInTheirFiles()
        {
            using (ExterninatorRun run = Started("tabControlMain", "tabChTable", "tabControlTableOfChannels", "tabDVICOChannel"))
            {
                run.Get<ComboBox>("cbDVICOChannel").SelectedIndex = 1;
                run.Click("btnAddDVICO_Click"); // RF and program still empty: nothing added
                Assert.False(File.Exists(run.Folder + "BTV-Externinator_DVICO-Ch.xml"));
                run.Get<TextBox>("tbDVICORF").Text = "57";
                run.Get<TextBox>("tbDVICOProgram").Text = "3";
                run.Click("btnAddDVICO_Click");
                run.Focus("DVICOChannelListView");
                // Adding again while the existing row is selected replaces that row. The file
                // therefore holds a single entry with program 4, not a second entry.
                run.Get<ListView>("DVICOChannelListView").Items[0].Selected = true;
                run.Get<TextBox>("tbDVICOProgram").Text = "4";
                run.Click("btnAddDVICO_Click");
                Assert.Equal(new[] { "10004 57 4" }, Channels(run.Folder + "BTV-Externinator_DVICO-Ch.xml"));

                run.Show("tabControlTableOfChannels", "tabExtChannel");
                run.Get<ComboBox>("cbSelectedChannel").SelectedIndex = 0;
                // Each "box=value" string is split at '=' to set that text box.
                new[] { "tbChannelRf=57", "tbChannelPID=30", "tbChannelVideo=31", "tbChannelAudio=34" }.ToList()
                    .ForEach(field => run.Get<TextBox>(field.Split('=')[0]).Text = field.Split('=')[1]);
                run.Click("btnAddSelected_Click");
                run.Show("tabControlTableOfChannels", "tabHDHRChannel");
                // Two frequencies are scanned, one programme each, and "PROGRAM: none" lines are
                // skipped. Each entry is named channel.program: us-bcast:2 with program 1 gives
                // 2.1, and channel 7 with program 3 gives 7.3.
                File.WriteAllText(run.Folder + "scan.txt", "SCANNING: 57000000 (us-bcast:2)\nLOCK: 8vsb (ss=100 snq=100 seq=100)\nPROGRAM: 1: 2.1 KAAA\nPROGRAM: none\n \n"
                    + "SCANNING: 69000000 (us-bcast:7, us-irc:7)\nLOCK: 8vsb (ss=90 snq=80 seq=100)\nPROGRAM: 3: 7.1 KDDD\n");
                run.Get<TextBox>("tbHDHRPrScan").Text = run.Folder + "scan.txt";
                run.Click("btnHDHRPrLoad_Click");
                Assert.Equal(new[] { "2.1 - 2.1 KAAA", "7.3 - 7.1 KDDD" }, run.Get<ComboBox>("cboxHDHRPrScan").Items.Cast<string>());
                run.Get<ComboBox>("cboxHDHRPrScan").SelectedIndex = 1;
                // The scanned 7.3 entry is joined to the selected channel at index 2. This gives a
                // row for KDDD on RF 7 with program 3.
                run.Get<ComboBox>("cboxHDHRPrSelected").SelectedIndex = 2;
                run.Click("btnAddSelectedPr_Click");
                Assert.Equal(new[] { "7 KDDD 7 3" }, run.Get<ListView>("HDHRChannelListView").Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(sub => sub.Text))));

                run.Show("tabControlTableOfChannels", "tabExtChannel");
                run.Focus("ExtChannelListView");
                run.Get<ListView>("ExtChannelListView").Items[0].Selected = true;
                // The row added on the external-channel page is deleted. The HDHR channel file
                // then keeps only the scanned entry, 10007 7 3.
                run.Click("miDelExtChannel_Click");
                Assert.Equal(new[] { "10007 7 3" }, Channels(run.Folder + "BTV-Externinator_HDHR-Ch.xml"));
            }
        }

        [Fact]
        public void TrayMenuHidesShowsRefreshesAndExitsAndMinimizingHides()
        {
            using (ExterninatorRun run = Started())
            {
                // Hiding removes the form from view and makes miShow visible in the tray menu, and
                // a double click on the tray icon shows the form again.
                run.Click("Click_Hide");
                Assert.False(run.Form.Visible);
                Assert.True(run.Get<MenuItem>("miShow").Visible);
                run.Click("myNotifyIcon_DoubleClick");
                Assert.True(run.Form.Visible);
                run.Server<BTVScheduler>().AddRecentRecordings(new[] { run.Server<BTVScheduler>().GetUpcomingRecordings()[0] });
                run.Click("Click_Refresh");
                Assert.Equal(2, run.Get<ListView>("RecentListView").Items.Count);
                // Exit disposes the form, and the log's last line records the closing.
                run.Click("Click_Exit");
                Assert.True(run.Form.IsDisposed);
                Assert.EndsWith("Closing BTV-Externinator", run.Log().TrimEnd());
            }
        }

        [Fact]
        public void AutoLaunchWritesAndRemovesTheRunKey()
        {
            using (ExterninatorRun run = new ExterninatorRun(null))
            {
                run.Start();
                run.Get<CheckBox>("cbAutoLaunch").Checked = true;
                // The value goes into the current user's Run key and begins with the program's
                // path. Unchecking deletes the value and clears AutoLaunch in objPara.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.StartsWith(Application.ExecutablePath, (string)key.GetValue("BTV-Externinator"));
                Assert.True(run.Get<TextBox>("tbLaunchDelay").Enabled);
                run.Get<CheckBox>("cbAutoLaunch").Checked = false;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.Null(key.GetValue("BTV-Externinator"));
                Assert.False(run.Get<ClassParameters>("objPara").AutoLaunch);
            }
        }
    }
}
