/*
 * Receives UDP datagrams on one port and appends MPEG transport stream payloads to a file on a
 * background thread. setupPort must run before start, which hands the bound socket to readPackets.
 * flush is called by the owner, or by readPackets on an EXIT packet; it stops writing and closes
 * the file and socket under the writer's lock.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Diagnostics;

namespace HDHRcorder {
    static class PacketReader {
        public static long discardedPackets = 0;

        private static Socket udp = null;
        private static FileStream fs = null;
        private static bool stopped = false;
        private static object writing = new object();

        // Bind the port, asking an earlier HDHRcorder that holds it to exit
        public static void setupPort(int port) {
            // Only the first failed bind is traced; later retries, two seconds apart, stay quiet
            // until the bind succeeds.
            bool logged = true;
            while (udp == null) {
                Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                try {
                    // Mono sets SO_REUSEADDR on new sockets, which would share the port silently
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    socket.Bind(new IPEndPoint(IPAddress.Any, port));
                    udp = socket;
                } catch (SocketException) {
                    socket.Close();
                    Trace.WriteLineIf(logged, "Found port in use, sending EXIT message");
                    logged = false;
                    UdpClient socket2 = new UdpClient();
                    socket2.Send(new byte[] { 0x45, 0x58, 0x49, 0x54 }, 4, new IPEndPoint(IPAddress.Loopback, port));
                    socket2.Close();
                    Thread.Sleep(2000);
                }
            }
        }

        public static void start(FileStream file) {
            fs = file;
            stopped = false;
            // The reader keeps its own reference, so flush setting udp to null does not affect the
            // running loop.
            Socket socket = udp;
            Thread reader = new Thread(() => readPackets(socket));
            reader.IsBackground = true;
            reader.Start();
        }

        private static void readPackets(Socket socket) {
            EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            // A 65536-byte buffer holds any UDP datagram.
            byte[] data = new byte[65536];
            try {
                while (!stopped) {
                    int n = socket.ReceiveFrom(data, ref ep);
                    if (n == 4 && data[0] == 0x45 && data[1] == 0x58 && data[2] == 0x49 && data[3] == 0x54) {  // EXIT
                        if (!Rcorder.nocancel) {
                            Trace.WriteLine("Received EXIT packet on UDP port, shutting down");
                            flush();
                            Rcorder.stopflag = true;
                        }
                    } else if (n > 0 && n % 188 == 0 && data[0] == 0x47) {    // Transport stream packets
                        lock (writing) {
                            // Rechecking stopped inside the lock keeps a write from reaching a
                            // file that flush has already closed.
                            if (stopped) break;
                            fs.Write(data, 0, n);
                            Rcorder.filesize += n;
                        }
                    } else {
                        discardedPackets++;
                    }
                }
            } catch (Exception e) {
                // Closing the socket in flush ends a blocked ReceiveFrom with an exception;
                // stopped is already true by then, so that expected case is not logged.
                Trace.WriteLineIf(!stopped, "Network read failed: " + e.Message);
            }
        }

        // End the writing and close the file
        public static void flush() {
            lock (writing) {
                stopped = true;
                if (fs != null) fs.Close();
                if (udp != null) udp.Close();
                udp = null;
            }
        }
    }
}
