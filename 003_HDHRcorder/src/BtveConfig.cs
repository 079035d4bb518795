/*
 * Reads the tuner list from BTV-Externinator.xml when constructed: it takes the first HDHR
 * element, keeps only children whose Name child is "Tuner", and splits their Value on spaces into
 * tokens that each become an HdhrTuner. Any exception during loading or parsing ends the scan
 * silently, leaving the tuners already added.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace HDHRcorder {
    class BtveConfig {
        public List<HdhrTuner> tuners = new List<HdhrTuner>();
        public class HdhrTuner {
            public String deviceId = null;
            public int tuner = 0;
            public int port = 0;
        }
        public BtveConfig() {
            try {
                XmlDocument xml = new XmlDocument();
                xml.Load("BTV-Externinator.xml");
                XmlNode hdhrNode = xml.GetElementsByTagName("HDHR").Item(0);
                String name, value;
                foreach (XmlNode xmlTuner in hdhrNode.ChildNodes) {
                    name = value = null;
                    foreach (XmlNode valueNode in xmlTuner.ChildNodes) {
                        if (valueNode.LocalName == "Name")
                            name = valueNode.InnerText;
                        if (valueNode.LocalName == "Value")
                            value = valueNode.InnerText;
                    }
                    if (name == null || value == null || name != "Tuner")
                        continue;

                    String[] comp = value.Split(' ');
                    foreach (String c in comp) {
                        // Only 13-character tokens are parsed, so the fixed offsets below stay in
                        // range.
                        if (c.Length != 13)
                            continue;
                        HdhrTuner hdhrTuner = new HdhrTuner();
                        // A leading "0" selects tuner 0, and any other first character selects
                        // tuner 1.
                        hdhrTuner.tuner = c.Substring(0, 1) == "0" ? 0 : 1;
                        hdhrTuner.deviceId = c.Substring(4, 8);
                        // Adds the last character's offset from '0' to 5000, so a token ending in
                        // '3' gives port 5003.
                        hdhrTuner.port = 5000 + c[12] - '0';
                        tuners.Add(hdhrTuner);
                    }
                }
            }
            catch (Exception) {
            } 
       }
    }
}
