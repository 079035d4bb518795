/*
 * Runs each proxy class against a BTVServer.Server hosted in the test process on a free loopback
 * port. StandInServer writes its data document into a random temporary folder and starts the
 * server; on Dispose it stops the server and deletes the folder. IClassFixture makes xUnit create
 * one instance for all ProxyTests and pass it to each constructor. So every test talks to the same
 * server, and the ones that change its state (recent list, Pad, guide update, errors, session
 * channel, media) share it; the expected values come from the Data document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using BeyondTVLibrary;
using Xunit;

namespace BeyondTVLibrary.Tests
{
    // The Beyond TV server stand-in (stubs/BTVServer) hosted in the test process on a free port, with a data file of its own.
    public sealed class StandInServer : IDisposable
    {
        /// <summary>
        /// Version, Password, Pad and the recordings, guide, session and error entries here are the
        /// values the tests below assert.
        /// </summary>
        private const string Data = @"<BTVServer Version='4.9.1' Password='pw' UpdateSeconds='600'>
  <Settings Pad='1' />
  <Upcoming>
    <Recording DisplayTitle='News' TMSChannel='004' Start='+30m' Duration='6000000000' Description='Tonight' />
    <Recording DisplayTitle='Film' ActualStart='-5m' ActualDuration='36000000000' SourceIndex='1' />
  </Upcoming>
  <Recent><Recording DisplayTitle='Old' /></Recent>
  <Guide LastUpdate='-120m' DataStart='-120m' DataEnd='+1440m' />
  <Sessions><Session GUID='5d2c8e9a-1b3f-4c6d-8e7f-90a1b2c3d4e5' UniqueChannelID='10005' /></Sessions>
  <Errors><Error Time='-10m' Code='11' /><Error Time='-90m' Code='12' /></Errors>
</BTVServer>";
        /// <summary>
        /// GetRandomFileName gives this instance a folder name of its own.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly BTVServer.Server server;
        public readonly int Port;

        public StandInServer()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "data.xml"), Data);
            // Binding port 0 lets the operating system pick a free port; the listener is stopped
            // so the server can bind that same port right after.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new BTVServer.Server(Path.Combine(folder, "data.xml"));
            server.Start("127.0.0.1", Port);
        }

        public void Dispose()
        {
            server.Stop();
            // true also deletes data.xml and anything else written into the folder.
            Directory.Delete(folder, true);
        }
    }

    public class ProxyTests : IClassFixture<StandInServer>
    {
        private const string Host = "127.0.0.1";
        private readonly int port;

        public ProxyTests(StandInServer standIn)
        {
            // The port comes from the shared fixture, so every test reaches the same server.
            port = standIn.Port;
        }

        [Fact]
        public void LogonTakesTheServersPasswordAndThrowsOnAnother()
        {
            BTVLicenseManager licenseManager = new BTVLicenseManager(Host, port);

            Assert.Equal("4.9.1", licenseManager.GetVersionNumber());
            // "pw" matches the Password attribute of Data; any other password gives a
            // SoapException.
            licenseManager.Logon("", "pw");
            Assert.Throws<SoapException>(() => licenseManager.Logon("", "wrong"));
        }

        [Fact]
        public void UpcomingRecordingsReadThroughTheFlaggedHelper()
        {
            PVSPropertyBag[] upcoming = new BTVScheduler(Host, port).GetUpcomingRecordings();

            Assert.Equal(2, upcoming.Length);
            // Flag 1 maps TMSChannel "004" to Channel "4", while Description and Duration pass
            // through.
            PropertyBagHelper news = new PropertyBagHelper(upcoming[0], 1);
            Assert.Equal("News", news["DisplayTitle"]);
            Assert.Equal("4", news["Channel"]);
            Assert.Equal("Tonight", news["Description"]);
            Assert.Equal("6000000000", news["Duration"]);
        }

        [Fact]
        public void AddedRecentRecordingsComeBackWithTheOthers()
        {
            BTVScheduler scheduler = new BTVScheduler(Host, port);

            scheduler.AddRecentRecordings(new[] { PropertyBagHelperTests.Bag("DisplayTitle", "New", "EPGID", "EP0001230045") });

            PVSPropertyBag[] recent = scheduler.GetRecentRecordings();
            // The added bag follows the existing "Old" recording, and its EPGID survives the round
            // trip.
            Assert.Equal(new[] { "Old", "New" }, Array.ConvertAll(recent, bag => new PropertyBagHelper(bag)["DisplayTitle"]));
            Assert.Equal("EP0001230045", new PropertyBagHelper(recent[1])["EPGID"]);
        }

        [Fact]
        public void ActiveRecordingsCarryTheirTunerIndex()
        {
            PVSPropertyBag[] active = new BTVDispatcher(Host, port).GetActiveRecordings();

            // Only Film, the recording with ActualStart and SourceIndex, is expected;
            // Assert.Single fails on any other count.
            PropertyBagHelper film = new PropertyBagHelper(Assert.Single(active));
            Assert.Equal("Film", film["DisplayTitle"]);
            Assert.Equal("1", film["SourceIndex"]);
        }

        [Fact]
        public void SetPropertyAsIntIsReadBackByGetPropertyAsInt()
        {
            BTVSettings settings = new BTVSettings(Host, port);

            // Pad starts at the Settings value 1; after the set, both the int and the string
            // getters return 3.
            Assert.Equal(1u, settings.GetPropertyAsInt("Pad"));
            settings.SetPropertyAsInt("Pad", 3);

            Assert.Equal(3u, settings.GetPropertyAsInt("Pad"));
            Assert.Equal("3", settings.GetProperty("Pad"));
        }

        [Fact]
        public void GuideProgressGivesStageAndMessageAsOutParameters()
        {
            BTVGuideUpdater updater = new BTVGuideUpdater(Host, port);
            string stage, message;

            Assert.Equal(100u, updater.GetProgress(out stage, out message));
            // Split with count 3 keeps everything after the second '_' in element [2], so only
            // that last part is compared.
            Assert.Equal("SUCCESS", stage.Split(new[] { '_' }, 3)[2]);
            updater.SetProperty("UpdateType", "Clean");
            updater.StartUpdate();

            // Starting an update drops progress below 100 and sets the stage to RUNNING, with the
            // UpdateType in the message.
            Assert.True(updater.GetProgress(out stage, out message) < 100);
            Assert.Equal("RUNNING", stage.Split(new[] { '_' }, 3)[2]);
            Assert.Contains("Clean", message);
        }

        [Fact]
        public void DataExtentsGiveTheMaximumAsOutParameter()
        {
            BTVGuideData guideData = new BTVGuideData(Host, port);
            ulong maximum;

            ulong minimum = guideData.GetDataExtents(out maximum);

            // LastUpdate and DataStart are both '-120m', so the minimum equals the last update
            // time.
            Assert.Equal(guideData.GetLastUpdateTime(), minimum);
            // DataEnd '+1440m' minus DataStart '-120m' is 1560 minutes, compared here in ticks.
            Assert.Equal(1560 * TimeSpan.TicksPerMinute, (long)(maximum - minimum));
        }

        [Fact]
        public void ErrorsAreReadAndDismissedUntilCodeZero()
        {
            BTVLog log = new BTVLog(Host, port);
            List<uint> codes = new List<uint>();
            ulong firstOccurrence;
            uint errorCode;

            // Each call passes 0 and returns the first remaining error; DismissError removes it,
            // so the loop ends when code 0 comes back.
            for (log.GetNextError(0, out firstOccurrence, out errorCode); errorCode != 0; log.GetNextError(0, out firstOccurrence, out errorCode))
            {
                codes.Add(errorCode);
                log.DismissError(firstOccurrence, errorCode);
            }

            // Code 12 (at -90m) is older than code 11 (at -10m) and comes first, so errors arrive
            // oldest first.
            Assert.Equal(new uint[] { 12, 11 }, codes);
            // The final call reports no error with a zero time.
            Assert.Equal(0ul, firstOccurrence);
        }

        [Fact]
        public void SetChannelChangesTheChannelOfTheSession()
        {
            BTVLiveTVManager liveTV = new BTVLiveTVManager(Host, port);
            // GetSessions returns the one session in Data, and its GUID property becomes the Guid
            // that the channel calls take.
            Guid session = new Guid(new PropertyBagHelper(Assert.Single(liveTV.GetSessions()))["GUID"]);

            Assert.Equal("10005", liveTV.GetChannel(session));
            liveTV.SetChannel(session, "10011");

            Assert.Equal("10011", liveTV.GetChannel(session));
        }

        [Fact]
        public void EditedMediaPropertiesComeBackByFullName()
        {
            BTVLibrary library = new BTVLibrary(Host, port);

            // The empty Actors value is still stored, as the Contains check below shows.
            library.EditMedia("/tmp/show.mpg", PropertyBagHelperTests.Bag("Title", "Show", "Actors", ""));

            PropertyBagHelper media = new PropertyBagHelper(library.GetMediaByFullName("/tmp/show.mpg"));
            Assert.Equal("Show", media["Title"]);
            Assert.True(media.Contains("Actors"));
        }
    }
}
