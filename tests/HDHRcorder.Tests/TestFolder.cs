/*
 * Makes a new, uniquely named folder under the temp path; each caller deletes it.
 */
using System;
using System.IO;

namespace HDHRcorder.Tests {
    static class TestFolder {
        public static string New() {
            string dir = Path.Combine(Path.GetTempPath(), "hdhrcorder-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
