/*
 * A serializable term reference that resolves to its translation when converted to a string.
 * Implicit conversion from a string wraps that string as the term. ToString inverts two flags
 * before the lookup, so in a default instance the Arabic fix is on and numbers are ignored, with a
 * line length of 0. It then applies global parameters to the result.
 */
using UnityEngine;


namespace I2.Loc
{
	[System.Serializable]
	public struct LocalizedString
	{
		public string mTerm;
		public bool mRTL_IgnoreArabicFix;
		public int mRTL_MaxLineLength;
		public bool mRTL_ConvertNumbers;

		// Implicit converter to string
		public static implicit operator string( LocalizedString s )
		{
			return s.ToString();
		}
		public static implicit operator LocalizedString( string term )
		{
			return new LocalizedString{mTerm=term};
		}

		//Operator ToString()
		public override string ToString ()
		{
			// The stored "ignore" flag is inverted to become the fix flag, and the "convert" flag
			// is inverted to become the ignore-numbers flag.
			string Translation = LocalizationManager.GetTermTranslation (mTerm, !mRTL_IgnoreArabicFix, mRTL_MaxLineLength, !mRTL_ConvertNumbers);
			LocalizationManager.ApplyLocalizationParams( ref Translation, null);
			return Translation;
		}
	}

}
