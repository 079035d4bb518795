/*
 * Holds a set of display strings, one private field per public get/set property. The class has no
 * logic and assigns no values. Every string is null until a caller sets it, so a caller that reads
 * one before it has been filled gets null. Concatenation then contributes nothing, but calling a
 * string method on the value throws NullReferenceException. No property depends on another, so
 * they can be filled in any order.
 */
namespace Melmetec.Classes
{
	/// <summary>
	/// Summary description for ClassText.
	/// </summary>
	public class ClassText
	{
		/// <summary>
		/// None of these fields has an initializer, so each holds null until its property setter
		/// runs.
		/// </summary>
		private string prAConflictExists;
		private string prActors;
		private string prAlways;
		private string prAnyTuner;
		private string prBadFormat;
		private string prColorRestriction;
		private string prCredits;
		private string prFullPath;
		private string prDaily;
		private string prDescription;
		private string prExcluded;
		private string prFirstRun;
		private string prFound;
		private string prGenre;
		private string prInConflictWith;
		private string prInHD;
		private string prManual;
		private string prMaybe;
		private string prNever;
		private string prNo;
		private string prNoAlternatives;
		private string prNoConnect;
		private string prNone;
		private string prOn;
		private string prOnce;
		private string prPossibleConflict;
		private string prRating;
		private string prRestart;
		private string prSafe;
		private string prUnsaved;
		private string prUseAnInteger;
		private string prWarning;
		private string prWarningLiveTV;
		private string prWeekly;
		private string prYes;

		/// <summary>
		/// Assigns nothing, so a new instance has every text set to null.
		/// </summary>
		public ClassText()
		{
		}

		public string AConflictExists
		{
			get {return prAConflictExists;}
			set {prAConflictExists = value;}
		}

		public string Actors
		{
			get {return prActors;}
			set {prActors = value;}
		}

		public string Always
		{
			get {return prAlways;}
			set {prAlways = value;}
		}

		public string AnyTuner
		{
			get {return prAnyTuner;}
			set {prAnyTuner = value;}
		}

		public string BadFormat
		{
			get {return prBadFormat;}
			set {prBadFormat = value;}
		}
		
		public string ColorRestriction
		{
			get {return prColorRestriction;}
			set {prColorRestriction = value;}
		}

		public string Credits
		{
			get {return prCredits;}
			set {prCredits = value;}
		}

		public string Daily
		{
			get {return prDaily;}
			set {prDaily = value;}
		}

		public string Description
		{
			get {return prDescription;}
			set {prDescription = value;}
		}

		public string Excluded
		{
			get {return prExcluded;}
			set {prExcluded = value;}
		}

		public string FirstRun
		{
			get {return prFirstRun;}
			set {prFirstRun = value;}
		}

		public string Found
		{
			get {return prFound;}
			set {prFound = value;}
		}

		public string FullPath
		{
			get {return prFullPath;}
			set {prFullPath = value;}
		}

		public string Genre
		{
			get {return prGenre;}
			set {prGenre = value;}
		}

		public string InConflictWith
		{
			get {return prInConflictWith;}
			set {prInConflictWith = value;}
		}

		public string InHD
		{
			get {return prInHD;}
			set {prInHD = value;}
		}

		public string Manual
		{
			get {return prManual;}
			set {prManual = value;}
		}

		public string Maybe
		{
			get {return prMaybe;}
			set {prMaybe = value;}
		}

		public string Never
		{
			get {return prNever;}
			set {prNever = value;}
		}
	
		public string No
		{
			get {return prNo;}
			set {prNo = value;}
		}

		public string NoAlternatives
		{
			get {return prNoAlternatives;}
			set {prNoAlternatives = value;}
		}

		public string NoConnect
		{
			get {return prNoConnect;}
			set {prNoConnect = value;}
		}

		public string None
		{
			get {return prNone;}
			set {prNone = value;}
		}

		public string Once
		{
			get {return prOnce;}
			set {prOnce = value;}
		}

		public string On
		{
			get {return prOn;}
			set {prOn = value;}
		}

		public string PossibleConflict
		{
			get {return prPossibleConflict;}
			set {prPossibleConflict = value;}
		}

		public string Rating
		{
			get {return prRating;}
			set {prRating = value;}
		}

		public string Restart
		{
			get {return prRestart;}
			set {prRestart = value;}
		}

		public string Safe
		{
			get {return prSafe;}
			set {prSafe = value;}
		}

		public string Unsaved
		{
			get {return prUnsaved;}
			set {prUnsaved = value;}
		}

		public string UseAnInteger
		{
			get {return prUseAnInteger;}
			set {prUseAnInteger = value;}
		}

		public string Warning
		{
			get {return prWarning;}
			set {prWarning = value;}
		}

		public string WarningLiveTV
		{
			get {return prWarningLiveTV;}
			set {prWarningLiveTV = value;}
		}

		public string Weekly
		{
			get {return prWeekly;}
			set {prWeekly = value;}
		}

		public string Yes
		{
			get {return prYes;}
			set {prYes = value;}
		}
	}
}
