/*
 * Describes one external tuner setup of a given type ("DVB", "Firewire", "HDHR" or "QAM"). The
 * constructor picks per-type executable paths, and Read overrides any setting found in an XML
 * file. The tuners themselves live in prTuner as a space-separated list, with prCount tracking its
 * entries; Add, Remove, Recount and GetTuner maintain and query that list. For HDHR, ToLVI splits
 * an entry into list-view sub-items, and Add(ListView) joins those sub-items back into entries.
 * Type must be set before Read, because it selects which XML elements are read.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BeyondTVLibrary;

namespace Melmetec.Classes
{
	/// <summary>
	/// Summary description for ClassTuner.
	/// </summary>
	public class ClassTuner
	{
		private bool prBlockRecording = true;
		private bool prDVICODual = false;
		private bool prEnableChannel = false;
		private bool prEnableClosing = true;
		private bool prEnableDelay = false;
		private bool prHRCCable = false;
		private bool prTunerRea = false;
		private bool prDeleteOriginal = true;
		private int prCount = 0;
		private string prChannel = "/v 2";
		private string prClosing = "vlc:quit";
		private string prDelay = "";
		/// <summary>
		/// Eight characters; Recount inserts this text after the fourth character of every HDHR
		/// entry.
		/// </summary>
		private string prDeviceID = "FFFFFFFF";
		private string prExecutable = "";
		private string prExecutable2 = "";
		/// <summary>
		/// This string ends by opening a quote after "url=", and Parameters2 starts by closing it.
		/// A value placed between the two therefore ends up inside that quote.
		/// </summary>
		private string prParameters = "dshow:// :dshow-vdev=\"Motorola AV/C Tuner Device\" :dshow-adev=\"\" :dshow-size=\"\" :sout=#duplicate{dst=std{access=file,mux=ts,url=\"";
		private string prParameters2 = "\"}} -I dummy --dummy-quiet";
		private string prTuner = "";
		private string prType = "";
		private ulong prEarlyAdd = 45;
		private ulong prEarlyStop = 75;

		public ClassTuner()
		{
		}

		public ClassTuner(string Type)
		{
			prType = Type;
			// Matching is case-sensitive; any other type leaves both executable paths empty.
			switch (Type)
			{
				case "DVB": 
					prExecutable = "C:\\Program files\\DVBViewer\\dabdig.vbe";
					break;
				case "Firewire": 
					prExecutable = "C:\\Program Files\\VideoLAN\\VLC\\vlc.exe";
					prExecutable2 = "C:\\Program Files\\VideoLAN\\VLC\\channelw.exe";
					break;
				case "HDHR": 
					prExecutable = "C:\\Program Files\\Silicondust\\HDHomeRun\\hdhomerun_config.exe";
					prExecutable2 = "C:\\Program Files\\Silicondust\\HDHomeRun\\hdhr1.exe";
					break;
				case "QAM": 
					prExecutable = "C:\\Program files\\Dvico\\FusionHDTV\\Epg2List.Mdb";
					break;
			}
		}

		public bool BlockRecording
		{
			get {return prBlockRecording;}
			set {prBlockRecording = value;}
		}

		public bool DeleteOriginal
		{
			get {return prDeleteOriginal;}
			set {prDeleteOriginal = value;}
		}

		public bool DVICODual
		{
			get {return prDVICODual;}
			set {prDVICODual = value;}
		}

		public bool EnableChannel
		{
			get {return prEnableChannel;}
			set {prEnableChannel = value;}
		}

		public bool EnableClosing
		{
			get {return prEnableClosing;}
			set {prEnableClosing = value;}
		}

		public bool EnableDelay
		{
			get {return prEnableDelay;}
			set {prEnableDelay = value;}
		}

		public bool HRCCable
		{
			get {return prHRCCable;}
			set {prHRCCable = value;}
		}

		public bool TunerRea
		{
			get {return prTunerRea;}
			set {prTunerRea = value;}
		}

		public int Count
		{
			get {return prCount;}
			set {prCount = value;}
		}

		public string Channel
		{
			get {return prChannel;}
			set {prChannel = value;}
		}

		public string Closing
		{
			get {return prClosing;}
			set {prClosing = value;}
		}

		public string Delay
		{
			get {return prDelay;}
			set {prDelay = value;}
		}

		public string DeviceID
		{
			get {return prDeviceID;}
			set {prDeviceID = value;}
		}

		public string Executable
		{
			get {return prExecutable;}
			set {prExecutable = value;}
		}

		public string Executable2
		{
			get {return prExecutable2;}
			set {prExecutable2 = value;}
		}

		public string Parameters
		{
			get {return prParameters;}
			set {prParameters = value;}
		}

		public string Parameters2
		{
			get {return prParameters2;}
			set {prParameters2 = value;}
		}

		public string Tuner
		{
			get {return prTuner;}
			set {prTuner = value;}
		}

		public string Type
		{
			get {return prType;}
			set {prType = value;}
		}

		public ulong EarlyAdd
		{
			get {return prEarlyAdd;}
			set {prEarlyAdd = value;}
		}

		public ulong EarlyStop
		{
			get {return prEarlyStop;}
			set {prEarlyStop = value;}
		}

		/// <summary>
		/// Entries match on their first 12 characters, so a new entry shorter than 12 characters
		/// makes Substring throw. For example, with "ABCD123456780 WXYZ876543210" and a count of 2,
		/// adding "WXYZ876543211" finds index 14. The 14-character span there is replaced, giving
		/// "ABCD123456780 WXYZ876543211" with the count still 2.
		/// </summary>
		public void Add(string newTuner)
		{
			// Non-HDHR tuners hold a single entry: each call replaces the whole list and sets the
			// count to 0 or 1.
			if (prTuner.Trim() == ""|| prType != "HDHR" )
			{
				prTuner = newTuner.Trim();
				prCount = (prTuner == "") ? 0 : 1;
			}
			else
			{
				if (newTuner.Trim() != "")
				{
					int index = prTuner.IndexOf(newTuner.Substring(0,12));
					if (index == -1) //Not found
					{
						prTuner += " " + newTuner.Trim();
						prCount++;
					}
					else
					{
						if (prCount == 1)
						{
							prTuner = newTuner.Trim();
						}
						else
						{
							// The extra space keeps Substring(index, 14) in range when the matched
							// entry is a 13-character entry at the very end of the list.
							prTuner += " ";
							prTuner = prTuner.Replace(prTuner.Substring(index, 14).Trim() , newTuner + " ").Replace("  "," ").Trim();
						}
					}
				}
			}
		}

		/// <summary>
		/// Each row goes through Add(string), so for non-HDHR types each row replaces the previous
		/// one and only the last row's text remains.
		/// </summary>
		public void Add(ListView myListView)
		{
			if (myListView.Items.Count > 0)
			{
				foreach(ListViewItem myLVI in myListView.Items)
				{
					if (prType == "HDHR")
					{
						// Rebuilds an HDHR entry from sub-items 3, 4 and 5, which ToLVI filled,
						// followed by the row's text, which is the tuner number.
						this.Add(myLVI.SubItems[3].Text + myLVI.SubItems[4].Text + myLVI.SubItems[5].Text + myLVI.SubItems[0].Text);
					}
					else
					{
						this.Add(myLVI.SubItems[0].Text);
					}
				}
			}
		}

		public string GetTuner(int myTunerPosition)
		{
			int tunerPosition = 0;
			// The piece count is the number of spaces plus one, so the split happens at every
			// space. Empty pieces from doubled spaces are skipped. For example, "A  B" at position
			// 1 returns "B", and position 2 returns "".
			int countTuner = prTuner.Length - prTuner.Replace(" ","").Length;
			string[] myTuner = prTuner.Split(new Char[] {' '}, countTuner + 1);
			foreach(string myT in myTuner)
			{
				if (myT.Trim() != "")
				{
					if (tunerPosition == myTunerPosition)
					{
						return myT.Trim();
					}
					tunerPosition++;
				}
			}
			return "";
		}

		public void Read(string myPath)
		{
			//1 - Voir si le fichier existe
			string myTunerFile = myPath + @"BTV-Externinator.xml";
			if (!File.Exists(myTunerFile))
			{
				return;
			}

			//2 - Ouvrir le fichier XML
			string Key = "";
			XmlDocument myXmlTunerDoc = new XmlDocument();
			myXmlTunerDoc.Load(myTunerFile);

			XmlElement myRoot = myXmlTunerDoc.DocumentElement;
			// Only child elements of the root whose name equals the type are read, e.g. <DVB>
			// elements when Type is "DVB".
			XmlNodeList myTunerList = myRoot.SelectNodes(prType);
			PropertyBagHelper myBagHelper = new PropertyBagHelper();

			// The grandchildren are read as alternating name and value nodes. For example,
			// <Channel-name-node>Channel</…><value>/v 5</value> sets prChannel to "/v 5". The flag
			// is never reset, so an odd number of nodes under one element shifts the pairing into
			// the next.
			bool myFlip = true;
			foreach(XmlNode myTunerNode in myTunerList)
			{
				foreach(XmlNode myTunerChildNode in myTunerNode.ChildNodes)
				{
					foreach(XmlNode myTXN in myTunerChildNode.ChildNodes)
					{
						if (myFlip)
						{
							// A name node with no following sibling makes NextSibling null, and
							// reading InnerText then throws.
							Key = myTXN.NextSibling.InnerText.Trim();
							switch(myTXN.InnerText)
							{
								case "Channel": prChannel = Key; break;
								case "Closing": prClosing = Key; break;
								case "Delay": prDelay = Key; break;
								case "Database": 
								case "DVBScript": 
								case "Exec": 
								// Several alternative names feed the same field; when more than
								// one is present, the last one in document order wins.
								case "Executable": prExecutable = Key; break; //DVBScript Exec Executable Database
								case "ChannelChange": 
								case "Exec2": 
								case "Executable2": prExecutable2 = Key; break; //ChannelChange Exec2 Executable2
								case "HDHRDevice": prDeviceID = Key; break;
								case "Parameters": prParameters = Key; break;
								case "Parameters2": prParameters2 = Key; break;
								case "DVBTuner": 
								case "Firewire": 
								case "HDHRTuner": 
								case "QAMTuner": 
								case "Tuner": prTuner = Key; break; //DVBTuner Firewire HDHRTuner QAMTuner Tuner
								case "BlockRecording":  prBlockRecording = Convert.ToBoolean(Key); break;
								case "DeleteOriginal": prDeleteOriginal = Convert.ToBoolean(Key); break;
								case "Dual": 
								case "DVICODual": prDVICODual = Convert.ToBoolean(Key); break; //Dual DVICODual
								case "EnableChannel": prEnableChannel = Convert.ToBoolean(Key); break;
								case "EnableClosing": prEnableClosing = Convert.ToBoolean(Key); break;
								case "EnableDelay": prEnableDelay = Convert.ToBoolean(Key); break;
								case "HRCCable": prHRCCable = Convert.ToBoolean(Key); break;
								case "TunerRea": prTunerRea = Convert.ToBoolean(Key); break;
								case "Count": prCount = Convert.ToInt32(Key); break;
								case "EarlyAdd": prEarlyAdd = Convert.ToUInt64(Key); break;
								case "EarlyStop": prEarlyStop = Convert.ToUInt64(Key); break;
							}
						}
						myFlip = !myFlip;
					}
				}
			}
			// When the file gives tuners but no count, a non-HDHR setup counts as one tuner, and
			// an HDHR setup is counted by Recount.
			if (prCount == 0 && prTuner.Length != 0)
			{
				if (prType != "HDHR")
				{
					prCount = 1;
				}
				else
				{
					this.Recount();
				}
			}
		}

		/// <summary>
		/// Rebuilds the HDHR list by inserting DeviceID after the first four characters of each
		/// entry. For example, "ABCD0" with "FFFFFFFF" becomes "ABCDFFFFFFFF0". An entry shorter
		/// than four characters throws.
		/// </summary>
		public void Recount()
		{
			if (prType != "HDHR")
			{
				return;
			}
			prCount = 0;
			if (prTuner == "")
				{
					return;
				}
			int countTuner = prTuner.Length - prTuner.Replace(" ","").Length;
			string[] myTuner = prTuner.Split(new Char[] {' '}, countTuner + 1);
			string myModifiedTuner = "";
			prTuner = "";
			foreach (string myT in myTuner)
			{
				if (myT.Trim() != "")
				{
					myModifiedTuner = myT.Substring(0,4) + prDeviceID + myT.Substring(4, myT.Length - 4);
					// This is a substring check, so an entry already contained in the rebuilt list
					// is dropped. The count includes only entries that are kept.
					if (prTuner.IndexOf(myModifiedTuner) == -1)
					{
						prTuner += myModifiedTuner + " ";
						prCount ++;
					}
				}
			}
			prTuner = prTuner.Trim();
		}

		public void Remove(string oldTuner)
		{
			// Matches by substring and removes only the first occurrence, then collapses the
			// doubled space that is left and trims. When nothing matches, the list and the count
			// are unchanged.
			int index = prTuner.IndexOf(oldTuner);
			if (index != -1)
			{
				prCount --;
				prTuner = prTuner.Remove(index,oldTuner.Length).Replace("  "," ").Trim();
			}
		}

		/// <summary>
		/// The row text is the tuner number, and sub-items 1 and 2 come from the bag's "Name" and
		/// "VideoDeviceFriendlyName". For HDHR, the entry at myTunerPosition is split into 1, 3 and
		/// 8 characters; for example, "ABCD123456780" gives "A", "BCD" and "12345678". An entry
		/// shorter than 12 characters, including "" for a position out of range, throws.
		/// </summary>
		public ListViewItem ToLVI(int myTunerNumber, int myTunerPosition, PropertyBagHelper bagHelper)
		{
			ListViewItem L = new ListViewItem();
			L.Text = myTunerNumber.ToString();
			L.SubItems.Add(bagHelper["Name"]);
			L.SubItems.Add(bagHelper["VideoDeviceFriendlyName"]);
			if (prType == "HDHR")
			{
				string myTuner = this.GetTuner(myTunerPosition);
				L.SubItems.Add(myTuner.Substring(0, 1));
				L.SubItems.Add(myTuner.Substring(1, 3));
				L.SubItems.Add(myTuner.Substring(4, 8));
			}
			return L;
		}
	}
}
