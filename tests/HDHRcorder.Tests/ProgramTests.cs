/*
 * Runs the application's entry point in this process with chosen arguments and checks the messages
 * it writes through Trace. A Forms timer closes any modal dialog so that the run cannot block.
 * Settings are pointed at the loopback address and at a given tool path before each run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using HDHRcorder.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HDHRcorder.Tests {
    [Collection("Rcorder statics")]
    public class ProgramTests {
        /// <summary>
        /// Keeps only WriteLine messages; text sent through Write alone is dropped.
        /// </summary>
        class Messages : TraceListener {
            public List<string> Lines = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        /// <summary>
        /// The first value is the expected message and the rest are the arguments. The
        /// five-argument list is too short, while the six- and eight-argument lists pass the count
        /// check and fail on the named field; the eight-argument one has a time written as two
        /// words.
        /// </summary>
        [Theory]
        [InlineData("Not enough arguments", "1038ABCD", "tuner0", "94", "3", "2")]
        [InlineData("Invalid Tuner argument 2 (must be 0 or 1)", "tuner2", "94", "3", "2", "5002", "x.ts")]
        [InlineData("Invalid program number x", "0", "94", "x", "2", "5002", "x.ts")]
        [InlineData("Invalid port number y", "1038ABCD", "1", "94", "3", "10:30", "PM", "y", "x.ts")]
        public void BadArgumentsGiveTheirMessage(string message, params string[] args) {
            Assert.Contains(message, Run(typeof(Rcorder).Assembly.Location, args));
        }

        [Fact]
        public void AToolThatCannotBeLaunchedGivesItsMessage() {
            string dir = TestFolder.New();
            try {
                // The tool path names a file that was never created in the empty folder, so
                // starting it fails.
                Assert.Contains("Unable to get port, exiting", Run(Path.Combine(dir, "hdhomerun_config"),
                    "1038ABCD", "tuner0", "94", "3", "2", PacketReaderTests.FreePort().ToString(), Path.Combine(dir, "Show.ts")));
            } finally {
                // flush stops any reader the entry point left running, so it does not carry over
                // into the next test in the collection.
                PacketReader.flush();
            }
            Directory.Delete(dir, true);
        }

        static List<string> Run(string tool, params string[] args) {
            Settings.Default.CliConfigPath = tool;
            Settings.Default.IpAddr = IPAddress.Loopback.ToString();
            Messages messages = new Messages();
            Trace.Listeners.Add(messages);
            Timer closer = new Timer { Interval = 200 };
            // The open forms are copied first because closing a form changes Application.OpenForms
            // during the loop. The Forms timer still ticks while a modal dialog runs its message
            // loop.
            closer.Tick += (s, e) => { foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>())) if (f.Modal) f.Close(); };
            closer.Start();
            try {
                // The array is wrapped so that the whole string[] is passed as Main's single
                // parameter.
                typeof(Rcorder).Assembly.EntryPoint.Invoke(null, new object[] { args });
            } finally {
                closer.Stop();
                Trace.Listeners.Remove(messages);
            }
            return messages.Lines;
        }
    }
}
