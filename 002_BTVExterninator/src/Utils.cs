/*
 * Static helpers that sit between the BeyondTVLibrary property bags and a WinForms front end. They
 * convert times between an 8-digit yyyyMMdd form, a fixed 32-character database string and Windows
 * FILETIME values held as decimal strings in 100-nanosecond units. They also build file names and
 * ListView rows from PropertyBagHelper entries, parse and write Name/Value property XML, strip
 * keys from bags before turning them into PVSPropertyBag, and read or write a few registry values.
 * Every XML reader depends on the shape that writeMyBagHelper produces, where each Property
 * element holds a Name child followed by a Value child. Every file writer first calls MoveFile, so
 * the previous file is kept as a .bak copy before it is overwritten.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Drawing;
using BeyondTVLibrary;

using CG.FontCombo;
using Melmetec.Classes;

public class Utils
{
	/// <summary>
	/// Holds no state, so creating an instance gains nothing over calling the static members
	/// directly.
	/// </summary>
	public Utils()
	{}

	/// <summary>
	/// Expects "yyyyMMdd": "20070315" splits into 2007, 3 and 15 and comes back as the current
	/// culture's short date. Any length other than 8 returns "". Non-digit text throws
	/// FormatException, and an impossible month or day throws from the DateTime constructor.
	/// </summary>
	public static string DateFromOrig (string origDate)
	{
		if (origDate.Length != 8) return "";

		int year = Convert.ToInt32(origDate.Substring(0,4)); 
		int mon = Convert.ToInt32(origDate.Substring(4,2));
		int day = Convert.ToInt32(origDate.Substring(6,2)); 

		DateTime myDate = new DateTime(year, mon, day);
		return myDate.ToShortDateString();
	}
	
	/// <summary>
	/// Same parsing as DateFromOrig, but it returns the FILETIME of that local midnight. ToFileTime
	/// treats the unspecified DateTime as local and converts it to UTC ticks. A wrong length
	/// returns 0.
	/// </summary>
	public static long DateFromOrigToFile (string origDate)
	{
		if (origDate.Length != 8) return 0;

		int year = Convert.ToInt32(origDate.Substring(0,4)); 
		int mon = Convert.ToInt32(origDate.Substring(4,2));
		int day = Convert.ToInt32(origDate.Substring(6,2)); 

		DateTime myDate = new DateTime(year, mon, day);
		return myDate.ToFileTime();
	}

	/// <summary>
	/// The 32-character string holds year at offset 12, month at 16, day at 18, hour at 20, minute
	/// at 22 and second at 24. Offsets 26–31 hold the duration that DurationFromDatabase reads. The
	/// time is taken as local and returned as a FILETIME string, or "0" when the length is wrong.
	/// </summary>
	public static string DateFromDatabase (string origDate)
	{
		if (origDate.Length != 32) return "0";
		
		int year = Convert.ToInt32(origDate.Substring(12,4)); 
		int mon = Convert.ToInt32(origDate.Substring(16,2));
		int day = Convert.ToInt32(origDate.Substring(18,2)); 
		int hour = Convert.ToInt32(origDate.Substring(20,2));
		int min = Convert.ToInt32(origDate.Substring(22,2)); 
		int sec = Convert.ToInt32(origDate.Substring(24,2)); 

		DateTime myDate = new DateTime(year, mon, day, hour, min, sec);
		return myDate.ToFileTime().ToString();
	}
	
	/// <summary>
	/// Converts the UTC FILETIME to local time and joins year, month, day, hour and minute with
	/// quote-space-quote. For a local time of 20:30 on day 15 of month 3 of 2007, the result is "
	/// "2007" "03" "15" "20" "30" " with the separator at both ends.
	/// </summary>
	public static string DateToParts (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));
		myDate = myDate.ToLocalTime();
		return "\" \"" +
			myDate.ToString("yyyy") +
			"\" \"" +
			myDate.ToString("MM") +
			"\" \"" +
			myDate.ToString("dd") +
			"\" \"" +
			myDate.ToString("HH") +
			"\" \"" +
			myDate.ToString("mm") +
			"\" \"";
	}

	/// <summary>
	/// The input must be a decimal FILETIME in UTC. It is shown in local time as the culture's
	/// short date and short time. An empty string makes Convert.ToInt64 throw FormatException.
	/// </summary>
	public static string DateToText (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));
		myDate = myDate.ToLocalTime();
		return myDate.ToShortDateString()+" "+myDate.ToShortTimeString();
	}
	
	/// <summary>
	/// Same as DateToText, but the long time pattern keeps the seconds.
	/// </summary>
	public static string DateToTextWithSec (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));		
		myDate = myDate.ToLocalTime();		
		return myDate.ToShortDateString()+" "+myDate.ToLongTimeString();
	}
	
	/// <summary>
	/// Unlike its siblings, this skips ToLocalTime, so the result is the UTC calendar date. For
	/// example, "yyyyMMdd" text such as 20070315 is parsed to an int and widened to long.
	/// </summary>
	public static long DateToStartDate(string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));		
		return Convert.ToInt32(myDate.ToString("yyyyMMdd"));
	}

	/// <summary>
	/// Local time as 14 digits, yyyyMMddHHmmss.
	/// </summary>
	public static string DateToDatabase (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));
		myDate = myDate.ToLocalTime();		
		return myDate.ToString("yyyyMMddHHmmss");
	}

	/// <summary>
	/// Local time to the minute, 12 digits.
	/// </summary>
	public static string DateToStartDateTime (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));
		myDate = myDate.ToLocalTime();
		return myDate.ToString("yyyyMMddHHmm");
	}
	
	/// <summary>
	/// Same 12-digit layout as DateToStartDateTime, but the value stays in UTC because ToLocalTime
	/// is not applied.
	/// </summary>
	public static string DateToStartDateTimeGMT (string textDate)
	{
		DateTime myDate = DateTime.FromFileTimeUtc(Convert.ToInt64(textDate));
		return myDate.ToString("yyyyMMddHHmm");
	}
	
	/// <summary>
	/// The input is in 100-ns units, and dividing by 10,000,000 gives whole seconds with fractions
	/// dropped. For 54,000,000,000, that is 5400 s, then hr 1 with 1800 left, then mn 30, then se
	/// 0, giving "013000". Hours of 100 or more produce more than two digits, because padToTwo only
	/// pads values below 10.
	/// </summary>
	public static string DurationToDatabase (string origDuration)
	{
		if (origDuration == "") return "000000";
		UInt64 length = Convert.ToUInt64(origDuration)/10000000;
		UInt64 hr = length/3600; length = length-(hr*3600);
		UInt64 mn = length/60; length = length-(mn*60);
		UInt64 se = length;
		return padToTwo(hr)+padToTwo(mn)+padToTwo(se);
	}

	/// <summary>
	/// Reads hh, mm and ss at offsets 26, 28 and 30 and turns them back into 100-ns units. "013000"
	/// gives (0+60*(30+60*1))*10,000,000 = 54,000,000,000, the inverse of DurationToDatabase up to
	/// dropped fractions.
	/// </summary>
	public static string DurationFromDatabase (string origDate)
	{
		if (origDate.Length != 32) return "0";
		
		UInt64 hr = Convert.ToUInt32(origDate.Substring(26,2));
		UInt64 mn = Convert.ToUInt32(origDate.Substring(28,2));
		UInt64 se = Convert.ToUInt32(origDate.Substring(30,2));
		return Convert.ToString((se+60*(mn+60*hr))*10000000);
	}

	/// <summary>
	/// Only the first character is uppercased, using culture-sensitive Char.ToUpper. The rest is
	/// copied unchanged, and an empty input returns "".
	/// </summary>
	public static string Capitalize(string unCap)
	{
		if (unCap.Length > 0)
		{
			return Char.ToUpper(unCap[0]) + unCap.Substring(1,unCap.Length-1);
		}
		else
		{
			return "";
		}
	}

	/// <summary>
	/// Rewrites every '.' as ',' when the current culture's decimal separator is a comma, and every
	/// ',' as '.' otherwise. No character is treated as a grouping separator.
	/// </summary>
	public static string FixDecimal(string textToFix)
	{
		if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == ",")
		{
			return textToFix.Replace(".",",");
		}
		else
		{
			return textToFix.Replace(",",".");
		}
	}
	
	/// <summary>
	/// Keeps the first 8 characters and zeroes the next four. "EP1234560012" becomes
	/// "EP1234560000". lvTextBase reads those same four characters, offsets 8–11, as the episode
	/// number. IDs of 8 characters or fewer return "".
	/// </summary>
	public static string genericSerie (string EPGID)
	{
		if (EPGID.Length > 8)
		{
			return EPGID.Substring(0,8)+"0000";
		}
		else
		{
			return "";
		}
	}

	/// <summary>
	/// Replaces 14 characters with '_': the nine that Windows forbids in file names, plus , ' ` ;
	/// and &amp;. Every other character passes through.
	/// </summary>
	public static string plainText(string oldText)
	{
		string newText = oldText;

		newText = newText.Replace("\"","_");
		newText = newText.Replace("\\","_");
		newText = newText.Replace("/","_");
		newText = newText.Replace("?","_");
		newText = newText.Replace("|","_");
		newText = newText.Replace("<","_");
		newText = newText.Replace(">","_");
		newText = newText.Replace(",","_");
		newText = newText.Replace("*","_");
		newText = newText.Replace("'","_");
		newText = newText.Replace("`","_");
        newText = newText.Replace(":","_");
		newText = newText.Replace(";","_");
		newText = newText.Replace("&","_");
        
		return newText;
	}
	
	/// <summary>
	/// 600,000,000 ticks equals one minute, and the division truncates, so 54,000,000,000 gives 90
	/// and " 90 min.". The leading space is dropped from 100 minutes upward, which keeps two- and
	/// three-digit results the same width. A null or empty duration shows " 0 min.".
	/// </summary>
	public static string padDuration(string Duration)
	{
		long mins = 0;
		if (Duration != null && Duration != "") mins = Convert.ToInt64(Duration) / 600000000;
		if (mins > 99) return mins.ToString()+" min.";
		else return " "+mins.ToString()+" min.";
	}

	/// <summary>
	/// Left-pads with zeros to four characters: "7" becomes "0007" and "" becomes "0000". Strings
	/// of four or more characters are returned as they are. Equal-length digit strings compare in
	/// the same order as their numbers.
	/// </summary>
	public static string padToFour(string myText)
	{

		string myNewText = myText;
		switch (myText.Length)
		{
			case 3:
				myNewText = "0"+myText;
				break;
			case 2:
				myNewText = "00"+myText;
				break;
			case 1:
				myNewText = "000"+myText;
				break;
			case 0:
				myNewText = "0000";
				break;
		}
		return myNewText;
	}
	
	/// <summary>
	/// Pads single digits only: 5 becomes "05", while 123 stays "123".
	/// </summary>
	public static string padToTwo(UInt64 myNumber)
	{
		if (myNumber < 10)
		{
			return "0"+myNumber.ToString();
		}
		else
		{
			return myNumber.ToString();
		}
	}

	/// <summary>
	/// For a UniqueChannelID longer than 16 characters, the shown number is built from MajorChannel
	/// and MinorChannel with leading zeros removed, followed by Channel. If both are empty, Channel
	/// alone is returned. If only the minor part is empty, a "0" separates the major part from
	/// Channel. Major "005", minor "001" and Channel "3" give "513". Shorter IDs always return
	/// Channel.
	/// </summary>
	public static string extendedChannel (PropertyBagHelper bagHelper)
	{
		if (bagHelper["UniqueChannelID"].Length > 16)
		{
			string shortMajor = bagHelper["MajorChannel"].TrimStart('0');
			if (shortMajor == "" && bagHelper["MinorChannel"].TrimStart('0') == "") return bagHelper["Channel"];
			if (bagHelper["MinorChannel"].TrimStart('0') == "") return shortMajor+"0"+bagHelper["Channel"];
			return shortMajor+bagHelper["MinorChannel"].TrimStart('0')+bagHelper["Channel"];
		}
		else
		{
			return bagHelper["Channel"];
		}
	}

	/// <summary>
	/// Keeps the episode title and the date suffix (strip level 0).
	/// </summary>
	public static string myFileName(PropertyBagHelper bagHelper)
	{
		return myFileName(bagHelper, 0);
	}

	/// <summary>
	/// The base is Title, unless Title is "Movies" or empty, in which case DisplayTitle is used. A
	/// part number adds " (2_3)". stripLevel 0 also adds "-(EpisodeTitle)", and stripLevel 0 or 1
	/// adds today's date from DateTime.Now, not the show's Start. Title "News" with episode
	/// "Weather", run on day 5 of month 3, gives "News-(Weather)-YYYY-03-05". Levels of 2 and above
	/// keep only title and part.
	/// </summary>
	public static string myFileName(PropertyBagHelper bagHelper, int stripLevel)
	{
		string newName="";
		if(bagHelper["Title"] != "Movies" && bagHelper["Title"] != "")
		{
			newName = bagHelper["Title"];
		}
		else
		{
			newName = bagHelper["DisplayTitle"];
		}

		if (bagHelper["PartNumber"] != "")
		{
			newName += " ("+bagHelper["PartNumber"]+"_"+bagHelper["NumberOfParts"]+")";
		}
		if(bagHelper["EpisodeTitle"] != "" && stripLevel == 0)
		{
			newName += "-("+bagHelper["EpisodeTitle"]+")";
		}
		if (stripLevel <= 1)
		{
			newName += "-"+DateTime.Now.Year.ToString()+"-";
			if (DateTime.Now.Month < 10)
			{
				newName += "0"+DateTime.Now.Month.ToString()+"-";
			}
			else
			{
				newName += DateTime.Now.Month.ToString()+"-";
			}
			if(DateTime.Now.Day < 10)
			{
				newName += "0"+DateTime.Now.Day.ToString();
			}
			else
			{
				newName += DateTime.Now.Day.ToString();				
			}
		}
		return newName;
	}
	
	/// <summary>
	/// The first flag equal to "true" (case-insensitive) wins, checked in the order MPEG-2 program
	/// stream, DivX, transport stream, then Windows Media. A null bag, or a bag with no such flag,
	/// gives ".mpg".
	/// </summary>
	public static string myExtension(PropertyBagHelper myBag)
	{
		if (myBag == null || myBag["SupportMPEG2ProgramStream"].ToLower() == "true")
		{
			return ".mpg";
		}
		else if (myBag["SupportDivX"].ToLower() == "true")
		{
			return ".avi";
		}
		else if (myBag["SupportMPEG2TransportStream"].ToLower() == "true")
		{
			return ".tp";
		}
		else if (myBag["SupportWindowsMedia"].ToLower() == "true")
		{
			return ".wmv";
		}
		else
		{
			return ".mpg";
		}
	}

	/// <summary>
	/// A known name round-trips through FromName and ToKnownColor: "red" yields KnownColor.Red,
	/// whose lowercased name matches. A numeric string such as "-16776961", as written by
	/// ColorToText, maps to no known color, so it is parsed as a signed ARGB int. Text that is
	/// neither throws FormatException.
	/// </summary>
	public static Color ColorFromText(string newColor)
	{
		//Test if the New Color is a Named of ArgumentColor
		if (Color.FromName(newColor).ToKnownColor().ToString().ToLower() == newColor.ToLower()) 
		{
			return Color.FromName(newColor);
		}
		else
		{
			return Color.FromArgb(Convert.ToInt32(newColor));
		}			
	}

	/// <summary>
	/// A known color is written by name, for example Color.Blue gives "Blue". Any other color is
	/// written as its signed ARGB value, so FromArgb for opaque blue gives "-16776961".
	/// ColorFromText reads both forms back.
	/// </summary>
	public static string ColorToText(Color colorToConvert)
	{
		if (Color.FromName(colorToConvert.ToKnownColor().ToString()) == colorToConvert)
		{
			return colorToConvert.ToKnownColor().ToString();
		}
		else
		{
			return colorToConvert.ToArgb().ToString();
		}
	}

	/// <summary>
	/// Keeps the old point size and picks the first style the selected family supports, in the
	/// order Regular, Italic, Bold. If none is available, the user is told and the old font is
	/// returned, so the caller can always assign the result.
	/// </summary>
	public static System.Drawing.Font changeFont(CGFontCombo fontCombo, System.Drawing.Font oldFont)
	{
		if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Regular))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, oldFont.SizeInPoints);
		}
		else if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Italic))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, oldFont.SizeInPoints, FontStyle.Italic);
		}
		else if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Bold))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, oldFont.SizeInPoints, FontStyle.Bold);
		}
		else
		{
			MessageBox.Show("Sorry, this font does not support Regular, Italic or Bold style, please select another one.");
			return oldFont;
		}
	}

	/// <summary>
	/// The heading variant is 1.5 points larger, so 9 pt becomes 10.5 pt. Style preference runs the
	/// other way from changeFont: Bold, then Italic, then Regular.
	/// </summary>
	public static System.Drawing.Font changeFontBold(CGFontCombo fontCombo, System.Drawing.Font oldFont)
	{
		if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Bold))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, (oldFont.SizeInPoints+1.5F), FontStyle.Bold);
		}
		else if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Italic))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, (oldFont.SizeInPoints+1.5F), FontStyle.Italic);
		}
		else if (fontCombo.SelectedFontFamily.IsStyleAvailable(FontStyle.Regular))
		{
			return new System.Drawing.Font(fontCombo.SelectedFontFamily, (oldFont.SizeInPoints+1.5F), FontStyle.Regular);
		}
		else
		{
			MessageBox.Show("Sorry, this font does not support Regular, Italic or Bold style, please select another one.");
			return oldFont;
		}
	}
	
	/// <summary>
	/// This works by name instead of a FontFamily, so unsupported styles are detected through
	/// exceptions. Each Font constructor that rejects the style throws, and the next style is tried
	/// in the order Regular, Italic, Bold. If all three fail, the old font is returned after a
	/// message.
	/// </summary>
	public static System.Drawing.Font changeFont(string fontName, System.Drawing.Font oldFont)
	{
		try
		{
			return new System.Drawing.Font(fontName, oldFont.SizeInPoints);
		}
		catch
		{
			try
			{
				return new System.Drawing.Font(fontName, oldFont.SizeInPoints, FontStyle.Italic);
			}
			catch
			{
				try
				{
					return new System.Drawing.Font(fontName, oldFont.SizeInPoints, FontStyle.Bold);
				}
				catch
				{
					MessageBox.Show("Sorry, this font does not support Regular, Italic or Bold style, using the default one.");
					return oldFont;
				}
			}
		}
	}

	/// <summary>
	/// Same exception cascade at +1.5 points, tried in the order Bold, Italic, then the default
	/// Regular overload.
	/// </summary>
	public static System.Drawing.Font changeFontBold(string fontName, System.Drawing.Font oldFont)
	{
		try
		{
			return new System.Drawing.Font(fontName, (oldFont.SizeInPoints+1.5F), FontStyle.Bold);
		}
		catch
		{
			try
			{
				return new System.Drawing.Font(fontName, (oldFont.SizeInPoints+1.5F), FontStyle.Italic);
			}
			catch
			{
				try
				{
					return new System.Drawing.Font(fontName, (oldFont.SizeInPoints+1.5F));
				}
				catch
				{
					MessageBox.Show("Sorry, this font does not support Regular, Italic or Bold style, using the default one.");
					return oldFont;
				}
			}
		}
	}

	/// <summary>
	/// Adds a row whose first two columns are blank and whose third and fourth carry free text.
	/// These line up with the title and episode columns that lvTextBase fills.
	/// </summary>
	public static void lvText(string textCol3, string textCol4, ListView myListView)
	{
		ListViewItem newItem = new ListViewItem();
		newItem.Text = "";
		newItem.SubItems.Add("");
		newItem.SubItems.Add(textCol3);
		newItem.SubItems.Add(textCol4);
		myListView.Items.Add(newItem);

	}
	
	/// <summary>
	/// Shorthand for a schedule row with no tuner column and no library columns.
	/// </summary>
	public static void lvTextBase(PropertyBagHelper bagHelper, int Index, ListView myListView, bool includeEpNumber)
	{
		lvTextBase(bagHelper, Index, myListView, includeEpNumber, "", false);
	}

	/// <summary>
	/// Shorthand that adds a tuner column but no library columns.
	/// </summary>
	public static void lvTextBase(PropertyBagHelper bagHelper, int Index, ListView myListView, bool includeEpNumber, string myTuner)
	{
		lvTextBase(bagHelper, Index, myListView, includeEpNumber, myTuner, false);
	}

	/// <summary>
	/// Columns run in this order: local start text, channel, title, episode name, then Reason or
	/// Frequency if either applies, then duration. A library row adds the watched flag and original
	/// air date; otherwise the tuner is added when given. Index and the raw FILETIME Start always
	/// come last. Their column position shifts by up to two, because the Reason/Frequency and tuner
	/// columns are optional.
	/// </summary>
	public static void lvTextBase(PropertyBagHelper bagHelper, int Index, ListView myListView, bool includeEpNumber, string myTuner, bool isLib)
	{
		string myName = "";
		string myEPNum = "";
		ListViewItem newItem = new ListViewItem();
		newItem.Text = DateToText(bagHelper["Start"]);
		newItem.SubItems.Add(extendedChannel(bagHelper));

		if (bagHelper["Title"] != "Movies" && bagHelper["Title"] != "")
		{
			newItem.SubItems.Add(bagHelper["Title"]);
		}
		else
		{
			newItem.SubItems.Add(bagHelper["DisplayTitle"]);
		}

		myName = bagHelper["EpisodeTitle"];
		if (bagHelper["EPGID"] != "")
		{
			// Characters 8–11 of the EPGID hold the episode number. "EP1234560012" gives "0012",
			// then "12", then " (#12)". A non-empty EPGID shorter than 12 characters makes
			// Substring throw.
			myEPNum = bagHelper["EPGID"].Substring(8,4).TrimStart('0');
			if (myEPNum != "" && includeEpNumber) myName += " (#"+myEPNum+")";
		}
		newItem.SubItems.Add(myName);
		// Reason is shown only when the row is not colored Red; a red row falls back to Frequency,
		// or to nothing.
		if (bagHelper["Reason"] != "" && bagHelper["Color"] != "Red")
		{
			newItem.SubItems.Add(bagHelper["Reason"]);
		}
		else if (bagHelper["Frequency"] != "")
		{
			newItem.SubItems.Add(bagHelper["Frequency"]);
		}
		newItem.SubItems.Add(padDuration(bagHelper["Duration"]));
		if (isLib)
		{
			newItem.SubItems.Add(bagHelper["Watched"].ToLower() == "true"?"":"N");
			newItem.SubItems.Add(Utils.DateFromOrig(bagHelper["OriginalAirDate"]));
		}
		else
		{
			if (myTuner != "") newItem.SubItems.Add(myTuner);
		}
		newItem.SubItems.Add(Index.ToString());
		newItem.SubItems.Add(bagHelper["Start"]);
		// Colors are checked in priority order: a conflict or "Red" wins, then Green, DimGray,
		// OrangeRed and Blue. Any other Color value leaves the list's default fore color.
		if (bagHelper["Conflict"] == "Yes" || bagHelper["Color"] == "Red")
		{
			newItem.ForeColor = Color.Red;
		}
		else if (bagHelper["Color"] == "Green")
		{
			newItem.ForeColor = Color.Green;
		}
		else if (bagHelper["Color"] == "DimGray")
		{
			newItem.ForeColor = Color.DimGray;
		}
		else if (bagHelper["Color"] == "OrangeRed")
		{
			newItem.ForeColor = Color.OrangeRed;
		}
		else if (bagHelper["Color"] == "Blue")
		{
			newItem.ForeColor = Color.Blue;
		}
		myListView.Items.Add(newItem);
	}

	/// <summary>
	/// Fills a channel row with number, station and RF. It shows the PMT, video and audio PIDs when
	/// Program is empty, and Program otherwise, so rows differ in length. The last two columns are
	/// Index and the zero-padded channel.
	/// </summary>
	public static void lvTextChannel(PropertyBagHelper bagHelper, int Index, ListView myListView)
	{
		ListViewItem newItem = new ListViewItem();
		newItem.Text = bagHelper["Channel"];
		newItem.SubItems.Add(bagHelper["StationName"]);
		newItem.SubItems.Add(bagHelper["RF"]);
		if (bagHelper["Program"] == "")
		{
			newItem.SubItems.Add(bagHelper["PMTPID"]);
			newItem.SubItems.Add(bagHelper["VideoPID"]);
			newItem.SubItems.Add(bagHelper["AudioPID"]);
		}
		else
		{
			newItem.SubItems.Add(bagHelper["Program"]);
		}
		newItem.SubItems.Add(Index.ToString());
		newItem.SubItems.Add(padToFour(bagHelper["Channel"]));
		myListView.Items.Add(newItem);
	}

	/// <summary>
	/// A schedule row with QAM fields: database frequency, duration, overtime, record, alarm and
	/// link columns. It ends with Index and the raw Start, and uses the same color priority as
	/// lvTextBase.
	/// </summary>
	public static void lvTextQAM(PropertyBagHelper bagHelper, int Index, ListView myListView)
	{
		ListViewItem newItem = new ListViewItem();
		newItem.Text = Utils.DateToText(bagHelper["Start"]);
		newItem.SubItems.Add(extendedChannel(bagHelper));
		if (bagHelper["Title"] != "Movies" && bagHelper["Title"] != "")
		{
			newItem.SubItems.Add(bagHelper["Title"]);
		}
		else
		{
			newItem.SubItems.Add(bagHelper["DisplayTitle"]);
		}
		newItem.SubItems.Add(bagHelper["DatabaseFrequency"]);
		newItem.SubItems.Add(Utils.padDuration(bagHelper["Duration"]));
		newItem.SubItems.Add(bagHelper["OverTimeFlag"]);
		newItem.SubItems.Add(bagHelper["Record"]);
		newItem.SubItems.Add(bagHelper["Alarm"]);
		newItem.SubItems.Add(bagHelper["ECLink"]);
		newItem.SubItems.Add(Index.ToString());
		newItem.SubItems.Add(bagHelper["Start"]);
		if (bagHelper["Conflict"] == "Yes" || bagHelper["Color"] == "Red")
		{
			newItem.ForeColor = Color.Red;
		}
		else if (bagHelper["Color"] == "Green")
		{
			newItem.ForeColor = Color.Green;
		}
		else if (bagHelper["Color"] == "DimGray")
		{
			newItem.ForeColor = Color.DimGray;
		}
		else if (bagHelper["Color"] == "OrangeRed")
		{
			newItem.ForeColor = Color.OrangeRed;
		}
		else if (bagHelper["Color"] == "Blue")
		{
			newItem.ForeColor = Color.Blue;
		}
		myListView.Items.Add(newItem);
	}

	/// <summary>
	/// A width of -2 tells WinForms to size each column to fit both its header and its contents.
	/// </summary>
	public static void colResize(ListView mylistView)
	{	
		foreach(ColumnHeader myCol in mylistView.Columns)
		{			
			myCol.Width = -2;
		}
	}

	/// <summary>
	/// Clicking the current sort column flips the order; clicking another column sorts it
	/// ascending. Sort only takes effect if lvwColumnSorter is already the list's
	/// ListViewItemSorter, because it is not assigned here.
	/// </summary>
	public static void sortColumn(ColumnClickEventArgs e, ListViewColumnSorter lvwColumnSorter, ListView myListView)
	{
		if (e.Column == lvwColumnSorter.SortColumn)
		{
			if (lvwColumnSorter.Order == SortOrder.Ascending)
			{
				lvwColumnSorter.Order = SortOrder.Descending;
			}
			else
			{
				lvwColumnSorter.Order = SortOrder.Ascending;
			}
		}
		else
		{
			lvwColumnSorter.SortColumn = e.Column;
			lvwColumnSorter.Order = SortOrder.Ascending;
		}
		myListView.Sort();
	}

	/// <summary>
	/// Returns false on the first match, true otherwise. Rows with more than four sub-items are
	/// compared, case-insensitively, on sub-item 4. IDs that differ only by an "SH"/"EP" prefix
	/// count as equal, so "SH1234560000" matches "EP1234560000". Shorter rows are compared on their
	/// first column. Strings under two characters reaching the prefix test make Substring throw.
	/// </summary>
	public static bool notInListView(string testItem, ListView testListView)
	{
		foreach (ListViewItem lvi in testListView.Items)
		{
			if (lvi.SubItems.Count > 4)
			{
				if (lvi.SubItems[4].Text.ToLower() == testItem.ToLower()) 
				{
					return false;
				}
				else if (lvi.SubItems[4].Text.Substring(0,2).ToLower() == "sh" && testItem.Substring(0,2).ToLower() == "ep" && lvi.SubItems[4].Text.Remove(0,2).ToLower() == testItem.Remove(0,2).ToLower()) 
				{
					return false;
				}
				else if (lvi.SubItems[4].Text.Substring(0,2).ToLower() == "ep" && testItem.Substring(0,2).ToLower() == "sh" && lvi.SubItems[4].Text.Remove(0,2).ToLower() == testItem.Remove(0,2).ToLower()) 
				{
					return false;
				}
			}
			else
			{
				if (lvi.SubItems[0].Text.ToLower() == testItem.ToLower()) 
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Reads every Channel child of the root into its own bag, walking each Property's children
	/// with isTitle alternating between name and value. isTitle is never reset, so the pairing
	/// holds only while each Property has an even number of children. TMSChannel is stored under
	/// "Channel" with leading zeros stripped.
	/// </summary>
	public static PropertyBagHelper[] channelsXMLToBagHelper(string textXML)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(textXML);
			
		// Get the root element
		XmlElement root = doc.DocumentElement;
		// Get all the channel nodes
		XmlNodeList channelNodes = root.SelectNodes("Channel");
			
		PropertyBagHelper channelBag = new PropertyBagHelper();
		PropertyBagHelper[] myBagHelper = new PropertyBagHelper[channelNodes.Count];
		bool isTitle = true;
		int myNumber=0;
		foreach (XmlNode infoNode in channelNodes)
		{	
			channelBag = new PropertyBagHelper();
			foreach (XmlNode myNode in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode.ChildNodes)
				{
					if (isTitle)
					{
						if (myValue.InnerText != "TMSChannel")
						{
							channelBag[myValue.InnerText] = myValue.NextSibling.InnerText;
						}
						else
						{
							channelBag["Channel"] = myValue.NextSibling.InnerText.TrimStart('0');
						}
					}
					isTitle = !isTitle;
				}
			}
			myBagHelper[myNumber] = channelBag;
			myNumber++;
		}
			
		return myBagHelper;
	}
	
	/// <summary>
	/// Parses the same way as the string overload, starting from a given node. Only channels whose
	/// Display value is "true", in any case, are kept, collected in an ArrayList and then copied
	/// into an array of the exact size.
	/// </summary>
	public static PropertyBagHelper[] channelsXMLToBagHelper(XmlNode myNode)
	{
		// Get all the channel nodes
		XmlNodeList channelNodes = myNode.SelectNodes("Channel");
			
		PropertyBagHelper channelBag = new PropertyBagHelper();
		ArrayList myBagHelperTemp = new ArrayList();
		PropertyBagHelper[] myBagHelper;
		bool isTitle = true;
		int myNumber=0;
		foreach (XmlNode infoNode in channelNodes)
		{	
			channelBag = new PropertyBagHelper();
			foreach (XmlNode myNode2 in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode2.ChildNodes)
				{
					if (isTitle)
					{
						if (myValue.InnerText != "TMSChannel")
						{
							channelBag[myValue.InnerText] = myValue.NextSibling.InnerText;
						}
						else
						{
							channelBag["Channel"] = myValue.NextSibling.InnerText.TrimStart('0');
						}
					}
					isTitle = !isTitle;
				}
			}
			if (channelBag["Display"].ToLower() == "true")
			{
				myBagHelperTemp.Add(channelBag);
			}
		}

		myBagHelper = new PropertyBagHelper[myBagHelperTemp.Count];
		foreach (PropertyBagHelper myHelper in myBagHelperTemp)
		{
			myBagHelper[myNumber] = myHelper;
			myNumber++;
		}

		return myBagHelper;
	}

	/// <summary>
	/// Each root child becomes a bag holding only its Guid and Name. Scanning stops once both are
	/// found. The break happens before the toggle, which leaves isTitle true, the state the next
	/// lineup's first name node needs. The count is reset for every lineup.
	/// </summary>
	public static PropertyBagHelper[] lineupXMLToBagHelper(string textXML)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(textXML);
			
		// Get the root element
		XmlElement root = doc.DocumentElement;
		// Get all the channel nodes
		XmlNodeList channelNodes = root.ChildNodes;
			
		PropertyBagHelper lineupBag = new PropertyBagHelper();
		PropertyBagHelper[] myBagHelper = new PropertyBagHelper[channelNodes.Count];
		bool isTitle = true;
		int myNumber=0;
		int numOfTitle=0;
		foreach (XmlNode infoNode in channelNodes)
		{	
			lineupBag = new PropertyBagHelper();
			foreach (XmlNode myNode in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode.ChildNodes)
				{
					if (isTitle)
					{
						if (myValue.InnerText == "Guid")
						{
							lineupBag["Guid"] = myValue.NextSibling.InnerText;
							numOfTitle++;
						}
						if (myValue.InnerText == "Name")
						{
							lineupBag["Name"] = myValue.NextSibling.InnerText;
							numOfTitle++;
						}
						if (numOfTitle == 2) break;
							
					}
					isTitle = !isTitle;
				}
				if (numOfTitle == 2) break;
			}
			myBagHelper[myNumber] = lineupBag;
			myNumber++;
			numOfTitle=0;
		}
			
		return myBagHelper;
	}

	/// <summary>
	/// Finds the root child whose Guid property equals myGuid and returns that lineup's displayed
	/// channels through the XmlNode overload. Returns null when no lineup matches. The &amp;&amp;
	/// short-circuit means NextSibling is read only on a "Guid" name node.
	/// </summary>
	public static PropertyBagHelper[] lineupChannelsXMLToBagHelper(string textXML, string myGuid)
	{
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(textXML);
			
		// Get the root element
		XmlElement root = doc.DocumentElement;
		// Get all the channel nodes
		XmlNodeList channelNodes = root.ChildNodes;
			
		bool isTitle = true;
		foreach (XmlNode infoNode in channelNodes)
		{	
			foreach (XmlNode myNode in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode.ChildNodes)
				{
					if (isTitle && myValue.InnerText == "Guid" && myGuid == myValue.NextSibling.InnerText)
					{
						return channelsXMLToBagHelper(infoNode);
					}
					isTitle = !isTitle;
				}
			}
		}
			
		return null;
	}
	
	/// <summary>
	/// The default form treats the bag as non-manual, so Title is removed and the four text fields
	/// are added.
	/// </summary>
	public static PVSPropertyBag cleanupBag(PropertyBagHelper baseHelper)
	{
		return cleanupBag(baseHelper, true);
	}
	
	/// <summary>
	/// Changes the caller's bag in place. It removes display-only and helper keys and then converts
	/// the rest. copyMyBag gives a separate bag when the original is still needed. A null bag
	/// returns null.
	/// </summary>
	public static PVSPropertyBag cleanupBag(PropertyBagHelper baseHelper, bool isNotManual)
	{
		if (baseHelper == null) return null;
		if (baseHelper.Contains("Color"))
		{
			baseHelper.Remove("Color");
		}
		if (baseHelper.Contains("Comment"))
		{
			baseHelper.Remove("Comment");
		}
		if (baseHelper.Contains("Conflict"))
		{
			baseHelper.Remove("Conflict");
		}
		if (baseHelper.Contains("End"))
		{
			baseHelper.Remove("End");
		}
		if (baseHelper.Contains("Extension"))
		{
			baseHelper.Remove("Extension");
		}
		if (baseHelper.Contains("Frequency"))
		{
			baseHelper.Remove("Frequency");
		}
		if (baseHelper.Contains("Hidden"))
		{
			baseHelper.Remove("Hidden");
		}
		if (baseHelper.Contains("HDHRAddress"))
		{
			baseHelper.Remove("HDHRAddress");
		}
		if (baseHelper.Contains("HDHRChannel"))
		{
			baseHelper.Remove("HDHRChannel");
		}
		if (baseHelper.Contains("HDHRGetFilter"))
		{
			baseHelper.Remove("HDHRGetFilter");
		}
		if (baseHelper.Contains("HDHRPort"))
		{
			baseHelper.Remove("HDHRPort");
		}
		if (baseHelper.Contains("HDHRTuner"))
		{
			baseHelper.Remove("HDHRTuner");
		}
		if (baseHelper.Contains("HDHRType"))
		{
			baseHelper.Remove("HDHRType");
		}
		if (baseHelper.Contains("IsHD"))
		{
			baseHelper.Remove("IsHD");
		}
		if (baseHelper.Contains("myRating"))
		{
			baseHelper.Remove("myRating");
		}
		if (baseHelper.Contains("myFullName"))
		{
			baseHelper.Remove("myFullName");
		}
		if (baseHelper.Contains("TempName"))
		{
			baseHelper.Remove("TempName");
		}
		if (baseHelper.Contains("NumberOfAlt"))
		{
			baseHelper.Remove("NumberOfAlt");
		}
		if (baseHelper.Contains("PadAfter"))
		{
			baseHelper.Remove("PadAfter");
		}
		if (baseHelper.Contains("ParentGUID"))
		{
			baseHelper.Remove("ParentGUID");
		}
		if (baseHelper.Contains("Reason"))
		{
			baseHelper.Remove("Reason");
		}
		if (baseHelper.Contains("EpisodeTitle"))
		{
			baseHelper.Remove("EpisodeTitle");
		}
		if (baseHelper.Contains("OriginalAirDate"))
		{
			baseHelper.Remove("OriginalAirDate");
		}
		if (baseHelper.Contains("PreviousTimeslot"))
		{
			baseHelper.Remove("PreviousTimeslot");
		}
		if (baseHelper.Contains("RejectionReason"))
		{
			baseHelper.Remove("RejectionReason");
		}
		if (baseHelper.Contains("SeriesKey"))
		{
			baseHelper.Remove("SeriesKey");
		}
		if (baseHelper.Contains("SeriesTitle"))
		{
			baseHelper.Remove("SeriesTitle");
		}
		if (baseHelper.Contains("SearchTitle"))
		{
			baseHelper.Remove("SearchTitle");
		}
		if (baseHelper.Contains("StationName"))
		{
			baseHelper.Remove("StationName");
		}
		if (baseHelper.Contains("StationCallsign"))
		{
			baseHelper.Remove("StationCallsign");
		}
		
		// For non-manual entries, Title is dropped and Actors, Credits, Description and Genre are
		// guaranteed to exist, as empty strings if they were absent.
		if (isNotManual)
		{
			if (baseHelper.Contains("Title"))
			{
				baseHelper.Remove("Title");
			}
			if (!baseHelper.Contains("Actors"))
			{
				baseHelper["Actors"] = "";
			}
			if (!baseHelper.Contains("Credits"))
			{
				baseHelper["Credits"] = "";
			}
			if (!baseHelper.Contains("Description"))
			{
				baseHelper["Description"] = "";
			}
			if (!baseHelper.Contains("Genre"))
			{
				baseHelper["Genre"] = "";
			}
		}
		return baseHelper.ToPropertyBag();
	}

	/// <summary>
	/// Also changes the bag in place, with no null check. It removes a smaller set of keys than
	/// cleanupBag, so End, Frequency and EpisodeTitle survive. It also renames and fills keys.
	/// </summary>
	public static PVSPropertyBag cleanupUpBag(PropertyBagHelper baseHelper)
	{
		if (baseHelper.Contains("Color"))
		{
			baseHelper.Remove("Color");
		}
		if (baseHelper.Contains("Comment"))
		{
			baseHelper.Remove("Comment");
		}
		if (baseHelper.Contains("Conflict"))
		{
			baseHelper.Remove("Conflict");
		}
		if (baseHelper.Contains("Extension"))
		{
			baseHelper.Remove("Extension");
		}
		if (baseHelper.Contains("HDHRAddress"))
		{
			baseHelper.Remove("HDHRAddress");
		}
		if (baseHelper.Contains("HDHRChannel"))
		{
			baseHelper.Remove("HDHRChannel");
		}
		if (baseHelper.Contains("HDHRGetFilter"))
		{
			baseHelper.Remove("HDHRGetFilter");
		}
		if (baseHelper.Contains("HDHRPort"))
		{
			baseHelper.Remove("HDHRPort");
		}
		if (baseHelper.Contains("HDHRTuner"))
		{
			baseHelper.Remove("HDHRTuner");
		}
		if (baseHelper.Contains("HDHRType"))
		{
			baseHelper.Remove("HDHRType");
		}
		if (baseHelper.Contains("Hidden"))
		{
			baseHelper.Remove("Hidden");
		}
		if (baseHelper.Contains("myRating"))
		{
			baseHelper.Remove("myRating");
		}
		if (baseHelper.Contains("NumberOfAlt"))
		{
			baseHelper.Remove("NumberOfAlt");
		}
		if (baseHelper.Contains("PadAfter"))
		{
			baseHelper.Remove("PadAfter");
		}
		if (baseHelper.Contains("ParentGUID"))
		{
			baseHelper.Remove("ParentGUID");
		}
		if (baseHelper.Contains("Reason"))
		{
			baseHelper.Remove("Reason");
		}
		if (baseHelper.Contains("RejectionReason"))
		{
			baseHelper.Remove("RejectionReason");
		}
		// Duration and Start move to TargetDuration and TargetStart only when the target key is
		// absent. If the target already exists, the original key is kept too.
		if (!baseHelper.Contains("TargetDuration"))
		{
			baseHelper["TargetDuration"] = baseHelper["Duration"];
			baseHelper.Remove("Duration");
		}
		if (!baseHelper.Contains("TargetStart"))
		{
			baseHelper["TargetStart"] = baseHelper["Start"];
			baseHelper.Remove("Start");
		}
		// Any UniqueChannelID whose length is not exactly 16 gets Channel copied into
		// DisplayedChannelID.
		if (baseHelper["UniqueChannelID"].Length != 16)
		{
			baseHelper["DisplayedChannelID"] = baseHelper["Channel"];
		}
		if (!baseHelper.Contains("EpisodeDescription"))
		{
			baseHelper["EpisodeDescription"] = baseHelper["Description"];
		}
		if (!baseHelper.Contains("SearchDisplayTitle"))
		{
			baseHelper["SearchDisplayTitle"] = baseHelper["DisplayTitle"];
		}
		if (!baseHelper.Contains("TMSChannel"))
		{
			baseHelper["TMSChannel"] = baseHelper["Channel"];
		}
		return baseHelper.ToPropertyBag();
	}

	/// <summary>
	/// Builds a new bag holding every name/value pair, so removing keys from the copy leaves the
	/// source untouched.
	/// </summary>
	public static PropertyBagHelper copyMyBag(PropertyBagHelper bagHelper)
	{
		PropertyBagHelper newBag = new PropertyBagHelper();
		foreach (PVSProperty prop in bagHelper)
		{
			newBag[prop.Name] = prop.Value;
		}
		return newBag;
	}

	/// <summary>
	/// Copies the bag, but when DisplayTitle equals "Title - EpisodeTitle", both DisplayTitle and
	/// SortableName become the bare Title. With Title "News", EpisodeTitle "Weather" and
	/// DisplayTitle "News - Weather", both become "News". The test always reads DisplayTitle, even
	/// while SortableName is being copied.
	/// </summary>
	public static PropertyBagHelper fixMyBag(PropertyBagHelper bagHelper)
	{
		PropertyBagHelper newBag = new PropertyBagHelper();
		foreach (PVSProperty prop in bagHelper)
		{
			if (prop.Name == "DisplayTitle" || prop.Name == "SortableName")
			{
				if (bagHelper["EpisodeTitle"] != "" && bagHelper["DisplayTitle"] == bagHelper["Title"]+" - "+bagHelper["EpisodeTitle"])
				{
					newBag[prop.Name] = bagHelper["Title"];
				}
				else
				{
					newBag[prop.Name] = prop.Value;
				}
			}
			else
			{
				newBag[prop.Name] = prop.Value;
			}
		}
		return newBag;
	}

	/// <summary>
	/// Starts from SourceIndex plus the offset, or offset-1 when SourceIndex is empty. A requested
	/// device GUID overrides this, then a suggested one, and either is ranked by its "Guid" key
	/// within mySuperBag. With offset 10 and SourceIndex "2", the result is 12. A requested GUID
	/// replaces that with 10 plus its rank.
	/// </summary>
	public static int getTunerNumber(PropertyBagHelper baseHelper, int myOffSet, SuperBag mySuperBag)
	{
		int myTunerNumber = baseHelper["SourceIndex"] == ""?myOffSet-1:Convert.ToInt32(baseHelper["SourceIndex"])+myOffSet;
		if (baseHelper["RequestedVideoDeviceGuid"] != "")
		{
			myTunerNumber = myOffSet + mySuperBag.Rank(baseHelper["RequestedVideoDeviceGuid"], "Guid");
		}
		else if (baseHelper["SuggestedVideoDeviceGuid"] != "")
		{
			myTunerNumber = myOffSet + mySuperBag.Rank(baseHelper["SuggestedVideoDeviceGuid"], "Guid");
		}
		return myTunerNumber;
	}

	/// <summary>
	/// Tests whether two half-open spans [Start, Start+Duration) overlap. Back-to-back shows do not
	/// overlap: a first show covering 0–100 and a second starting at 100 give 100 &lt;= 100, so the
	/// result is false. An empty Start on either side returns false, while an empty Duration throws
	/// FormatException.
	/// </summary>
	public static bool InBetween(PropertyBagHelper firstHelper, PropertyBagHelper secondHelper)
	{
		if (firstHelper["Start"] != "" && secondHelper["Start"] != "")
		{
			UInt64 firstStart = Convert.ToUInt64(firstHelper["Start"]);
			UInt64 firstDuration = Convert.ToUInt64(firstHelper["Duration"]);
			UInt64 secondStart = Convert.ToUInt64(secondHelper["Start"]);
			UInt64 secondDuration = Convert.ToUInt64(secondHelper["Duration"]);
			if (firstStart >=secondStart+secondDuration || firstStart+firstDuration <= secondStart)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		else
		{
			return false;
		}

	}

	/// <summary>
	/// Renames an existing file to name.bak, deleting any older .bak first. The attribute reset
	/// lets a read-only .bak, such as one from startInProgress, be deleted. Nothing happens when
	/// the file does not exist.
	/// </summary>
	public static void MoveFile (string file)
	{
		if (File.Exists(file))
		{
			if (File.Exists(file+".bak"))
			{
				File.SetAttributes(file+".bak", FileAttributes.Normal);
				File.Delete(file+".bak");
				File.Move(file,file+".bak");
			}
			else
			{
				File.Move(file,file+".bak");
			}
		}
	}

	/// <summary>
	/// Channel settings are root-level Channel elements, loaded into a SuperBag of type
	/// "HDHRChannels".
	/// </summary>
	public static SuperBag ReadChannelsFromXMLFile(string myFile)
	{
		return ReadBagFromXMLFile(myFile, "Channel", "HDHRChannels");
	}
	
	/// <summary>
	/// Merges every root-level nodeType element into a single bag, so a name that appears more than
	/// once keeps its last value.
	/// </summary>
	public static PropertyBagHelper ReadBagHelperFromXMLFile(string myFile, string nodeType)
	{
		// Load file
		XmlDocument doc = new XmlDocument();
		doc.Load(myFile);
			
		// Get the root element
		XmlElement root = doc.DocumentElement;
		// Get all the channel nodes
		XmlNodeList channelNodes = root.SelectNodes(nodeType);
			
		PropertyBagHelper channelBag = new PropertyBagHelper();
		bool isTitle = true;
		channelBag = new PropertyBagHelper();
		foreach (XmlNode infoNode in channelNodes)
		{	
			foreach (XmlNode myNode in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode.ChildNodes)
				{
					if (isTitle)
					{
						channelBag[myValue.InnerText] = myValue.NextSibling.InnerText;
					}
					isTitle = !isTitle;
				}
			}
		}
			
		return channelBag;
	}

	/// <summary>
	/// Builds one bag per root-level nodeType element, stored by position in a SuperBag sized to
	/// the element count.
	/// </summary>
	public static SuperBag ReadBagFromXMLFile(string myFile, string nodeType, string myBagType)
	{
		// Load file
		XmlDocument doc = new XmlDocument();
		doc.Load(myFile);
			
		// Get the root element
		XmlElement root = doc.DocumentElement;
		// Get all the channel nodes
		XmlNodeList channelNodes = root.SelectNodes(nodeType);
			
		PropertyBagHelper channelBag = new PropertyBagHelper();
		SuperBag mySuperBag = new SuperBag(myBagType, channelNodes.Count);
		bool isTitle = true;
		int myCounter = 0;
		foreach (XmlNode infoNode in channelNodes)
		{	
			channelBag = new PropertyBagHelper();
			foreach (XmlNode myNode in infoNode.ChildNodes)
			{
				foreach (XmlNode myValue in myNode.ChildNodes)
				{
					if (isTitle)
					{
						channelBag[myValue.InnerText] = myValue.NextSibling.InnerText;
					}
					isTitle = !isTitle;
				}
			}
			mySuperBag[myCounter] = channelBag;
			myCounter++;
		}
			
		return mySuperBag;
	}
	
	/// <summary>
	/// The file keeps previous settings as .bak. Its root is SettingsCollection, holding a General
	/// element followed by the four tuners, each in an element named after its Type.
	/// </summary>
	public static void SaveSettings(string myFile, PropertyBagHelper bagHelper, ClassTuner tunerDVB, ClassTuner tunerFirewire, ClassTuner tunerHDHR, ClassTuner tunerQAM)
	{
		MoveFile(myFile);
			
		XmlTextWriter xmlWriter = new XmlTextWriter(myFile, Encoding.UTF8);
		xmlWriter.Formatting = Formatting.Indented;
			
		xmlWriter.WriteStartDocument();
		xmlWriter.WriteStartElement("SettingsCollection");
			
		writeMyBagHelper(xmlWriter, bagHelper, "General");
		writeMyTuner(xmlWriter, tunerDVB);
		writeMyTuner(xmlWriter, tunerFirewire);
		writeMyTuner(xmlWriter, tunerHDHR);
		writeMyTuner(xmlWriter, tunerQAM);
		
		xmlWriter.WriteEndElement();
		xmlWriter.WriteEndDocument();
			
		// Write to file and close file.
		xmlWriter.Flush();
		xmlWriter.Close();
	}
	
	/// <summary>
	/// An empty SuperBag still produces a valid file with an empty ChannelsCollection root.
	/// </summary>
	public static void SaveToXMLFile(string myFile, SuperBag myBag)
	{
		MoveFile(myFile);

		XmlTextWriter xmlWriter = new XmlTextWriter(myFile, Encoding.UTF8);
		xmlWriter.Formatting = Formatting.Indented;
			
		xmlWriter.WriteStartDocument();
		xmlWriter.WriteStartElement("ChannelsCollection");

		if (myBag.Length != 0)
		{
			myXMLWriter(xmlWriter, "Channel", myBag, "");
		}
			
		xmlWriter.WriteEndElement();
		xmlWriter.WriteEndDocument();
			
		// Write to file and close file.
		xmlWriter.Flush();
		xmlWriter.Close();
	}
	
	/// <summary>
	/// The filter is compared with the lowercased Type, so only a lowercase filter can match. An
	/// empty filter writes every bag.
	/// </summary>
	private static void myXMLWriter(XmlTextWriter xmlWriter, string myType, SuperBag myBag, string myFilter)
	{
		foreach (PropertyBagHelper myHelper in myBag)
		{
			if (myFilter == "" || myFilter == myHelper["Type"].ToLower())
			{
				writeMyBagHelper(xmlWriter, myHelper, myType);
			}
		}
	}


	/// <summary>
	/// Writes &lt;myProperties&gt;&lt;Property&gt;&lt;Name/&gt;&lt;Value/&gt;&lt;/Property&gt;…,
	/// the exact shape the XML readers above pair up.
	/// </summary>
	public static void writeMyBagHelper(XmlTextWriter xmlWriter, PropertyBagHelper bagHelper, string myProperties)
	{
		xmlWriter.WriteStartElement(myProperties);
		foreach (PVSProperty prop in bagHelper)
		{
			writeMyProperty(xmlWriter, prop.Name, prop.Value);
		}
		xmlWriter.WriteEndElement();
	}

	public static void writeMyProperty(XmlTextWriter xmlWriter, string myName, string myValue)
	{
		xmlWriter.WriteStartElement("Property");
		xmlWriter.WriteElementString("Name",myName);
		xmlWriter.WriteElementString("Value",myValue);
		xmlWriter.WriteEndElement();
	}

	/// <summary>
	/// bool.ToString writes "True" or "False". The readers shown compare such values with ToLower()
	/// == "true".
	/// </summary>
	public static void writeMyProperty(XmlTextWriter xmlWriter, string myName, bool myValue)
	{
		xmlWriter.WriteStartElement("Property");
		xmlWriter.WriteElementString("Name",myName);
		xmlWriter.WriteElementString("Value",myValue.ToString());
		xmlWriter.WriteEndElement();
	}

	public static void writeMyProperty(XmlTextWriter xmlWriter, string myName, int myValue)
	{
		xmlWriter.WriteStartElement("Property");
		xmlWriter.WriteElementString("Name",myName);
		xmlWriter.WriteElementString("Value",myValue.ToString());
		xmlWriter.WriteEndElement();
	}

	public static void writeMyProperty(XmlTextWriter xmlWriter, string myName, UInt64 myValue)
	{
		xmlWriter.WriteStartElement("Property");
		xmlWriter.WriteElementString("Name",myName);
		xmlWriter.WriteElementString("Value",myValue.ToString());
		xmlWriter.WriteEndElement();
	}

	/// <summary>
	/// Each known Type writes its own property set, and some are stored under different names.
	/// DVB's Executable becomes "DVBScript", QAM's Executable becomes "Database" and DVICODual
	/// becomes "Dual". An unknown Type writes only Count and Tuner.
	/// </summary>
	public static void writeMyTuner(XmlTextWriter xmlWriter, ClassTuner myTuner)
	{
		xmlWriter.WriteStartElement(myTuner.Type);
		switch (myTuner.Type)
		{
			case "DVB":
				writeMyProperty(xmlWriter, "DVBScript", myTuner.Executable);
				break;
			case "Firewire":
				writeMyProperty(xmlWriter, "BlockRecording", myTuner.BlockRecording);
				writeMyProperty(xmlWriter, "Channel", myTuner.Channel);
				writeMyProperty(xmlWriter, "ChannelChange", myTuner.Executable2);
				writeMyProperty(xmlWriter, "Closing", myTuner.Closing);
				writeMyProperty(xmlWriter, "Delay", myTuner.Delay);
				writeMyProperty(xmlWriter, "DeleteOriginal", myTuner.DeleteOriginal);
				writeMyProperty(xmlWriter, "EnableChannel", myTuner.EnableChannel);
				writeMyProperty(xmlWriter, "EnableClosing", myTuner.EnableClosing);
				writeMyProperty(xmlWriter, "EnableDelay", myTuner.EnableDelay);
				writeMyProperty(xmlWriter, "Executable", myTuner.Executable);
				writeMyProperty(xmlWriter, "Parameters", myTuner.Parameters);
				writeMyProperty(xmlWriter, "Parameters2", myTuner.Parameters2);
				break;
			case "HDHR":
				writeMyProperty(xmlWriter, "Executable", myTuner.Executable);
				writeMyProperty(xmlWriter, "Executable2", myTuner.Executable2);
				writeMyProperty(xmlWriter, "HRCCable", myTuner.HRCCable);
				writeMyProperty(xmlWriter, "TunerRea", myTuner.TunerRea);
				break;
			case "QAM":
				writeMyProperty(xmlWriter, "Database", myTuner.Executable);
				writeMyProperty(xmlWriter, "Dual", myTuner.DVICODual);
				writeMyProperty(xmlWriter, "EarlyAdd", myTuner.EarlyAdd);
				writeMyProperty(xmlWriter, "EarlyStop", myTuner.EarlyStop);
				break;
		}

		writeMyProperty(xmlWriter, "Count", myTuner.Count);
		writeMyProperty(xmlWriter, "Tuner", myTuner.Tuner);
		xmlWriter.WriteEndElement();
	}

	/// <summary>
	/// Writes a single ShowProperties element, with no XML declaration, to FullName plus
	/// ".inprogress.xml", then marks the file read-only. On the next call MoveFile renames that
	/// file to .bak, and clears the attribute before deleting it the time after.
	/// </summary>
	public static void startInProgress(PropertyBagHelper bagHelper)
	{
		string myFile = bagHelper["FullName"]+".inprogress.xml";
			
		MoveFile(myFile);

		XmlTextWriter xmlWriter = new XmlTextWriter(myFile, Encoding.UTF8);
		xmlWriter.Formatting = Formatting.Indented;
			
		writeMyBagHelper(xmlWriter, bagHelper, "ShowProperties");
			
		// Write to file and close file.
		xmlWriter.Flush();
		xmlWriter.Close();
		File.SetAttributes(myFile, FileAttributes.ReadOnly);
	}

	/// <summary>
	/// Rejoins a path that was split at its spaces. It strips every quote from the first argument,
	/// then appends the following ones with spaces until an argument ends with a quote. That
	/// argument's final quote is dropped and the loop stops, so {"\"a", "b", "c\"", "d"} gives "a b
	/// c". No arguments gives "".
	/// </summary>
	public static string setPath(string[] args)
	{
		string myCommand = "";
		if (args.Length > 0)
		{
			myCommand = args[0].Replace("\"","");
			for (int i = 1; i<args.Length; i++)
			{
				if (args[i].EndsWith("\""))
				{
					myCommand = myCommand+" "+args[i].Substring(0,args[i].Length-1);
					break;
				}
				else
				{
					myCommand = myCommand+" "+args[i];
				}
			}
		}
		return myCommand;
	}

	/// <summary>
	/// Adds a per-user Run entry that starts the program with its own folder, plus a trailing
	/// backslash, as the argument. An existing value is left as it is.
	/// </summary>
	public static void addAutoLaunch()
	{
		RegistryKey rkApp = Registry.CurrentUser.CreateSubKey(
			@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
		if (rkApp != null)
		{
			if(rkApp.GetValue("BTV-Externinator") == null)
			{
				rkApp.SetValue("BTV-Externinator", Application.ExecutablePath+" "+Application.StartupPath+@"\");
			}
			rkApp.Close();
		}

	}

	/// <summary>
	/// An all-zero CaptureNativeMpeg value, such as 0, means ".tp"; any other value means ".mpg". A
	/// missing key or value also means ".mpg".
	/// </summary>
	public static string getDVICOExtension()
	{
		string returnValue = ".mpg";
		RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(
			@"Software\Dvico\ZuluHDTV\Data", true);
		if (rkApp != null)
		{
			if(rkApp.GetValue("CaptureNativeMpeg") != null)
			{
				if (rkApp.GetValue("CaptureNativeMpeg").ToString().Trim('0') == "") returnValue = ".tp";
				else returnValue = ".mpg";
			}
			rkApp.Close();
		}
		return returnValue;
	}

	/// <summary>
	/// Returns RecordPath without trailing backslashes, or "\" when the key or value is missing.
	/// </summary>
	public static string getDVICOFolder()
	{
		string returnValue = @"\";
		RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(
			@"Software\Dvico\ZuluHDTV\Data", true);
		if (rkApp != null)
		{
			if(rkApp.GetValue("RecordPath") != null)
			{
				returnValue = rkApp.GetValue("RecordPath").ToString().TrimEnd('\\');
			}
			rkApp.Close();
		}
		return returnValue;
	}

	public static string getLocalIP()
	{
		String hostname = Dns.GetHostName();
		IPHostEntry hostadrs = Dns.GetHostByName(hostname);
		foreach(IPAddress myAddress in hostadrs.AddressList)
		{
			return myAddress.ToString();
		}
		return "127.0.0.1";
	}

	/// <summary>
	/// Deletes the Run entry if present. Passing false to DeleteValue avoids an exception if the
	/// value has vanished in between.
	/// </summary>
	public static void removeAutoLaunch()
	{
		RegistryKey rkApp = Registry.CurrentUser.OpenSubKey(
			@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
		if (rkApp != null)
		{
			if(rkApp.GetValue("BTV-Externinator") != null)
			{
				rkApp.DeleteValue("BTV-Externinator", false);
			}
			rkApp.Close();
		}

	}			
}
