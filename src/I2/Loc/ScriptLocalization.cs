using UnityEngine;

namespace I2.Loc
{
	/// <summary>
	/// Overloads of Get that forward to GetTermTranslation. Omitted arguments default as follows:
	/// the RTL fix follows the current language's right-to-left setting, the maximum line length is
	/// 0 and ignoreNumbers is false.
	/// </summary>
	public static class ScriptLocalization
	{
		/// <summary>
		/// This is the only overload that decides the RTL fix from the current language rather than
		/// from the caller.
		/// </summary>
		public static string Get (string Term)	
		{ return LocalizationManager.GetTermTranslation (Term, LocalizationManager.IsRight2Left, 0, false); }	

		public static string Get (string Term, bool FixForRTL)	
		{ return LocalizationManager.GetTermTranslation (Term, FixForRTL, 0, false); }	

		public static string Get (string Term, bool FixForRTL, int maxLineLengthForRTL)	
		{ return LocalizationManager.GetTermTranslation (Term, FixForRTL, maxLineLengthForRTL, false); }	

		public static string Get (string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreNumbers)	
		{ return LocalizationManager.GetTermTranslation (Term, FixForRTL, maxLineLengthForRTL, ignoreNumbers); }	
	}
}
