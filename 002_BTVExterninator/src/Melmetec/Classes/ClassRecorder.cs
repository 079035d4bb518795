/*
 * Holds a type string, a ClassTuner and three PropertyBagHelper objects, all private. The
 * constructors only set the type, optionally copying it from a given tuner.
 */
using System;
using BeyondTVLibrary;

namespace Melmetec.Classes
{
	/// <summary>
	/// Summary description for ClassRecorder.
	/// </summary>
	public class ClassRecorder
	{
		private int prTunerNumber;

		private string prHDHRDevice;
		private string prHDHRTuner;
		private string prHDHRType;
		private string prType;

		PropertyBagHelper prActiveBag = new PropertyBagHelper();
		PropertyBagHelper prAutoExecBag = new PropertyBagHelper();
		PropertyBagHelper prPostProcBag = new PropertyBagHelper();
		ClassTuner prTuner = new ClassTuner();

		public ClassRecorder()
		{
		}

		public ClassRecorder(string Type)
		{
			prType = Type;
		}

		public ClassRecorder(ClassTuner myTuner)
		{
			prType = myTuner.Type;
			// Replaces the default ClassTuner created by the field initializer with the caller's
			// instance.
			prTuner = myTuner;
		}
	}
}
