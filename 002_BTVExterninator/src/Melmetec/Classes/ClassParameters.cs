/*
 * Keeps settings in memory with built-in defaults, loads them from a text file of "key = value"
 * lines and writes them back. It also reads a license string from the local machine registry. Path
 * must be set before ReadFromFile or SaveToFile, because both build the file location by appending
 * the file name directly to it. ReadFromFile overwrites only the fields whose keys it finds, and
 * SaveToFile writes the same thirteen keys, but only while Connected is true.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Melmetec.Classes
{
	/// <summary>
	/// Summary description for ClassParameters.
	/// </summary>
	public class ClassParameters
	{
		private bool prAutoLaunch = false;
		private bool prConnected = false;
		private bool prLaunchMin = false;
		/// <summary>
		/// Starts true, and SaveToFile sets it back to true after writing; nothing in this class
		/// sets it to false.
		/// </summary>
		private bool prSaved = true;
		private float prVersionBTV = 3.5F;
		private int prCount = 0;
		private int prHeight = 368;
		private int prLaunchDelay = 0;
		private int prLocationX = 0;
		private int prLocationY = 0;
		private int prMaxSearch = 25;
		private int prPort = 8129;
		private int prWidth = 636;
		private uint prTimeOut = 60000;
		private string prDefaultFolder = "";
		private string prHostName = "localhost";
		private string prLanguage = "English";
		private string prPassword = "";
		private string prPath = "";
		/// <summary>
		/// Joined to prPath with no separator, so a Path of "C:\App\" gives
		/// "C:\App\BTV-Externinator.ini", while "C:\App" would give "C:\AppBTV-Externinator.ini".
		/// </summary>
		private string prFile = "BTV-Externinator.ini";
		private string prNetworkLicense = "";
		/// <summary>
		/// Kept as text: ReadFromFile stores the lowercased value and SaveToFile writes it back
		/// unconverted.
		/// </summary>
		private string prRefreshTimer = "0";
		private string prVersion = "Unknown";

		public ClassParameters()
		{
		}

		public string DefaultFolder
		{
			get {return prDefaultFolder;}
			set {prDefaultFolder = value;}
		}

		public string NetworkLicense
		{
			get 
			{
				// Each read re-queries the registry and overwrites the cached field, so the value
				// always reflects the registry at that moment; there is no setter.
				prNetworkLicense = getBTVLicense();
				return prNetworkLicense;
			}
		}

		public string HostName
		{
			get {return prHostName;}
			set {prHostName = value;}
		}

		public float VersionBTV
		{
			get {return prVersionBTV;}
			set {prVersionBTV = value;}
		}

		public int Count
		{
			get {return prCount;}
			set {prCount = value;}
		}

		public int Height
		{
			get {return prHeight;}
			set {prHeight = value;}
		}

		public int LaunchDelay
		{
			get {return prLaunchDelay;}
			set {prLaunchDelay = value;}
		}

		public int LocationX
		{
			get {return prLocationX;}
			set {prLocationX = value;}
		}

		public int LocationY
		{
			get {return prLocationY;}
			set {prLocationY = value;}
		}

		public int MaxSearch
		{
			get {return prMaxSearch;}
			set {prMaxSearch = value;}
		}

		public int Port
		{
			get {return prPort;}
			set {prPort = value;}
		}

		public uint TimeOut
		{
			get {return prTimeOut;}
			set {prTimeOut = value;}
		}

		public int Width
		{
			get {return prWidth;}
			set {prWidth = value;}
		}

		public string Path
		{
			get {return prPath;}
			set {prPath = value;}
		}

		public string Password
		{
			get {return prPassword;}
			set {prPassword = value;}
		}

		public string RefreshTimer
		{
			get {return prRefreshTimer;}
			set {prRefreshTimer = value;}
		}

		public string Language
		{
			get {return prLanguage;}
			set {prLanguage = value;}
		}

		public string Version
		{
			get {return prVersion;}
			set {prVersion = value;}
		}

		public bool AutoLaunch
		{
			get {return prAutoLaunch;}
			set {prAutoLaunch = value;}
		}

		public bool Connected
		{
			get {return prConnected;}
			set {prConnected = value;}
		}

		public bool LaunchMin
		{
			get {return prLaunchMin;}
			set {prLaunchMin = value;}
		}

		public bool Saved
		{
			get {return prSaved;}
			set {prSaved = value;}
		}

		public string getBTVLicense()
		{
			string myBTVLicense = "";
			RegistryKey myMachine = Registry.LocalMachine;
			string myRegistryPath = "SOFTWARE\\SnapStream Media\\Beyond TV";
			// OpenSubKey opens the key read-only and returns null when the key is absent, in which
			// case the method returns "".
			RegistryKey myBTVKey = myMachine.OpenSubKey(myRegistryPath);
			if (myBTVKey != null)
			{
				// ProductKey wins over NetworkLicense when both exist; if neither exists the
				// result stays "". A value whose registry type is not a string makes the cast
				// throw.
				if (myBTVKey.GetValue("ProductKey") != null)
				{
					myBTVLicense = (string) myBTVKey.GetValue("ProductKey");
				}
				else if (myBTVKey.GetValue("NetworkLicense") != null)
				{
					myBTVLicense = (string) myBTVKey.GetValue("NetworkLicense");
				}
				myBTVKey.Close();
			}
			return myBTVLicense;
		}

		public void ReadFromFile()
		{
			// When the file is missing, every default stays except Height, which is bumped by one,
			// e.g. 368 becomes 369.
			if (File.Exists(prPath + prFile))
			{
				StreamReader mySR = new StreamReader(prPath + prFile);
				try
				{
					// The first line is read before any end-of-stream test; the loop then stops
					// once Peek returns -1.
					do
					{
						// The ListViewItem only holds the line text; it is never added to a list
						// view.
						ListViewItem myLVI = new ListViewItem();
						myLVI.Text = mySR.ReadLine();
						if(myLVI.Text != "")
						{
							string[] myString;
							// A count of 2 keeps any later '=' inside the value, e.g. "password =
							// a=b" gives "a=b". A non-empty line without '=' yields one element,
							// so the next line's index 1 throws.
							myString = myLVI.Text.Split(new Char[] {'='}, 2);
							myString[0] = myString[0].Trim().ToLower();
							// Values are lowercased, so the host name is stored lowercased and the
							// language is re-capitalized through Utils.Capitalize.
							myString[1] = myString[1].Trim().ToLower();
							switch(myString[0])
							{
								case "hostname": prHostName = myString[1]; break;
								// A non-numeric value makes Convert.ToInt32 throw. The exception
								// leaves the method after the finally block closes the file, with
								// the earlier keys already applied.
								case "port": prPort = Convert.ToInt32(myString[1]); break;
								case "language": prLanguage = Utils.Capitalize(myString[1]); break;
								// The password is split again from the raw line so that its case
								// survives; it is only trimmed.
								case "password": prPassword = myLVI.Text.Split(new Char[] {'='}, 2)[1].Trim(); break;
								case "maxsearch": prMaxSearch = Convert.ToInt32(myString[1]); break;
								case "refreshtimer": prRefreshTimer = myString[1]; break;
								case "height": prHeight = Convert.ToInt32(myString[1]); break;
								case "width": prWidth = Convert.ToInt32(myString[1]); break;
								case "locationx": prLocationX = Convert.ToInt32(myString[1]); break;
								case "locationy": prLocationY = Convert.ToInt32(myString[1]); break;
								// Convert.ToBoolean accepts "true" or "false" in any case, which
								// matches the "True"/"False" text that SaveToFile writes.
								case "autolaunch": prAutoLaunch = Convert.ToBoolean(myString[1]); break;
								case "launchmin": prLaunchMin = Convert.ToBoolean(myString[1]); break;
								case "launchdelay": prLaunchDelay = Convert.ToInt32(myString[1]); break;
							}
						}
					} while (mySR.Peek() != -1);
				}
				finally
				{
					// Runs even when a conversion throws, so the file is not left open.
					mySR.Close();
				}
			}
			else
			{
				prHeight++;
			}
		} //public void ReadFromFile()

		public void SaveToFile()
		{
			// While not connected nothing is written and Saved keeps its current value.
			if (prConnected)
			{
				// Utils.MoveFile receives the full target path before a new file is created at
				// that same path.
				Utils.MoveFile(prPath + prFile);

				StreamWriter mySW = new StreamWriter(prPath + prFile);
				//Server data
				mySW.WriteLine("Hostname = " + prHostName);
				// Keys are written with spaces around "=". ReadFromFile trims both sides and
				// lowercases the key, so this capitalization has no effect on reading back.
				mySW.WriteLine("Port = " + Convert.ToString(prPort));
				mySW.WriteLine("Password = " + prPassword);
				mySW.WriteLine("Language = " + Utils.Capitalize(prLanguage));

				//Search data
				mySW.WriteLine("MaxSearch = " + prMaxSearch.ToString());
				mySW.WriteLine("RefreshTimer = " + prRefreshTimer);

				//Form data
				mySW.WriteLine("Height = " + prHeight.ToString());
				mySW.WriteLine("Width = " + prWidth.ToString());
				mySW.WriteLine("LocationX = " + prLocationX.ToString());
				mySW.WriteLine("LocationY = " + prLocationY.ToString());
				mySW.WriteLine("AutoLaunch = " + prAutoLaunch.ToString());
				mySW.WriteLine("LaunchMin = " + prLaunchMin.ToString());
				mySW.WriteLine("LaunchDelay = " + prLaunchDelay.ToString());
				mySW.Close();
				// Only reached after Close succeeds; an exception while writing leaves Saved
				// unchanged.
				prSaved = true;
			}
		}
	}
}
