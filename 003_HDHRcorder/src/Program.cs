/*
 * Entry point: it shows the configuration panel when started with no arguments, with "*", or when
 * the panel reports problems, and it exits after the panel in the first two cases. Otherwise it
 * copies the panel settings into an Rcorder window, parses the recording arguments into it, sets
 * up the tuner, starts the recording and runs the window's message loop. Any argument error is
 * logged, shown in a message box and ends the program.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace HDHRcorder {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Trace.WriteLine(DateTime.Now.ToString() + " Starting HDHRcorder " + String.Join(" ", args));

            Configure cpanel = new Configure();
            if ((args.Length == 0) || (args[0] == "*") || cpanel.Problems) {
                Trace.WriteLine("Displaying Configuration panel");
                cpanel.ShowDialog();
            }

            if ((args.Length == 0) || (args[0] == "*")) {
                Trace.WriteLine("Configuration done, exiting");
                return;
            }

            HdHrConfig.fullpath = cpanel.CliConfigPath;

            Rcorder window = new Rcorder();

            window.IpAddr = cpanel.IpAddr;

            if (cpanel.Hrc)
                window.setHrc();

            if (cpanel.useSilicondustSave)
                window.setSilicondustSave();

            if (cpanel.Minimize)
                window.WindowState = FormWindowState.Minimized;

// HDHRcorder [<HDHR-devicdID>] <Tuner> <stationID> <program#>
//     <stop-time> [AM|PM] <port#> <filename>
            int ix = 0;
            // An 8-character first argument is taken as the device ID; otherwise parsing starts at
            // the tuner.
            if (args[ix].Length == 8)
                window.HdhrDeviceId = args[ix++];

            // Six arguments must remain: tuner, station, program, stop time, port and file name.
            if (args.Length - ix < 6) {
                ErrorMessage("Not enough arguments");
                return;
            }

            // The match ignores case and allows an optional "tuner" prefix, so "Tuner1" and "1"
            // both select tuner 1.
            string xarg = args[ix++].ToLower();
            if (xarg.StartsWith("tuner"))
                xarg = xarg.Substring(5);
            if (xarg == "1")
                window.HdhrTuner = 1;
            else if (xarg != "0") {
                ErrorMessage("Invalid Tuner argument " + xarg + " (must be 0 or 1)");
                return;
            }

            window.HdhrStationId = args[ix++];

            xarg = args[ix++];
            try {
                window.HdhrProgramId = Int32.Parse(xarg);
            }
            catch (Exception) {
                ErrorMessage("Invalid program number " + xarg);
                return;
            }

            xarg = args[ix++];
            // This index is in range because at least two arguments follow the stop time. An AM or
            // PM here is joined to the time, so "10:30" "PM" becomes "10:30 PM".
            string st = args[ix].ToUpper();
            if (st == "AM" || st == "PM") {
                ix++;
                xarg = xarg + " " + st;
            }
            window.StopTime = xarg;

            try {
                xarg = args[ix++];
                window.Port = UInt16.Parse(xarg);
            }
            catch (Exception) {
                ErrorMessage("Invalid port number " + xarg);
                return;
            }
            // Consuming AM/PM can leave no file name, so the count is checked again.
            if (ix == args.Length) {
                ErrorMessage("Not enough arguments");
                return;
            }
            // The remaining arguments are rejoined with spaces, so a path split at its spaces is
            // restored.
            xarg = args[ix++];
            for (; ix < args.Length; ix++) {
                xarg = xarg + " " + args[ix];
            }
            window.SaveFilePath = xarg;
            
            if (!window.SetupHdhrTuner()) {
                ErrorMessage("Unable to get port, exiting");
                return;
            }
            window.KickOff();

            Application.Run(window);
        }

        public static void ErrorMessage(String errormsg) {
            Trace.WriteLine(errormsg);
            MessageBox.Show(errormsg);
        }

    }

}
