/*
 * Tests PacketReader's UDP receive loop, which writes the datagrams it accepts to a file and
 * updates the shared Rcorder statics stopflag, filesize and nocancel. Record resets those statics,
 * binds the port, starts the writer and only then sends, and each test polls with WaitFor before
 * asserting. The collection keeps these tests from overlapping with the others that use the same
 * statics.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace HDHRcorder.Tests {
    [Collection("Rcorder statics")]
    public class PacketReaderTests {
        /// <summary>
        /// The datagram that asks a running reader to stop.
        /// </summary>
        static readonly byte[] Exit = { 0x45, 0x58, 0x49, 0x54 };
        /// <summary>
        /// Builds one 1316-byte datagram made of seven 188-byte packets; each packet starts with
        /// 0x47 and the rest of it holds the fill byte.
        /// </summary>
        static byte[] Ts(byte fill) => Enumerable.Range(0, 7 * 188).Select(i => i % 188 == 0 ? (byte)0x47 : fill).ToArray();

        /// <summary>
        /// Port 0 makes the system choose a free port; the socket is closed before returning, so
        /// the caller can bind that port afresh.
        /// </summary>
        internal static int FreePort() {
            UdpClient u = new UdpClient(0);
            int port = ((IPEndPoint)u.Client.LocalEndPoint).Port;
            u.Close();
            return port;
        }

        static void Send(int port, byte[] data) {
            using (UdpClient u = new UdpClient()) u.Send(data, data.Length, new IPEndPoint(IPAddress.Loopback, port));
        }

        static void WaitFor(Func<bool> done) {
            // Polls at most 100 times at 50 ms, which is about 5 seconds, and gives up without an
            // error, so the asserts that follow report any timeout.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so each test writes its own file.
        /// </summary>
        string path = Path.Combine(Path.GetTempPath(), "hdhrcorder-test-" + Guid.NewGuid() + ".ts");

        long Record(int port, params byte[][] datagrams) {
            Rcorder.stopflag = false;
            Rcorder.filesize = 0;
            PacketReader.setupPort(port);
            PacketReader.start(new FileStream(path, FileMode.Create));
            // The count is taken before anything is sent, so a test can check how much it grew.
            long discarded = PacketReader.discardedPackets;
            foreach (byte[] d in datagrams) Send(port, d);
            return discarded;
        }

        [Fact]
        public void WritesTransportStreamAndStopsOnExit() {
            Rcorder.nocancel = false;
            // The 100-byte datagram is not whole 188-byte packets, so it is dropped and counted.
            // The file then holds only the two full datagrams, 2 × 1316 = 2632 bytes.
            long discarded = Record(FreePort(), Ts(1), new byte[100], Ts(2), Exit);
            WaitFor(() => Rcorder.stopflag);

            Assert.True(Rcorder.stopflag);
            Assert.Equal(Ts(1).Concat(Ts(2)), File.ReadAllBytes(path));
            Assert.Equal(2 * 7 * 188, Rcorder.filesize);
            Assert.Equal(discarded + 1, PacketReader.discardedPackets);
            File.Delete(path);
        }

        [Fact]
        public void RunToStopTimeIgnoresExitUntilFlush() {
            // With nocancel set, the Exit sent first must not stop the recording, and the Ts(3)
            // datagram that follows is still written.
            Rcorder.nocancel = true;
            Record(FreePort(), Exit, Ts(3));
            WaitFor(() => Rcorder.filesize > 0);
            PacketReader.flush();
            // nocancel is cleared only after flush, so no stop can be triggered while the reader
            // is still running.
            Rcorder.nocancel = false;

            Assert.False(Rcorder.stopflag);
            Assert.Equal(Ts(3), File.ReadAllBytes(path));
            File.Delete(path);
        }

        [Fact]
        public async Task TakesThePortOverFromAnEarlierInstance() {
            int port = FreePort();
            // The earlier socket holds the same port. The test expects its first datagram to be
            // the Exit bytes, received before the new reader stops, and it closes when that
            // datagram arrives.
            UdpClient earlier = new UdpClient(port);    // Mono binds it with SO_REUSEADDR
            Task<byte[]> exit = Task.Run(() => {
                IPEndPoint from = null;
                byte[] b = earlier.Receive(ref from);
                earlier.Close();
                return b;
            });

            Rcorder.nocancel = false;
            Record(port, Ts(4), Exit);
            WaitFor(() => Rcorder.stopflag);

            Assert.True(exit.IsCompleted);
            Assert.Equal(Exit, await exit);
            Assert.Equal(Ts(4), File.ReadAllBytes(path));
            File.Delete(path);
        }
    }
}
