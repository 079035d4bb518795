/*
 * Builds Rcorder windows without running them and drives SaveFilePath, StopTime and UpdateProgress
 * directly against temp folders. The tests check the shared statics stopflag and filesize, so they
 * belong to the same collection as the reader tests.
 */
using System;
using System.IO;
using Xunit;

namespace HDHRcorder.Tests {
    [Collection("Rcorder statics")]
    public class RcorderTests {
        // BTV-Externinator names recordings as MountPointName + "\" + name; MONO_IOMAP=all maps the backslashes
        static string Recording(string dir, string name) => dir.Replace('/', '\\') + "\\" + name;

        [Fact]
        public void SaveFilePathKeepsAnEarlierRecordingAndTitlesTheWindow() {
            string dir = TestFolder.New();
            File.WriteAllText(Path.Combine(dir, "News-At Nine-2007.ts"), "earlier");
            using (Rcorder window = new Rcorder()) {
                window.SaveFilePath = Recording(dir, "News-At Nine-2007.ts");

                // For "News-At Nine-2007.ts" the window title shows only "News".
                Assert.Equal("HDHRcorder -News", window.Text);
            }
            // The earlier file is moved aside to the name with "-1" added before the extension,
            // and the original name must exist again afterwards.
            Assert.Equal("earlier", File.ReadAllText(Path.Combine(dir, "News-At Nine-2007-1.ts")));
            Assert.True(File.Exists(Path.Combine(dir, "News-At Nine-2007.ts")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StopTimeEarlierThanNowMeansTomorrowAndMinutesCountFromNow() {
            string dir = TestFolder.New();
            using (Rcorder window = new Rcorder()) {
                window.SaveFilePath = Recording(dir, "Show.ts");
                Rcorder.stopflag = false;

                // A clock time one minute in the past is taken as that time tomorrow, so the first
                // tick must not stop.
                window.StopTime = DateTime.Now.AddMinutes(-1).ToShortTimeString();
                window.UpdateProgress();
                Assert.False(Rcorder.stopflag);

                // A bare number counts minutes from now, so "0" is already reached and the tick
                // sets stopflag.
                window.StopTime = "0";
                window.UpdateProgress();
                Assert.True(Rcorder.stopflag);
            }
            // stopflag is cleared so the next test in the collection does not start already
            // stopped.
            Rcorder.stopflag = false;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SilicondustSaveReadsTheGrowingFileSizeOnEveryTick() {
            string dir = TestFolder.New();
            string file = Path.Combine(dir, "Show.ts");
            using (Rcorder window = new Rcorder()) {
                window.setSilicondustSave();
                window.SaveFilePath = Recording(dir, "Show.ts");
                // Five minutes ahead keeps both ticks from stopping the recording.
                window.StopTime = "5";
                Rcorder.stopflag = false;
                Rcorder.filesize = 0;
                File.WriteAllBytes(file, new byte[188]);
                window.UpdateProgress();
                File.WriteAllBytes(file, new byte[3 * 1024 * 1024]);
                // In this save mode filesize is read from the file on disk, so the second tick
                // must show 3 × 1024 × 1024 = 3145728 bytes, not the 188 read earlier.
                window.UpdateProgress();

                Assert.Equal(3 * 1024 * 1024, Rcorder.filesize);
            }
            Directory.Delete(dir, true);
        }
    }
}
