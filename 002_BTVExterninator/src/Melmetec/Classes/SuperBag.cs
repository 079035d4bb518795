/*
 * Holds a growable list of PropertyBagHelper records and answers lookups over them: membership
 * under a chosen rule, the zero-based position of the first match, match counts, and derived
 * values such as duration, repeat frequency and a conflicting title. The length field and the
 * array are kept in step by the constructors and by Add and Remove. Add and Remove each copy into
 * a new array instead of resizing in place. Lookups pick the field to compare from a string key
 * passed in, and an unknown key matches nothing. EPGID and series comparisons lower-case both
 * sides, while channel and device names must match exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BeyondTVLibrary;

namespace Melmetec.Classes
{
    public class SuperBag
    {
        /// <summary>
        /// prLength is the logical count that the indexer, Length and all the resizing code use. It
        /// must equal prBags.Length for Add and Remove to copy correctly.
        /// </summary>
        int prLength = 0;
        /// <summary>
        /// The type string changes behaviour only in Frequency, where "Recent" makes any match
        /// report RECENT.
        /// </summary>
        string prType = "";
        PropertyBagHelper[] prBags = new PropertyBagHelper[0];

        public SuperBag()
        {
        }

        public SuperBag(string myType)
        { prType = myType; }

        /// <summary>
        /// Creates a fixed number of slots, which stay null until they are set through the indexer.
        /// </summary>
        public SuperBag(string myType, int myLength)
        {
            prLength = myLength;
            prType = myType;
            prBags = new PropertyBagHelper[myLength];
        }

        public SuperBag(string myType, PropertyBagHelper[] myBags)
        {
            prLength = myBags.Length;
            prType = myType;
            prBags = myBags;
        }

        /// <summary>
        /// Wraps each raw bag in a new PropertyBagHelper and keeps the input order.
        /// </summary>
        public SuperBag(string myType, PVSPropertyBag[] myBags)
        {
            int bagcount = 0;
            prLength = myBags.Length;
            prType = myType;
            PropertyBagHelper[] tmp = new PropertyBagHelper[prLength];

            foreach (PVSPropertyBag bag in myBags)
            {
                tmp[bagcount] = new PropertyBagHelper(bag, 0);

                bagcount++;
            }
            prBags = tmp;
        }

        /// <summary>
        /// Every ArrayList element must be a PropertyBagHelper, because the foreach casts each one.
        /// </summary>
        public SuperBag(string myType, ArrayList myArray)
        {
            prLength = myArray.Count;
            prType = myType;
            PropertyBagHelper[] tmp = new PropertyBagHelper[prLength];
            int bagcount = 0;

            foreach (PropertyBagHelper bag in myArray)
            {
                tmp[bagcount] = bag;
                bagcount++;
            }
            prBags = tmp;
        }

        public string Type
        {
            get { return prType; }
            set { prType = value; }
        }

        public int Length
        {
            get { return prLength; }
        }

        public PropertyBagHelper this[int Index]
        {
            get
            {
                // Reads outside the logical range return null instead of throwing, so callers must
                // check for null.
                if (Index > -1 && Index < prLength)
                    return prBags[Index];
                else
                    return null;
            }
            set
            {
                // Writes at or beyond the logical length are ignored.
                if (Index < prLength)
                    prBags[Index] = value;
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        { return prBags.GetEnumerator(); }

        /// <summary>
        /// Growing by one allocates a new array of prLength+1, copies the old entries in order and
        /// puts the new one last, so each call costs a full copy.
        /// </summary>
        public void Add(PropertyBagHelper newHelper)
        {
            int bagCount = 0;
            prLength++;

            PropertyBagHelper[] tmp = new PropertyBagHelper[prLength];
            foreach (PropertyBagHelper helper in prBags)
            {
                tmp[bagCount] = helper;
                bagCount++;
            }
            tmp[bagCount] = newHelper;
            prBags = tmp;
        }

        /// <summary>
        /// Appends all entries of the other bag after this bag's entries, reading them through the
        /// other bag's GetEnumerator.
        /// </summary>
        public void Add(SuperBag mySuperBag)
        {
            int bagCount = 0;
            prLength+= mySuperBag.Length;

            PropertyBagHelper[] tmp = new PropertyBagHelper[prLength];
            foreach (PropertyBagHelper helper in prBags)
            {
                tmp[bagCount] = helper;
                bagCount++;
            }
            foreach (PropertyBagHelper helper in mySuperBag)
            {
                tmp[bagCount] = helper;
                bagCount++;
            }
            prBags = tmp;
        }

        /// <summary>
        /// An index outside the range leaves the bag unchanged.
        /// </summary>
        public void Remove(int Index)
        {
            if (Index >= prLength || Index < 0)
                return;

            int bagCount = 0;
            prLength--;
            PropertyBagHelper[] tmp = new PropertyBagHelper[prLength];

            // When the loop reaches the removed position, it sets Index to -1 so that no later
            // entry matches it. It also skips bagCount++, so the following entries shift down one
            // slot. Example: removing index 1 from [A,B,C] gives [A,C].
            foreach (PropertyBagHelper helper in prBags)
            {
                if (bagCount != Index)
                {
                    tmp[bagCount] = helper;
                    bagCount++;
                }
                else
                    Index = -1;
            }
            prBags = tmp;
        }

        /// <summary>
        /// Returns true at the first entry that matches testHelper under the rule named by
        /// testType, and false otherwise.
        /// </summary>
        public bool Contains(PropertyBagHelper testHelper, string testType)
        {
            // A test record without an EPGID is never reported as contained, whatever the test
            // type.
            if (testHelper["EPGID"] == "")
                return false;
     
            foreach (PropertyBagHelper helper in prBags)
            {
                // Entries with no EPGID, GenericID or SeriesKey are skipped for every test type.
                if (helper["EPGID"] == "" && helper["GenericID"] == "" && helper["SeriesKey"] == "")
                    continue;

                switch (testType)
                {
                    case "EPGID":
                        if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower())
                            return true;
                        break;

                    case "EPGID+":
                        // The + variants also require the entry's Type field to hold exactly the
                        // text shown.
                        if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower() && helper["Type"] == "episode =")
                            return true;
                        break;
                    
                    case "GenericID":
                        // The generic id is derived from the test record's EPGID through
                        // Utils.genericSerie and compared with the entry's stored GenericID.
                        if (helper["GenericID"].ToLower() == Utils.genericSerie(testHelper["EPGID"]).ToLower())
                            return true;
                        break;

                    case "GenericID+":
                        if (helper["GenericID"].ToLower() == Utils.genericSerie(testHelper["EPGID"]).ToLower() && helper["Type"] == "serie =")
                            return true;
                        break;

                    case "Channel":
                        if (helper["Channel"] == testHelper["Channel"])
                            return true;
                        break;

                    case "SeriesID":
                        if (helper["SeriesID"].ToLower() == testHelper["SeriesID"].ToLower())
                            return true;
                        break;

                    case "SeriesKey":
                        if (helper["SeriesKey"].ToLower() == testHelper["SeriesKey"].ToLower())
                            return true;
                        break;

                    case "UniqueChannelID":
                        if (helper["UniqueChannelID"] == testHelper["UniqueChannelID"])
                            return true;
                        break;
                    
                    case "FULL":
                        if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower() && helper["Start"] == testHelper["Start"] && helper["UniqueChannelID"].ToLower() == testHelper["UniqueChannelID"].ToLower())
                            return true;
                        break;
                        
                    case "PART":
                        // PART matches an entry with the same EPGID at a different start time on a
                        // different channel, which is the opposite of FULL on those two fields.
                        if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower() && helper["Start"] != testHelper["Start"] && helper["UniqueChannelID"].ToLower() != testHelper["UniqueChannelID"].ToLower())
                            return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the Duration of the first entry whose EPGID reduces to genericID through
        /// Utils.genericSerie, or an empty string if none does.
        /// </summary>
        public string DurationFromID(string genericID)
        {
            foreach (PropertyBagHelper helper in prBags)
            {
                if (genericID == Utils.genericSerie(helper["EPGID"]) )
                    return helper["Duration"];
            }
            return "";
        }

        /// <summary>
        /// Returns the first matching entry's EPGRepeat, or "RECENT" when the bag's type is
        /// "Recent", or "NEVER" when nothing matches.
        /// </summary>
        public String Frequency(string testItem)
        {bool doRecent = false;

            if (prType == "Recent")
                doRecent = true;

            foreach (PropertyBagHelper helper in prBags)
            {
                if (helper["EPGID"] != "")
                {
                    // An EPGID matches when it is equal ignoring case. It also matches when one
                    // value starts with "sh", the other with "ep", and the rest is the same, so
                    // "SH123" matches "EP123". Once the exact test fails, both values need at
                    // least two characters for the prefix check.
                    if (helper["EPGID"].ToLower() == testItem.ToLower() ||
                        (helper["EPGID"].Substring(0,2).ToLower() == "sh" && testItem.Substring(0,2).ToLower() == "ep" ||
                        helper["EPGID"].Substring(0,2).ToLower() == "ep" && testItem.Substring(0,2).ToLower() == "sh")
                            && helper["EPGID"].Remove(0,2).ToLower() == testItem.Remove(0,2).ToLower())
                    {
                        if (doRecent)
                            return "RECENT";

                        return helper["EPGRepeat"];
                    }
                }
            }
            return "NEVER";
        }

        /// <summary>
        /// A channel counts as hidden when no entry has that UniqueChannelID, so an empty bag hides
        /// every channel.
        /// </summary>
        public bool IsHidden(string testChannel)
        {
            foreach (PropertyBagHelper helper in prBags)
            {
                if (helper["UniqueChannelID"] == testChannel)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the zero-based position of the first entry matching testHelper under testType,
        /// or -1. The position advances once per entry, after its switch.
        /// </summary>
        public int Rank(PropertyBagHelper testHelper, string testType)
        {
            int bagCount = 0;

            foreach (PropertyBagHelper helper in prBags)
            {
                switch (testType)
                {
                    // CurrentChannel compares the test record's CurrentChannel field with each
                    // entry's UniqueChannelID. UserLineup below does the same with the entry's
                    // Guid.
                    case "CurrentChannel":
                        if (helper["UniqueChannelID"] == testHelper["CurrentChannel"])
                            return bagCount;
                        break;

                    case "EpisodeTitle":
                        // Episode titles are compared ignoring case and surrounding whitespace.
                        if (helper["EpisodeTitle"].ToLower().Trim() == testHelper["EpisodeTitle"].ToLower().Trim())
                            return bagCount;
                        break;

                    case "GenericID":
                        if (helper["GenericID"].ToLower() == Utils.genericSerie(testHelper["EPGID"]).ToLower())
                            return bagCount;
                        break;

                    case "SeriesID":
                        if (helper["SeriesID"].ToLower() == testHelper["SeriesID"].ToLower())
                            return bagCount;
                        break;

                    case "SeriesKey":
                        if (helper["SeriesKey"].ToLower() == testHelper["SeriesKey"].ToLower())
                            return bagCount;
                        break;

                    case "UniqueChannelID":
                        if (helper["UniqueChannelID"] == testHelper["UniqueChannelID"])
                            return bagCount;
                        break;

                    case "UserLineup":
                        if (helper["Guid"] == testHelper["UserLineup"])
                            return bagCount;
                        break;

                    case "VideoDeviceFriendlyName":
                        if (helper["VideoDeviceFriendlyName"] == testHelper["VideoDeviceFriendlyName"])
                            return bagCount;
                        break;
                    
                    case "VideoDeviceFriendlyName+":
                        if (helper["VideoDeviceFriendlyName"] == testHelper["VideoDeviceFriendlyName"] && helper["CrossbarInputFriendlyName"] == testHelper["CrossbarInputFriendlyName"])
                            return bagCount;
                        break;

                    case "FULL":
                        if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower() && helper["Start"] == testHelper["Start"] && helper["UniqueChannelID"] == testHelper["UniqueChannelID"])
                            return bagCount;
                        break;
                }
                bagCount++;
            }
            return -1;
        }

        /// <summary>
        /// Does the same search as the overload above, but compares each entry's named field
        /// directly with one string.
        /// </summary>
        public int Rank(string testItem, string testType)
        {
            int bagCount = 0;

            foreach (PropertyBagHelper helper in prBags)
            {
                switch (testType)
                {
                    case "EpisodeTitle":
                        if (helper["EpisodeTitle"].ToLower().Trim() == testItem.ToLower().Trim())
                            return bagCount;
                        break;
                    
                    case "Guid":
                        if (helper["Guid"] == testItem)
                            return bagCount;
                        break;

                    case "SeriesID":
                        if (helper["SeriesID"].ToLower() == testItem.ToLower())
                            return bagCount;
                        break;

                    case "Search":
                        if (helper["Search"].ToLower() == testItem.ToLower())
                            return bagCount;
                        break;

                    case "SeriesKey":
                        if (helper["SeriesKey"].ToLower() == testItem.ToLower())
                            return bagCount;
                        break;

                    case "UniqueChannelID":
                        if (helper["UniqueChannelID"] == testItem)
                            return bagCount;
                        break;
                }
                bagCount++;
            }
            return -1;
        }

        /// <summary>
        /// Returns the DisplayTitle of the first entry for which Utils.InBetween holds against
        /// confHelper, or an empty string.
        /// </summary>
        public string ShowInConflict(PropertyBagHelper confHelper)
        {
            foreach (PropertyBagHelper helper in prBags)
            {
                if (Utils.InBetween(confHelper, helper))
                    return helper["DisplayTitle"];
            }
            return "";
        }

        /// <summary>
        /// Counts the entries that match testHelper. Entries with no EPGID are never counted, and a
        /// test record without one gives 0.
        /// </summary>
        public int Count(PropertyBagHelper testHelper, string testType)
        {
            int iCount = 0;

            if (testHelper["EPGID"] == "")
                return 0;

            foreach (PropertyBagHelper helper in prBags)
            {
                if (helper["EPGID"] != "")
                    switch (testType)
                    {
                        case "EPGID":
                            if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower())
                                iCount++;
                            break;

                        case "FULL":
                            // FULL counts other airings of the same EPGID on the same channel,
                            // leaving out those at the same start and those whose Color is "Red".
                            if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower() && helper["Color"] != "Red" && helper["Start"] != testHelper["Start"] && helper["UniqueChannelID"].ToLower() == testHelper["UniqueChannelID"].ToLower() )
                                iCount++;
                            
                            break;

                        // FULL2 parses both Start values as Windows file times, so Start must hold
                        // a number. An entry at the same start on the same channel, including the
                        // test record itself if present, is counted. Example: entries exactly one
                        // week before or after are skipped, while one at the same hour eight days
                        // later is counted.
                        case "FULL2":
                            if (helper["EPGID"].ToLower() == testHelper["EPGID"].ToLower())
                                if (DateTime.FromFileTime(Convert.ToInt64(helper["Start"])) != DateTime.FromFileTime(Convert.ToInt64(testHelper["Start"])).AddDays(7)) // Verify if same show the week after
                                    if (DateTime.FromFileTime(Convert.ToInt64(helper["Start"])) != DateTime.FromFileTime(Convert.ToInt64(testHelper["Start"])).AddDays(-7)) // or the week before
                                        if (helper["UniqueChannelID"].ToLower() == testHelper["UniqueChannelID"].ToLower())
                                            iCount++;
                            break;
                    }
            }
            return iCount;
        }
    }
}
