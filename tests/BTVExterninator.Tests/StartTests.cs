/*
 * Drives the main form through ExterninatorRun, reading its private fields by name with Get and
 * calling its methods with Call. It checks what Start leaves behind: either a connected logon with
 * filled lists, or a failed one that lands on the parameter page. Further tests check the fallback
 * to the English2 language file, and how ClassParameters saves to and reads from its ini file in a
 * temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melmetec.Classes;
using Xunit;

namespace BTVExterninator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLogsOnShowsTheServerVersionAndFillsTheLists()
        {
            using (ExterninatorRun run = new ExterninatorRun())
            {
                run.Start();

                Assert.True(run.Get<ClassParameters>("objPara").Connected);
                Assert.Equal("4.9.7", run.Get<Label>("lblBTVVersion").Text);
                Assert.Equal("2", run.Get<TextBox>("tbPadding").Text);
                // Upcoming titles are sorted before comparing, so their order on screen is not
                // tested; SubItems[2] is the title column in both lists.
                Assert.Equal(new[] { "Tuner A", "Tuner B" }, run.Get<ComboBox>("cbTunerList").Items.Cast<string>());
                Assert.Equal(new[] { "City Quiz", "Garden Hour" },
                    run.Get<ListView>("UpcomingListView").Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text).OrderBy(title => title));
                Assert.Equal("Morning Report", run.Get<ListView>("RecentListView").Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                // Log returns the run's log text, and a successful start writes no "Failed" line.
                Assert.DoesNotContain("Failed", run.Log());
            }
        }

        /// <summary>
        /// Two failing setups, a data file with a wrong password and no data file at all; both must
        /// end disconnected.
        /// </summary>
        [Theory]
        [InlineData("server.xml", "wrong")]
        [InlineData(null, "secret")]
        public void StartWithTheServerDownOrAWrongPasswordEndsDisconnectedOnTheParameters(string dataFile, string password)
        {
            using (ExterninatorRun run = new ExterninatorRun(dataFile, password))
            {
                run.Start();

                Assert.False(run.Get<ClassParameters>("objPara").Connected);
                // On failure the form switches to the Configuration tab and, inside it, to the
                // Parameters page.
                Assert.Same(run.Get<TabPage>("tabConfiguration"), run.Get<TabControl>("tabControlMain").SelectedTab);
                Assert.Same(run.Get<TabPage>("tabParameters"), run.Get<TabControl>("tabControlConfig").SelectedTab);
                Assert.Contains("Failed to connect.", run.Log());
                Assert.Empty(run.Get<ListView>("UpcomingListView").Items);
            }
        }

        [Fact]
        public void AMissingLanguageFileFallsBackToEnglish2()
        {
            using (ExterninatorRun run = new ExterninatorRun(null))
            {
                // Written before the call, so the fallback file exists when ReadLanguageFromFile
                // looks for it.
                File.WriteAllText(run.Folder + "English2.txt", "apply = Appliquer + vérifier\n");
                ClassParameters parameters = run.Get<ClassParameters>("objPara");
                parameters.Language = "Klingon";

                run.Call("ReadLanguageFromFile");

                Assert.Equal("English2", parameters.Language);
                Assert.Equal("English2", run.Get<TextBox>("confLanguage").Text);
                // Everything after "apply = " is kept, including the '+' and the accented letter.
                Assert.Equal("Appliquer + vérifier", run.Get<Button>("btnApply").Text);
            }
        }

        [Fact]
        public void SettingsAreSavedOnlyWhenConnectedAndReadBackWithTheOldFileKeptAsBak()
        {
            string folder = Path.Combine(Path.GetTempPath(), "btvext-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            try
            {
                ClassParameters saved = new ClassParameters { Path = folder, HostName = "tvhost", Port = 8200, Password = "pw" };
                // Not connected yet, so nothing is written, as the next assertion checks.
                saved.SaveToFile();
                Assert.False(File.Exists(folder + "BTV-Externinator.ini"));

                saved.Connected = true;
                // Saved in lower case, it reads back as "French".
                saved.Language = "french";
                saved.RefreshTimer = "2";
                saved.Width = 700;
                saved.LocationY = 6;
                saved.AutoLaunch = true;
                saved.LaunchDelay = 30;
                saved.SaveToFile();
                // The second connected save moves the file holding Port 8200 to .bak, as the last
                // assertion checks.
                saved.Port = 8300;
                saved.SaveToFile();

                ClassParameters read = new ClassParameters { Path = folder };
                read.ReadFromFile();
                // LaunchMin was never set and reads back false.
                Assert.Equal(new object[] { "tvhost", 8300, "pw", "French", "2", 700, 6, true, false, 30 },
                    new object[] { read.HostName, read.Port, read.Password, read.Language, read.RefreshTimer, read.Width, read.LocationY, read.AutoLaunch, read.LaunchMin, read.LaunchDelay });
                Assert.Contains("Port = 8200", File.ReadAllText(folder + "BTV-Externinator.ini.bak"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
