/*
 * Builds the channel list from BTV-Externinator_HDHR-Ch.xml when constructed. Each child of the
 * root element becomes one ChannelInfo. Each of that child's own children supplies a Name/Value
 * pair that fills the RF, Program, StationName or Channel field, and other names are ignored. An
 * exception while loading or parsing stops the loop silently and keeps the channels already added.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace HDHRcorder {
    class ChannelTable {
        public List<ChannelInfo> channels = new List<ChannelInfo>();
        public class ChannelInfo {
            public int rf = 0;          // For OTA Channels
            public int program = 0;     // Program within OTA Channel
            public String station = null;
            public int cableChannel = 0;
        }
        public ChannelTable() {
            try {
                XmlDocument xml = new XmlDocument();
                xml.Load("BTV-Externinator_HDHR-Ch.xml");
                foreach (XmlNode xmlChan in xml.DocumentElement.ChildNodes) {
                    ChannelInfo channelInfo = new ChannelInfo();
                    foreach (XmlNode innerNode in xmlChan.ChildNodes) {
                        String name = null;
                        String value = null;
                        foreach (XmlNode valueNode in innerNode.ChildNodes) {
                            if (valueNode.LocalName == "Name")
                                name = valueNode.InnerText;
                            if (valueNode.LocalName == "Value")
                                value = valueNode.InnerText;
                        }
                        // Entries that lack either a Name or a Value child are skipped.
                        if (name != null && value != null)
                            switch (name) {
                                case "RF":
                                    // TryParse sets the field to 0 when the value is not an
                                    // integer, so a bad number reads the same as an absent one.
                                    Int32.TryParse(value, out channelInfo.rf);
                                    break;
                                case "Program":
                                    Int32.TryParse(value, out channelInfo.program);
                                    break;
                                case "StationName":
                                    channelInfo.station = value;
                                    break;
                                case "Channel":
                                    Int32.TryParse(value, out channelInfo.cableChannel);
                                    break;
                                default:
                                    break;
                            }
                    }
                    // A channel is added even when no recognised pair was found. In that case all
                    // its fields keep their defaults of 0 and null.
                    channels.Add(channelInfo);
                }
            }
            catch (Exception)
            {
            }
 
        }
    }
}
