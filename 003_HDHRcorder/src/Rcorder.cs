/*
 * Runs one recording session from a small form. Callers fill in device, tuner, station, program,
 * output path, stop time, address and port through the setters, then call SetupHdhrTuner and
 * KickOff. SetupHdhrTuner sends hdhomerun_config commands through HdHrConfig and starts capture in
 * one of two ways: PacketReader writing to a FileStream, or a background "save" command paired
 * with a UDP listener. A two-second timer drives UpdateProgress. The static stopflag is shared by
 * the timer, the Exit menu item and the UDP worker, and whichever of them sets it ends the
 * session.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Diagnostics;

namespace HDHRcorder {
    public partial class Rcorder : Form {
        /// <summary>
        /// Sentinel program id. When HdhrProgramId equals it, the Multichannel item is checked and
        /// SetupHdhrTuner sets the full PID filter 0x0000-0x1FFF instead of selecting a program.
        /// </summary>
        public static int NOFILTER = 9999;

        private string hdhrDeviceId = "FFFFFFFF";
        /// <summary>
        /// Asserts an eight-character ID. The label also shows the current tuner number, so setting
        /// the ID and the tuner in either order gives the same final text.
        /// </summary>
        public string HdhrDeviceId {
            set {
                Trace.Assert(value.Length == 8, "Invalid device ID " + value);
                hdhrDeviceId = value;
                HdhrDevice.Text = hdhrDeviceId + " Tuner" + hdhrTunerNumber;
            }
        }

        private int hdhrTunerNumber = 0;
        /// <summary>
        /// Only tuners 0 and 1 pass the assertion; any other value is still stored if assertions do
        /// not halt.
        /// </summary>
        public int HdhrTuner {
            set {
                Trace.Assert(value == 0 | value == 1, "Tuner must be 0 or 1");
                hdhrTunerNumber = value;
                HdhrDevice.Text = hdhrDeviceId + " Tuner" + hdhrTunerNumber;
            }
        }
        private int hdhrProgramId = 0;
        /// <summary>
        /// Fills the station label from the entry matching both rf and the program. rf comes from
        /// HdhrStationId, so set the station first or the match runs against rf 0. If several
        /// entries match, the last one wins.
        /// </summary>
        public int HdhrProgramId {
            set {
                hdhrProgramId = value;
                Channel.Text = hdhrStationId + ", " + hdhrProgramId;
                if (hdhrProgramId == NOFILTER) multichannel.Checked = true;

                foreach (ChannelTable.ChannelInfo ci in chan.channels) {
                    if (rf == ci.rf && hdhrProgramId == ci.program ) {
                        CableStation.Text = ci.cableChannel.ToString() + " " + ci.station;
                    }
                }
            }
        }

        private string hdhrStationId = ""; 
        private int rf=0;
        /// <summary>
        /// "qam256:94" is stored unchanged and gives rf 94; a bare "94" is stored as "qam256:94",
        /// also with rf 94. If parsing fails, rf keeps its old value. A station ending in ":0"
        /// makes setup and teardown passive.
        /// </summary>
        public string HdhrStationId {
            set {
                if (value.Contains(":")) {
                    hdhrStationId = value;
                    try {
                        rf = int.Parse(value.Substring(value.IndexOf(':')+1 ));
                    } catch (Exception) { }
                } else {
                    hdhrStationId = "qam256:" + value;
                    try {
                        rf = int.Parse(value);
                    } catch (Exception) { }
                }
                Channel.Text = hdhrStationId + ", " + hdhrProgramId;
            }
        }
        /// <summary>
        /// Read from settings once per process and cleared after the first hide, so the hidden
        /// attribute is applied only once.
        /// </summary>
        public static bool hidefile = Properties.Settings.Default.hidefile;

        private string filepath = ""; 
        /// <summary>
        /// Sets the window title to the file name up to its first dash. For example,
        /// "C:\rec\News-Late-1.tp" becomes "HDHRcorder -News".
        /// </summary>
        public  string  SaveFilePath {
            set {
                try {
                    filepath = value;
                    string t = value;
                    int x = t.LastIndexOf('\\');
                    if (x > 0) t = t.Substring(x + 1);
                    x = t.IndexOf('-');
                    if( x > 0) t = t.Substring(0, x);
                    this.Text = "HDHRcorder -" + t;
                    // An existing file is moved to the first free name from "-1" to "-24" before
                    // the extension, so "a.tp" becomes "a-1.tp". If all 24 names are taken,
                    // nothing is moved and FileMode.Create truncates the old file.
                    if (File.Exists(filepath)) {
                        int i = filepath.LastIndexOf('.');
                        for (int v = 1; v < 25; v++) {
                            string s = filepath.Substring(0, i) + "-" + v + filepath.Substring(i);
                            if (!File.Exists(s)) {
                                Trace.WriteLine("Renaming previous file to " + s);
                                File.Move(filepath, s);
                                break;
                            }
                        }
                    }
                    // In save mode no stream is opened here, because the save command writes the
                    // file itself. setSilicondustSave must therefore be called before this setter.
                    if (!useSilicondustSave) {
                        try {
                            fs = new FileStream(filepath, FileMode.Create);
                            if (hidefile) {
                                File.SetAttributes(filepath, FileAttributes.Hidden);
                                hidefile = false;
                            }
                        } catch (Exception e) {
                            Trace.WriteLine(e.Message);
                            MessageBox.Show("Unable to create or access output file");
                            // The rethrow reaches the outer catch, which reports the path and
                            // rethrows to the caller.
                            throw;
                        }
                    }
                    OutputFile.Text = filepath;
                    // UpdateProgress dereferences inprogress, so this setter must run before the
                    // timer starts.
                    inprogress = new InProgress(filepath);
                } catch (Exception) {
                    Program.ErrorMessage("Invalid output file path " + filepath);
                    throw;
                }
            }
        }
        private DateTime starttime = DateTime.Now;
        private long starttimebin;
        private DateTime stoptime;
        private long stoptimebin;
        private long howlongbin;
        /// <summary>
        /// Values under four characters mean minutes from now: "90" gives now plus 90 minutes.
        /// Longer values are parsed as a time. If that time falls before the form's start, a day is
        /// added, so "01:00" entered at 23:00 means 01:00 tomorrow.
        /// </summary>
        public  string StopTime {
            set {
                try {
                    if (value.Length < 4) {
                        // Minutes from now
                        int i = int.Parse(value );
                        stoptime = DateTime.Now.AddMinutes(i);
                    } else {
                        stoptime = DateTime.Parse(value);
                        if (stoptime.CompareTo(starttime) < 0) {
                            // We must have wrapped around midnight..
                            stoptime = stoptime.AddDays(1);
                        }
                    }
                    Stop.Text = stoptime.ToLongTimeString(); 
                    stoptimebin = stoptime.ToBinary();
                    howlongbin = stoptimebin - starttimebin;
                } catch (Exception) {
                    Program.ErrorMessage("Invalid Stop Time " + value);
                    throw;
                }
            }
        }
        private int port = 5002;
        public int Port {
            set {
                port = value;
                // The UDP-mode label includes ip, so call IpAddr before Port.
                if (useSilicondustSave) ShowPort.Text = port + " (hdhr_config save)";
                else ShowPort.Text = ip + ":" + port;
            }
        }

        private string ip;
        public string IpAddr {
            set {
                ip = value;
            }
        }

        private bool hrc = false;       // Set channelmap to us-HRC
        public void setHrc() { hrc = true; }

        private bool foundinprogress = false;
        private bool launchMinimized = false;

        /// <summary>
        /// nocancel makes the UDP worker ignore EXIT packets and mirrors the Run to Stop Time menu
        /// item. stopflag is set by Exit, by reaching the stop time, or by an EXIT packet. filesize
        /// is assigned here only in save mode, from the file's length.
        /// </summary>
        public static bool nocancel = false;
        public static bool stopflag = false;
        public static long filesize = 0;

        private bool stopTransmissionAtEnd = true;   // set to false before exiting

        private bool useSilicondustSave = false;          // Use Silicondust save instead of udp port
        private HdHrConfig silicondustSaver = null;
        public void setSilicondustSave() { useSilicondustSave = true; }

        private FileStream fs = null;    // If not useSilicondustSave

        private InProgress inprogress = null;

        /// <summary>
        /// The start time is captured at construction; the StopTime setter compares against it and
        /// displays it.
        /// </summary>
        public Rcorder() {
            InitializeComponent();
            Start.Text = starttime.ToLongTimeString();
            starttimebin = starttime.ToBinary();
        }

        /// <summary>
        /// Each tick reads stoptime and inprogress, so StopTime and SaveFilePath must be set first.
        /// If StopTime was never set, stoptime stays DateTime.MinValue and the first tick stops the
        /// recording.
        /// </summary>
        public void KickOff() {
            timer1.Interval = 2000;
            timer1.Start();
        }
        UdpClient udp = null;

        ChannelTable chan = new ChannelTable();
        /// <summary>
        /// Runs in this order: the receive side is opened, then (unless passive) the channel map,
        /// the channel, and either the filter or the program are set. Next the reader or workers
        /// start, and the target is set last, so packets arrive only once something is reading.
        /// Returns false only if the channel command fails; other failures only trip debug
        /// assertions.
        /// </summary>
        public bool SetupHdhrTuner() {
            bool passive = hdhrStationId.EndsWith(":0");

            if (passive) Trace.WriteLine("Passive operation requested, the HDHR has been manually configured");
            HdHrConfig hd = new HdHrConfig();
            if (useSilicondustSave) prepareUdp();
            else PacketReader.setupPort(port);

            string s;
            int x;
            if (!passive) {
                if (hrc) {
                    s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/channelmap us-hrc";
                    Trace.WriteLine("hdhomrun_config " + s);
                    hd.Invoke(s);
                    x = hd.ExitCode;
                    Debug.Assert(x == 0, hd.Response);
                }

                s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/channel " + hdhrStationId;
                Trace.WriteLine("hdhomrun_config " + s);
                hd.Invoke(s);
                x = hd.ExitCode;
                Debug.Assert(x == 0, hd.Response);
                if (x != 0) {
                    MessageBox.Show("Silicondust hdhomerun_config utility is unable to communicate with HDHR device");
                    return false;
                }
                if (hdhrProgramId == NOFILTER) {
                    s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/filter 0x0000-0x1FFF";
                    Trace.WriteLine("hdhomrun_config " + s);
                    hd.Invoke(s);
                    x = hd.ExitCode;
                    Debug.Assert(x == 0, hd.Response);
                } else {
                    s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/program \"" + hdhrProgramId + " pmt_dc2_to_mpeg2\"";
                    Trace.WriteLine("hdhomrun_config " + s);
                    hd.Invoke(s);
                    x = hd.ExitCode;
                    Debug.Assert(x == 0, hd.Response);
                }
            }
            // In save mode the UDP worker only listens for EXIT, while the save worker records the
            // file.
            if (useSilicondustSave) {
                networkReadThread.RunWorkerAsync();
                SilicondustWorker.RunWorkerAsync();
            } else {
                PacketReader.start(fs);
            }
            if (!passive && !useSilicondustSave) {
                s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/target " + ip + ":" + port;
                Trace.WriteLine("hdhomrun_config " + s);
                hd.Invoke(s);
                x = hd.ExitCode;
                Debug.Assert(x == 0, hd.Response);
            }

            return true;
        }

        public void SetdownHdhrTuner() {
            if (!stopTransmissionAtEnd) return;
            bool passive = hdhrStationId.EndsWith(":0");
            if (passive) return;

            HdHrConfig hd = new HdHrConfig();

            string s;
            int x;
            s = hdhrDeviceId + " set /tuner" + hdhrTunerNumber + "/target 0.0.0.0:0";
            Trace.WriteLine("hdhomrun_config " + s);
            hd.Invoke(s);
            x = hd.ExitCode;
            Debug.Assert(x == 0, hd.Response);
            stopTransmissionAtEnd = false;
        }
        //////////////////////////// Menu 
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
            AboutBox ab = new AboutBox();
            ab.Show();
        }

        /// <summary>
        /// Does not close the form directly. The next timer tick sees stopflag and calls Close.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            stopflag = true;
            PacketReader.flush();       
        }
        ///////////////////////////// Timer
        private void timer1_Tick_1(object sender, EventArgs e) {
            try {
                UpdateProgress();
            } catch (Exception) { }
        }

        /// <summary>
        /// Checks stopflag before the stop time. So on one tick the stop time triggers a flush, and
        /// the following tick, about two seconds later, closes the form. The size shows whole
        /// megabytes by integer division: 5,000,000 bytes displays "4 MB". InProgress.Find is
        /// retried every tick until it succeeds.
        /// </summary>
        public void UpdateProgress() {
            DateTime dt = DateTime.Now;
            if (stopflag) {
                Close();     // Stopped from  menu
                return;
            }
            if (dt.CompareTo(stoptime) > 0) {
                Trace.WriteLine(dt.ToString() + " reached normal stopping time");
                stopflag = true;
                PacketReader.flush();
            }
            if (useSilicondustSave) {
                if (File.Exists(filepath)) {
                    filesize = new FileInfo(filepath).Length;
                    if (hidefile) {
                        File.SetAttributes(filepath, FileAttributes.Hidden);
                        hidefile = false;
                    }
                }
            }
            FileSize.Text = filesize / (1024 * 1024) + " MB";

            if (!foundinprogress) {
                if (inprogress.Find()) {
                    foundinprogress = true;
                    Title.Text = inprogress.Title;
                    Episode.Text = inprogress.Episode;
                    Description.Text = inprogress.Description;
                }
            }
        }
        ////////////////// Silicondust save
        private void prepareUdp() {
            // Loops until binding succeeds. While the port is busy, it sends the four-byte EXIT
            // message to the same port on loopback, so another instance running this listener
            // shuts down. It then waits two seconds and retries, logging only the first attempt.
            bool logged = true;
            while (udp == null) {
                try {
                    udp = new UdpClient(port);
                } catch (SocketException) {
                    Trace.WriteLineIf(logged, "Found port in use, sending EXIT message");
                    logged = false;
                    UdpClient socket2 = new UdpClient();
                    IPEndPoint exit = new IPEndPoint(IPAddress.Loopback, port);
                    byte[] b = new byte[] { 0x45, 0x58, 0x49, 0x54 };
                    socket2.Send(b, 4, exit);
                    socket2.Close();
                    Thread.Sleep(2000);
                }
            }
            udp.EnableBroadcast = true;
        }

        // ASync procedure  
        private void networkReadThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // Poll waits 1,000,000 microseconds, so stopflag is rechecked at least once a second.
            // Packets other than EXIT are discarded. After the loop the save process is killed, or
            // else the stream is closed, and then the socket is released.
            Debug.Assert(udp != null, "prepareUdp() must be called before NetworkReadThread is started");

            IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
            while (!stopflag) {
                if (!udp.Client.Poll(1000000, SelectMode.SelectRead)) continue;    // Nothing for a second, check the stop flag again
                Byte[] data = udp.Receive(ref ep);
                if (data.Length == 4 &&
                    data[0] == 0x45 &&
                    data[1] == 0x58 &&
                    data[2] == 0x49 &&
                    data[3] == 0x54) {         // EXIT
                    if (!nocancel) {
                        Trace.WriteLine("Received EXIT packet on UDP port, shutting down");
                        stopflag = true;
                        break;
                    }
                } else {
                }
            }
            if (useSilicondustSave && silicondustSaver != null) {
                silicondustSaver.kill();
            } else if (fs != null) {
                // Close the file
                fs.Close();
            }
            udp.Close();
        }

        /// <summary>
        /// Saves settings, kills any save process, stops the tuner's output, and clears the hidden
        /// attribute set earlier so the finished file is visible.
        /// </summary>
        private void Rcorder_FormClosing(object sender, FormClosingEventArgs e) {
            Properties.Settings.Default.Save();

            Trace.WriteLine("Form closing, wrote " + filesize / 1048576 +" MB, discarded " + PacketReader.discardedPackets + " packets.");
            if (useSilicondustSave && silicondustSaver != null) silicondustSaver.kill();
            SetdownHdhrTuner();
            if (File.Exists(filepath)) File.SetAttributes(filepath, FileAttributes.Normal);
        }

        private void runToStopTime_Click(object sender, EventArgs e) {
            // Toggles the check mark and copies the new state into nocancel in one assignment.
            nocancel = runToStopTime.Checked = !runToStopTime.Checked;
        }

        private void multichannel_Click(object sender, EventArgs e) {
        }

        private void stopTransmission_Click(object sender, EventArgs e) {
            // Unchecking this leaves the tuner transmitting after the form closes.
            stopTransmissionAtEnd = stopTransmission.Checked = !stopTransmission.Checked;
        }

        /// <summary>
        /// Allows up to ten attempts. Each dialog opens with the current stop time. An invalid
        /// entry makes the StopTime setter show its error and throw, and the swallowed exception
        /// reopens the dialog. After ten failures the stop time is unchanged.
        /// </summary>
        private void changeStopTimeToolStripMenuItem_Click(object sender, EventArgs e) {
            NewStopTime nst = new NewStopTime();
            for (int i = 0; i < 10; i++) {  // Loop until valid time selected
                nst.NewTime = stoptime.ToString();
                nst.ShowDialog();
                try {
                    StopTime = nst.NewTime;
                    nst.Close();
                    return;
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Points the viewer at the output path as a file URL, even while recording continues.
        /// </summary>
        private void viewFileToolStripMenuItem_Click(object sender, EventArgs e) {
            Viewer v = new Viewer();
            v.Wmp.URL = "file://" + filepath;
            v.Show();
        }

        /// <summary>
        /// Stores the HdHrConfig instance so the closing handler and the UDP worker can kill the
        /// running save command. The path is quoted so spaces survive as one argument.
        /// </summary>
        private void SilicondustWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            silicondustSaver = new HdHrConfig();
            string s = hdhrDeviceId + " save /tuner" + hdhrTunerNumber + " \"" + filepath + "\"";
            Trace.WriteLine("Background thread: hdhomrun_config " + s);
            silicondustSaver.Invoke(s);
        }
    }
}
