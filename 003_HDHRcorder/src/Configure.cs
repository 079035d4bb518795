/*
 * Edits the application settings in a dialog: the constructor copies saved values into the
 * controls, offers this host's IPv4 addresses and lists the BtveConfig tuners. Save_Click writes
 * the controls back and saves them. The read-only properties read the saved settings, not the
 * controls, so they change only after Save.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using HDHRcorder.Properties;

namespace HDHRcorder {
    public partial class Configure : Form {
        public Configure() {
            InitializeComponent();
            CliConfig.Text = Settings.Default.CliConfigPath;
            // If the host name lookup fails, the list stays empty and the address can still be
            // typed.
            try {
                foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    if (a.AddressFamily == AddressFamily.InterNetwork)
                        IpAddress.Items.Add(a.ToString());
            } catch (Exception) { }
            IpAddress.Text = Settings.Default.IpAddr;
            HrcBox.Checked = Settings.Default.Hrc;
            SilicondustSave.Checked = Settings.Default.useSilicondustSave;
            StartMinimized.Checked = Settings.Default.Minimize;
            HideFile.Checked = Settings.Default.hidefile;

            foreach (BtveConfig.HdhrTuner t in new BtveConfig().tuners)
                Tuners.Items.Add(new ListViewItem(new String[] { t.deviceId, "Tuner" + t.tuner, t.port.ToString() }));
        }

        public bool Problems {
            // True when the saved CLI path names no existing file or when no IP address is saved.
            get { return !File.Exists(CliConfigPath) || IpAddr == ""; }
        }
        public string CliConfigPath { get { return Settings.Default.CliConfigPath; } }
        public string IpAddr { get { return Settings.Default.IpAddr; } }
        public bool Hrc { get { return Settings.Default.Hrc; } }
        public bool useSilicondustSave { get { return Settings.Default.useSilicondustSave; } }
        public bool Minimize { get { return Settings.Default.Minimize; } }

        /// <summary>
        /// The Save button carries DialogResult.OK, so the dialog closes after this handler runs;
        /// Cancel skips it and leaves the settings as they were.
        /// </summary>
        private void Save_Click(object sender, EventArgs e) {
            Settings.Default.CliConfigPath = CliConfig.Text.Trim();
            Settings.Default.IpAddr = IpAddress.Text.Trim();
            Settings.Default.Hrc = HrcBox.Checked;
            Settings.Default.useSilicondustSave = SilicondustSave.Checked;
            Settings.Default.Minimize = StartMinimized.Checked;
            Settings.Default.hidefile = HideFile.Checked;
            Settings.Default.Save();
        }
    }
}
