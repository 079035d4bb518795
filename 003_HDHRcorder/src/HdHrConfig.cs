/*
 * Runs the external program at the shared static fullpath, either synchronously with its standard
 * output captured or in the background. Invoke, startAsynch and kill all use one Process object,
 * so kill acts on whatever process was last started.
 */
using System;
using System.Diagnostics;

namespace HDHRcorder {
    class HdHrConfig {
        /// <summary>
        /// This is static, so one value serves every instance. Program sets it from the
        /// configuration panel before creating the recorder window.
        /// </summary>
        public static String fullpath = "";
        private int exitCode;
        public int ExitCode { get { return exitCode; } }
        private String response;
        public String Response { get { return response; } }
        private Process process = new Process();
        private bool killed = false;
       
        public HdHrConfig() {
        }

        public void Invoke(String arguments) {
            ProcessStartInfo psi = new ProcessStartInfo(fullpath);
            psi.Arguments = arguments;
            psi.RedirectStandardOutput = true;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            process.StartInfo = psi;
            try {
                process.Start();
            }
            catch (Exception) {
                Trace.WriteLine("Unable to launch " + fullpath);
                // -1 marks a launch failure, and Response keeps its previous value.
                exitCode = -1;
                return;
            }
            // All output is read before WaitForExit so the child cannot block on a full output
            // pipe.
            response = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            exitCode = process.ExitCode;
            process.Close();
        }

        public void startAsynch(String arguments) {
            ProcessStartInfo psi = new ProcessStartInfo(fullpath);
            psi.Arguments = arguments;
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            process.StartInfo = psi;
            try {
                process.Start();
            }
            catch (Exception) {
                Trace.WriteLine("Unable to launch " + fullpath);
            }
        }

        public void kill() {
            if (killed)
                return;
            try {
                // The flag is set before Kill, so repeated calls return early even if Kill throws.
                killed = true;
                Trace.WriteLine("Killing hdhomerun_config");
                process.Kill();
            }
            catch (Exception) {
                ;  // It's already gone and silently ignore it.
            }
        }   

  }
}
