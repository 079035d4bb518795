/*
 * Checks that the Configure panel reports Problems while the address is empty or the tool path
 * names no existing file, and none once both are set.
 */
using System;
using System.IO;
using System.Net;
using HDHRcorder.Properties;
using Xunit;

namespace HDHRcorder.Tests {
    public class ConfigureTests {
        [Fact]
        public void ProblemsUntilTheToolExistsAndAnAddressIsGiven() {
            using (Configure panel = new Configure()) {
                // Any existing file works as the tool path; the panel is built before these
                // settings change, so Problems must read the settings each time it is asked.
                Settings.Default.CliConfigPath = typeof(Rcorder).Assembly.Location;
                Settings.Default.IpAddr = "";
                Assert.True(panel.Problems);

                Settings.Default.IpAddr = IPAddress.Loopback.ToString();
                Assert.False(panel.Problems);

                Settings.Default.CliConfigPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Assert.True(panel.Problems);
            }
        }
    }
}
