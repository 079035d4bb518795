/*
 * Writes the files that HDHRcorder reads through the library's own Utils, then checks what
 * InProgress, ChannelTable and BtveConfig read back. Each test works in its own temp folder and
 * deletes it at the end.
 */
using System;
using System.IO;
using BeyondTVLibrary;
using Melmetec.Classes;
using Xunit;

namespace HDHRcorder.Tests {
    // The files HDHRcorder reads, written by BTV-Externinator's own Utils
    public class ExterninatorFilesTests {
        /// <summary>
        /// Turns alternating name and value arguments into a bag; the count must be even, since a
        /// trailing name with no value makes nameValues[i + 1] throw IndexOutOfRangeException.
        /// </summary>
        static PropertyBagHelper Bag(params string[] nameValues) {
            PropertyBagHelper bag = new PropertyBagHelper();
            for (int i = 0; i < nameValues.Length; i += 2) bag[nameValues[i]] = nameValues[i + 1];
            return bag;
        }

        [Fact]
        public void InProgressIsFoundOnceWrittenAndShowsAMovieByItsDisplayTitle() {
            string dir = TestFolder.New();
            string recording = Path.Combine(dir, "The Sting-2007.ts");
            InProgress inprogress = new InProgress(recording);
            // No in-progress file exists yet, so Find must fail until startInProgress writes one
            // next to the recording.
            Assert.False(inprogress.Find());

            Utils.startInProgress(Bag("FullName", recording, "Title", "Movies", "DisplayTitle", "The Sting",
                "EpisodeTitle", "Director's cut", "Description", "Two grifters plan a big con."));

            Assert.True(inprogress.Find());
            // The title comes from DisplayTitle, not from Title, which holds the category "Movies"
            // here.
            Assert.Equal("The Sting", inprogress.Title);
            Assert.Equal("Director's cut", inprogress.Episode);
            Assert.Equal("Two grifters plan a big con.", inprogress.Description);
            // Directory.Delete throws on read-only files, so the in-progress file's attributes are
            // reset before the folder is removed.
            File.SetAttributes(recording + ".inprogress.xml", FileAttributes.Normal);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ChannelTableAndBtveConfigReadTheExterninatorsFiles() {
            string dir = TestFolder.New();
            string cwd = Environment.CurrentDirectory;
            // Both files are saved by bare name, and ChannelTable and BtveConfig are expected to
            // find them in the current directory, so the test switches into the temp folder.
            Environment.CurrentDirectory = dir;
            try {
                Utils.SaveToXMLFile("BTV-Externinator_HDHR-Ch.xml", new SuperBag("HDHRChannels", new PropertyBagHelper[] {
                    Bag("UniqueChannelID", "1101", "Channel", "709", "StationName", "KQED", "RF", "94", "Program", "3") }));
                ClassTuner hdhr = new ClassTuner("HDHR");
                hdhr.Add("0QAM1038ABCD2");
                hdhr.Add("1OTA1038ABCD3");
                Utils.SaveSettings("BTV-Externinator.xml", new PropertyBagHelper(), new ClassTuner("DVB"),
                    new ClassTuner("Firewire"), hdhr, new ClassTuner("QAM"));

                ChannelTable.ChannelInfo channel = Assert.Single(new ChannelTable().channels);
                // The text fields "94", "3" and "709" must come back as ints, while the station
                // name stays a string.
                Assert.Equal(new object[] { 94, 3, "KQED", 709 },
                    new object[] { channel.rf, channel.program, channel.station, channel.cableChannel });
                BtveConfig config = new BtveConfig();
                // From "0QAM1038ABCD2" the test expects tuner 0, device 1038ABCD and port 5002,
                // and from "1OTA1038ABCD3" tuner 1, the same device and port 5003.
                Assert.Equal(new[] { "1038ABCD 0 5002", "1038ABCD 1 5003" },
                    config.tuners.ConvertAll(t => t.deviceId + " " + t.tuner + " " + t.port));
            } finally {
                // The directory is restored in finally, so a failed assert cannot leave later
                // tests running inside the deleted folder.
                Environment.CurrentDirectory = cwd;
            }
            Directory.Delete(dir, true);
        }
    }
}
