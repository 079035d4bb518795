/*
 * Checks PropertyBagHelper over PVSPropertyBag input. The plain constructor keeps names and values
 * as given, while the constructor with flag 1 renames server fields, strips channel zeros and
 * drops blank values. Other tests cover value counting, removal, reading channel XML, and the
 * filter that copies the properties an evaluator accepts.
 */
using BeyondTVLibrary;
using Xunit;

namespace BeyondTVLibrary.Tests
{
    public class PropertyBagHelperTests
    {
        /// <summary>
        /// Reads the arguments as name, value pairs, so an odd last name is dropped by the integer
        /// division; internal so ProxyTests can build bags too.
        /// </summary>
        internal static PVSPropertyBag Bag(params string[] nameValues)
        {
            PVSProperty[] properties = new PVSProperty[nameValues.Length / 2];
            for (int i = 0; i < properties.Length; i++)
                properties[i] = new PVSProperty { Name = nameValues[2 * i], Value = nameValues[2 * i + 1] };
            return new PVSPropertyBag { Properties = properties };
        }

        [Fact]
        public void FlaggedConstructorMergesNamesAndDropsEmptyValues()
        {
            // With flag 1 the target and search names map to DisplayTitle, Start, Duration,
            // Description and Channel, "007" becomes "7", and the blank Title is left out; the old
            // names are not kept.
            PropertyBagHelper helper = new PropertyBagHelper(Bag(
                "SearchDisplayTitle", "News at Nine",
                "TargetStart", "128000000000000000",
                "TargetDuration", "18000000000",
                "EpisodeDescription", "Tonight's news",
                "TMSChannel", "007",
                "Title", "  "), 1);

            Assert.Equal("News at Nine", helper["DisplayTitle"]);
            Assert.Equal("128000000000000000", helper["Start"]);
            Assert.Equal("18000000000", helper["Duration"]);
            Assert.Equal("Tonight's news", helper["Description"]);
            Assert.Equal("7", helper["Channel"]);
            Assert.False(helper.Contains("Title"));
            Assert.False(helper.Contains("SearchDisplayTitle"));
            Assert.False(helper.Contains("TMSChannel"));
        }

        [Fact]
        public void FlaggedConstructorKeepsBothValuesOfAMergedName()
        {
            // Three values go in and two come out: "0012" and "12" both end as "12" and are stored
            // once, while "013" becomes "13".
            PropertyBagHelper helper = new PropertyBagHelper(Bag(
                "DisplayedChannelID", "0012",
                "Channel", "12",
                "Channel", "013"), 1);

            Assert.Equal(new[] { "12", "13" }, helper.GetPropertyValues("Channel"));
        }

        [Fact]
        public void PlainConstructorKeepsNamesAndValuesAsGiven()
        {
            PropertyBagHelper helper = new PropertyBagHelper(Bag("TMSChannel", "007", "Title", ""));

            Assert.Equal("007", helper["TMSChannel"]);
            Assert.True(helper.Contains("Title"));
            // A missing name reads as string.Empty, not null.
            Assert.Equal(string.Empty, helper["Missing"]);
        }

        [Fact]
        public void CountIsTheNumberOfValuesSoAnArraySizedByItTakesTheCopy()
        {
            PropertyBagHelper helper = new PropertyBagHelper(Bag("Channel", "12", "Channel", "13", "Title", "A"));

            // Count is per value, so two Channel values plus one Title give 3, and ArrayList sizes
            // its copy from that Count.
            Assert.Equal(3, helper.Count);
            Assert.Equal(3, new System.Collections.ArrayList(helper).Count);
        }

        [Fact]
        public void RemovingTheOnlyValueRemovesTheName()
        {
            PropertyBagHelper helper = new PropertyBagHelper(Bag("Title", "A"));

            // Removing the last value removes the name, yet the indexer still answers with an
            // empty string and can set it again.
            helper.RemoveSingleValue("Title", "A");

            Assert.False(helper.Contains("Title"));
            Assert.Equal(string.Empty, helper["Title"]);
            helper["Title"] = "B";
            Assert.Equal("B", helper["Title"]);
        }

        [Fact]
        public void FromChannelsXMLReadsEachChannelsPairs()
        {
            string xml = "<Channels>"
                + "<Channel><Property><Name>UniqueChannelID</Name><Value>101</Value></Property>"
                + "<Property><Name>TMSChannel</Name><Value>004</Value></Property>"
                + "<Property><Name>StationName</Name><Value>WAAA</Value></Property></Channel>"
                + "<Channel><Property><Name>UniqueChannelID</Name><Value>102</Value></Property>"
                + "<Property><Name>TMSChannel</Name><Value>10</Value></Property></Channel>"
                + "</Channels>";

            // fromChannelsXML is static and builds one helper per Channel element, renaming
            // TMSChannel to Channel and dropping leading zeros, so "004" becomes "4"; other
            // properties such as StationName stay.
            PropertyBagHelper[] channels = PropertyBagHelper.fromChannelsXML(xml);

            Assert.Equal(2, channels.Length);
            Assert.Equal("101", channels[0]["UniqueChannelID"]);
            Assert.Equal("4", channels[0]["Channel"]);
            Assert.Equal("WAAA", channels[0]["StationName"]);
            Assert.Equal("102", channels[1]["UniqueChannelID"]);
            Assert.Equal("10", channels[1]["Channel"]);
        }

        [Fact]
        public void FilterPropertyBagKeepsWhatTheEvaluatorAcceptsAsCopies()
        {
            PVSPropertyBag source = Bag("Title", "A", "Description", "B", "Channel", "3");

            // The evaluator receives the source bag and each property, and only the properties it
            // returns true for are kept.
            PVSPropertyBag filtered = PropertyBagHelper.FilterPropertyBag(source,
                delegate(PVSPropertyBag bag, PVSProperty property) { return property.Name != "Description"; });

            Assert.Equal(2, filtered.Properties.Length);
            Assert.Equal("Title", filtered.Properties[0].Name);
            Assert.Equal("Channel", filtered.Properties[1].Name);
            // Changing a filtered property leaves the source unchanged, so the kept properties are
            // copies.
            filtered.Properties[0].Value = "changed";
            Assert.Equal("A", source.Properties[0].Value);
        }
    }
}
