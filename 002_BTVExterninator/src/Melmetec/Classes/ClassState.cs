/*
 * Holds a set of mutable runtime flags, a counter, a timestamp and a status string. Each is
 * exposed as a plain get/set property with no validation. The class contains no logic, so each
 * value means only what callers read into it. Every flag starts false except Reading.
 */
namespace Melmetec.Classes
{
	/// <summary>
	/// Summary description for ClassState.
	/// </summary>
	public class ClassState
	{
		private bool prAdding = false;
		private bool prActiveRec = false;
		private bool prActiveHDHR0 = false;
		private bool prActiveHDHR1 = false;
		private bool prBackToBackHDHR0 = false;
		private bool prBackToBackHDHR1 = false;
		private bool prBackToBackQAM = false;
		private bool prBackToBack = false;
		private bool prBadRecording = false;
		private bool prEarlyWarning = false;
		private bool prEnabledSpam = false;
		/// <summary>
		/// The only flag that starts true.
		/// </summary>
		private bool prReading = true;
		private bool prSearched = false;
		private bool prSearching = false;
		private bool prSignalUpdate = false;
		private bool prSolving = false;
		private bool prTemplate = false;
		/// <summary>
		/// A plain int with no bounds checking, starting at 0.
		/// </summary>
		private int prWait = 0;
		/// <summary>
		/// Stored as a long and starts at 0; its unit is defined only by whoever assigns it.
		/// </summary>
		private long prLastConnect = 0;
		/// <summary>
		/// Starts as the text "Done" rather than empty or null.
		/// </summary>
		private string prUpdating = "Done";

		public ClassState()
		{
		}

		public bool Adding
		{
			get {return prAdding;}
			set {prAdding = value;}
		}

		public bool ActiveHDHR0
		{
			get {return prActiveHDHR0;}
			set {prActiveHDHR0 = value;}
		}

		public bool ActiveHDHR1
		{
			get {return prActiveHDHR1;}
			set {prActiveHDHR1 = value;}
		}

		public bool ActiveRec
		{
			get {return prActiveRec;}
			set {prActiveRec = value;}
		}

		public bool BackToBack
		{
			get {return prBackToBack;}
			set {prBackToBack = value;}
		}

		public bool BackToBackHDHR0
		{
			get {return prBackToBackHDHR0;}
			set {prBackToBackHDHR0 = value;}
		}

		public bool BackToBackHDHR1
		{
			get {return prBackToBackHDHR1;}
			set {prBackToBackHDHR1 = value;}
		}

		public bool BackToBackQAM
		{
			get {return prBackToBackQAM;}
			set {prBackToBackQAM = value;}
		}

		public bool BadRecording
		{
			get {return prBadRecording;}
			set {prBadRecording = value;}
		}

		public bool EarlyWarning
		{
			get {return prEarlyWarning;}
			set {prEarlyWarning = value;}
		}

		public bool EnabledSpam
		{
			get {return prEnabledSpam;}
			set {prEnabledSpam = value;}
		}

		public bool Reading
		{
			get {return prReading;}
			set {prReading = value;}
		}

		public bool Searched
		{
			get {return prSearched;}
			set {prSearched = value;}
		}

		public bool Searching
		{
			get {return prSearching;}
			set {prSearching = value;}
		}

		public bool SignalUpdate
		{
			get {return prSignalUpdate;}
			set {prSignalUpdate = value;}
		}

		public bool Solving
		{
			get {return prSolving;}
			set {prSolving = value;}
		}

		public bool Template
		{
			get {return prTemplate;}
			set {prTemplate = value;}
		}

		public int Wait
		{
			get {return prWait;}
			set {prWait = value;}
		}

		public string Updating
		{
			get {return prUpdating;}
			set {prUpdating = value;}
		}

		public long LastConnect
		{
			get {return prLastConnect;}
			set {prLastConnect = value;}
		}
	}
}
