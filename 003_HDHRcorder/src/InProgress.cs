/*
 * Reads the title, episode and description held in a recording's .inprogress.xml sidecar. Find can
 * be retried until the file loads, and the properties hold empty strings until a load succeeds.
 */
using System;
using System.Xml;

namespace HDHRcorder {
    // The <recording>.inprogress.xml that BTV-Externinator writes beside the recording
    class InProgress {
        private String path;
        private String title = "";
        private String displayTitle = "";
        private String episode = "";
        private String description = "";

        /// <summary>
        /// Falls back to the display title when Title is empty or is "Movies".
        /// </summary>
        public String Title { get { return (title == "" || title == "Movies") ? displayTitle : title; } }
        public String Episode { get { return episode; } }
        public String Description { get { return description; } }

        public InProgress(String recordingPath) {
            // Example: "show.ts" gives "show.ts.inprogress.xml".
            path = recordingPath + ".inprogress.xml";
        }

        public bool Find() {
            try {
                XmlDocument xml = new XmlDocument();
                xml.Load(path);
                foreach (XmlNode property in xml.DocumentElement.ChildNodes) {
                    // Every child element must have Name and Value children. If one is missing,
                    // the code throws and Find returns false, and any fields set before that keep
                    // their values; names not matched below are skipped.
                    String value = property["Value"].InnerText;
                    switch (property["Name"].InnerText) {
                        case "Title":
                            title = value;
                            break;
                        case "DisplayTitle":
                            displayTitle = value;
                            break;
                        case "EpisodeTitle":
                            episode = value;
                            break;
                        case "Description":
                            description = value;
                            break;
                    }
                }
                return true;
            }
            catch (Exception) {
                return false;   // Not there yet, or still being written
            }
        }
    }
}
