/*
 * Exercises the rule helpers behind the pages, using property bags built from "name=value" strings
 * by Bag and a shared three-tuner SuperBag. The SuperBag tests cover matching by id, ranking by
 * key and naming an overlapping show. The Utils tests cover tuner numbering, renaming and trimming
 * of bag keys, XML parsing, file names and extensions. The last test writes a settings file into a
 * fresh temporary folder with Utils.SaveSettings, reads it back through ClassTuner.Read and
 * Utils.ReadBagHelperFromXMLFile, and deletes the folder in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using BeyondTVLibrary;
using Melmetec.Classes;
using Xunit;

namespace BTVExterninator.Tests
{
    /// <summary>The rules the pages rest on: SuperBag, Utils and ClassTuner.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Takes each argument's name from before its first '=' and its value from everything
        /// after, so a value may itself hold '=' and "EPGID=" gives an empty value; an argument
        /// with no '=' throws IndexOutOfRangeException when index 1 is read.
        /// </summary>
        private static PropertyBagHelper Bag(params string[] properties)
        {
            PropertyBagHelper bag = new PropertyBagHelper();
            foreach (string property in properties)
                bag[property.Split('=')[0]] = property.Split(new[] { '=' }, 2)[1];
            return bag;
        }

        /// <summary>
        /// Guids g1 and g2 share the device name "Card A" and differ only by crossbar input, so the
        /// rank tests can tell them apart; their positions 0, 1 and 2 are what Rank returns.
        /// </summary>
        private static readonly SuperBag Tuners = new SuperBag("Tuner", new[] {
            Bag("Guid=g1", "VideoDeviceFriendlyName=Card A", "CrossbarInputFriendlyName=Tuner"),
            Bag("Guid=g2", "VideoDeviceFriendlyName=Card A", "CrossbarInputFriendlyName=Composite"),
            Bag("Guid=g3", "VideoDeviceFriendlyName=Card C", "CrossbarInputFriendlyName=Tuner") });

        [Fact]
        public void SuperBagContainsByEpgidOrSeriesRanksByKeyAndNamesTheOverlappingShow()
        {
            SuperBag recent = new SuperBag("Recent", new[] {
                Bag("EPGID=EP0001230044", "DisplayTitle=Morning Report", "Start=1000", "Duration=100", "UniqueChannelID=10004"),
                Bag("GenericID=EP0004560000", "DisplayTitle=Garden Hour", "Start=2000", "Duration=100") });

            // The lowercase "ep" still matches, so the EPGID comparison ignores case; the next two
            // lines show that one differing digit or an empty value finds nothing.
            Assert.True(recent.Contains(Bag("EPGID=ep0001230044"), "EPGID"));
            Assert.False(recent.Contains(Bag("EPGID=EP0001230045"), "EPGID"));
            Assert.False(recent.Contains(Bag("EPGID="), "EPGID"));
            // The two ids differ, yet under the GenericID key the test expects a match, so that
            // key is not compared by plain string equality.
            Assert.True(recent.Contains(Bag("EPGID=EP0004560014"), "GenericID"));

            Assert.Equal(0, recent.Rank(Bag("UniqueChannelID=10004"), "UniqueChannelID"));
            // A device-name match alone would stop at g1 (index 0); the expected 1 shows the "+"
            // key also weighs the crossbar input, which picks g2.
            Assert.Equal(1, Tuners.Rank(Bag("VideoDeviceFriendlyName=Card A", "CrossbarInputFriendlyName=Composite"), "VideoDeviceFriendlyName+"));
            Assert.Equal(2, Tuners.Rank("g3", "Guid"));
            // An unknown value ranks -1 rather than throwing.
            Assert.Equal(-1, Tuners.Rank("g9", "Guid"));

            // Morning Report runs from 1000 to 1100, so a show from 1099 to 1109 overlaps it and
            // its DisplayTitle comes back.
            Assert.Equal("Morning Report", recent.ShowInConflict(Bag("Start=1099", "Duration=10")));
            // A show from 1100 to 2000 touches the end of Morning Report and the start of Garden
            // Hour at 2000 without overlapping either, so the end points are exclusive and the
            // result is an empty string.
            Assert.Equal("", recent.ShowInConflict(Bag("Start=1100", "Duration=900")));
        }

        [Fact]
        public void TunerNumberComesFromTheRequestedGuidElseTheSourceIndex()
        {
            // With no guid, SourceIndex 1 gives tuner 2, so the number is one-based.
            Assert.Equal(2, Utils.getTunerNumber(Bag("SourceIndex=1"), 1, Tuners));
            // A requested guid wins over SourceIndex: g3 ranks 2 among Tuners, giving 3.
            Assert.Equal(3, Utils.getTunerNumber(Bag("SourceIndex=0", "RequestedVideoDeviceGuid=g3"), 1, Tuners));
            // A suggested guid is used when no requested one is present: g2 ranks 1, giving 2.
            Assert.Equal(2, Utils.getTunerNumber(Bag("SuggestedVideoDeviceGuid=g2"), 1, Tuners));
            // An unknown guid, and on the next line a bag with neither guid nor SourceIndex, both
            // give 0.
            Assert.Equal(0, Utils.getTunerNumber(Bag("RequestedVideoDeviceGuid=g9"), 1, Tuners));
            Assert.Equal(0, Utils.getTunerNumber(Bag("DisplayTitle=Any"), 1, Tuners));
        }

        [Fact]
        public void CleanupUpBagDropsTheProgramsOwnKeysAndRenamesStartAndDuration()
        {
            PropertyBagHelper bag = new PropertyBagHelper(Utils.cleanupUpBag(Bag("Start=10", "Duration=20", "Channel=4", "UniqueChannelID=10004",
                "Description=News", "DisplayTitle=Morning Report", "Color=Red", "Extension=.mpg", "PadAfter=True", "Reason=Manual")));

            // The single Channel value feeds both TMSChannel and DisplayedChannelID, while Start,
            // Duration, Description and DisplayTitle come back under their target names.
            Assert.Equal(new[] { "10", "20", "4", "4", "News", "Morning Report" },
                new[] { bag["TargetStart"], bag["TargetDuration"], bag["TMSChannel"], bag["DisplayedChannelID"], bag["EpisodeDescription"], bag["SearchDisplayTitle"] });
            // Passes only if bag.Contains is false for every listed name, including the renamed
            // Start and Duration.
            Assert.DoesNotContain(new[] { "Start", "Duration", "Color", "Extension", "PadAfter", "Reason" }, bag.Contains);
        }

        [Fact]
        public void FixMyBagShortensOnlyACombinedDisplayTitleAndKeepsTheOthers()
        {
            // DisplayTitle and SortableName equal "Title - EpisodeTitle" here, so both are cut
            // back to the Title while EpisodeTitle stays.
            PropertyBagHelper combined = Utils.fixMyBag(Bag("Title=City Quiz", "EpisodeTitle=Final", "DisplayTitle=City Quiz - Final", "SortableName=City Quiz - Final"));
            // Title differs from DisplayTitle and EpisodeTitle is empty, so nothing is shortened.
            PropertyBagHelper plain = Utils.fixMyBag(Bag("Title=Movies", "EpisodeTitle=", "DisplayTitle=Night Train", "SortableName=Night Train"));

            Assert.Equal(new[] { "City Quiz", "City Quiz", "Final" }, new[] { combined["DisplayTitle"], combined["SortableName"], combined["EpisodeTitle"] });
            Assert.Equal(new[] { "Night Train", "Night Train" }, new[] { plain["DisplayTitle"], plain["SortableName"] });
        }

        private static string Channel(string id, string number, string display)
        {
            // Builds one Channel element with UniqueChannelID, TMSChannel and Display properties,
            // the shape the three Utils XML readers below parse.
            return "<Channel><Property><Name>UniqueChannelID</Name><Value>" + id + "</Value></Property><Property><Name>TMSChannel</Name><Value>"
                + number + "</Value></Property><Property><Name>Display</Name><Value>" + display + "</Value></Property></Channel>";
        }

        [Fact]
        public void ChannelAndLineupXmlGiveTheChannelNumbersTheLineupsAndTheirShownChannels()
        {
            // Both channels come back whatever their Display value, and TMSChannel "002" becomes
            // Channel "2" with its leading zeros dropped.
            PropertyBagHelper[] channels = Utils.channelsXMLToBagHelper("<Channels>" + Channel("10002", "002", "true") + Channel("10040", "040", "false") + "</Channels>");
            Assert.Equal(new[] { "2", "40" }, channels.Select(channel => channel["Channel"]));

            string lineups = "<Lineups><Lineup><Property><Name>Guid</Name><Value>L1</Value></Property><Property><Name>Name</Name><Value>Cable</Value></Property>"
                + Channel("10002", "002", "true") + Channel("10040", "040", "false") + "</Lineup>"
                + "<Lineup><Property><Name>Name</Name><Value>Antenna</Value></Property><Property><Name>Guid</Name><Value>L2</Value></Property></Lineup></Lineups>";
            // Guid and Name are read whatever their order inside each Lineup.
            Assert.Equal(new[] { "L1 Cable", "L2 Antenna" }, Utils.lineupXMLToBagHelper(lineups).Select(lineup => lineup["Guid"] + " " + lineup["Name"]));
            // Only the channel with Display "true" is listed for lineup L1.
            Assert.Equal(new[] { "10002" }, Utils.lineupChannelsXMLToBagHelper(lineups, "L1").Select(channel => channel["UniqueChannelID"]));
            // An unknown lineup Guid returns null, not an empty array.
            Assert.Null(Utils.lineupChannelsXMLToBagHelper(lineups, "L9"));
        }

        [Fact]
        public void FileNamesUseTitlePartEpisodeAndDateAndTheExtensionFollowsTheTunersFormat()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // Without a second argument the name joins Title, "(PartNumber_NumberOfParts)",
            // "(EpisodeTitle)" and today's date with '-'.
            Assert.Equal("City Quiz (1_2)-(Final)-" + today, Utils.myFileName(Bag("Title=City Quiz", "PartNumber=1", "NumberOfParts=2", "EpisodeTitle=Final")));
            // With 1 the DisplayTitle replaces Title and the episode is left out; with 2, on the
            // next line, only the Title remains, without a date.
            Assert.Equal("Night Train-" + today, Utils.myFileName(Bag("Title=Movies", "DisplayTitle=Night Train", "EpisodeTitle=Part"), 1));
            Assert.Equal("City Quiz", Utils.myFileName(Bag("Title=City Quiz", "EpisodeTitle=Final"), 2));

            // A program-stream flag wins over DivX and "true" is accepted in lower case; a bag
            // with no known flag and a null bag both fall back to ".mpg".
            Assert.Equal(new[] { ".mpg", ".avi", ".tp", ".wmv", ".mpg", ".mpg" }, new[] {
                Bag("SupportMPEG2ProgramStream=True", "SupportDivX=True"), Bag("SupportDivX=true"), Bag("SupportMPEG2TransportStream=True"),
                Bag("SupportWindowsMedia=True"), Bag("USB=True"), null }.Select(Utils.myExtension));
        }

        [Fact]
        public void TunersSavedInTheSettingsAreReadBackAndHdhomerunTunersAreReplacedOrRemovedByPosition()
        {
            // The trailing separator lets file names be appended by plain concatenation, as the
            // paths below do.
            string folder = Path.Combine(Path.GetTempPath(), "btvext-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            try
            {
                ClassTuner firewire = new ClassTuner("Firewire") { Executable = "/usr/bin/vlc", Closing = "quit", Delay = "3", EnableDelay = true, BlockRecording = false };
                firewire.Add("3");
                ClassTuner hdhr = new ClassTuner("HDHR") { Executable = "/opt/hdhomerun_config", HRCCable = true };
                hdhr.Add("0QAM1038ABCD2");
                hdhr.Add("1OTA1038ABCD1");
                hdhr.Add("0QAM1038ABCD3");
                // Three ids were added but two remain, with the third taking the first one's
                // place.
                Assert.Equal("0QAM1038ABCD3 1OTA1038ABCD1", hdhr.Tuner);
                // The empty DVB and QAM tuners are saved as well, so reading DVB back covers the
                // empty case.
                Utils.SaveSettings(folder + "BTV-Externinator.xml", Bag("LogFile=True"), new ClassTuner("DVB"), firewire, hdhr, new ClassTuner("QAM"));

                ClassTuner firewireRead = new ClassTuner("Firewire"), hdhrRead = new ClassTuner("HDHR"), dvbRead = new ClassTuner("DVB");
                // Read is given the folder, not the file path.
                firewireRead.Read(folder);
                hdhrRead.Read(folder);
                dvbRead.Read(folder);
                Assert.Equal(new object[] { "3", 1, "/usr/bin/vlc", "quit", "3", true, false },
                    new object[] { firewireRead.Tuner, firewireRead.Count, firewireRead.Executable, firewireRead.Closing, firewireRead.Delay, firewireRead.EnableDelay, firewireRead.BlockRecording });
                // GetTuner(1) is zero-based and returns the second id of the Tuner string.
                Assert.Equal(new object[] { "0QAM1038ABCD3 1OTA1038ABCD1", 2, "/opt/hdhomerun_config", true, "1OTA1038ABCD1" },
                    new object[] { hdhrRead.Tuner, hdhrRead.Count, hdhrRead.Executable, hdhrRead.HRCCable, hdhrRead.GetTuner(1) });
                Assert.Equal(new object[] { "", 0 }, new object[] { dvbRead.Tuner, dvbRead.Count });
                // The general bag is stored under the "General" section and reads back as the
                // string "True".
                Assert.Equal("True", Utils.ReadBagHelperFromXMLFile(folder + "BTV-Externinator.xml", "General")["LogFile"]);

                // Removing one id leaves the other and lowers Count to 1.
                hdhrRead.Remove("0QAM1038ABCD3");
                Assert.Equal(new object[] { "1OTA1038ABCD1", 1 }, new object[] { hdhrRead.Tuner, hdhrRead.Count });
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary folder is left behind; true
                // deletes its contents too.
                Directory.Delete(folder, true);
            }
        }
    }
}
