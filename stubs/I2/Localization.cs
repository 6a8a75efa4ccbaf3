// Stand-in for I2 Localization, an outside package that no registry serves: a small working
// replacement that reads the languages and terms from Resources/I2Languages.csv (first row the
// language names, second their codes, then one row per term; the first language starts).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace I2.Loc
{
    public interface ILocalizationParamsManager
    {
        string GetParameterValue(string ParamName);
    }

    public static class LocalizationManager
    {
        public static readonly List<ILocalizationParamsManager> ParamManagers = new List<ILocalizationParamsManager>();
        private static string[][] rows;
        private static int language = 1;
        private static bool changingCultureInfo;

        private static string[][] Rows
        {
            get { return rows = rows ?? File.ReadAllLines(Resources.FilePath("I2Languages.csv")).Select(l => l.Split(',')).ToArray(); }
        }

        public static string CurrentLanguage
        {
            get { return Rows[0][language]; }
            set
            {
                if (!HasLanguage(value, true, true))
                {
                    return;
                }
                language = Array.IndexOf(Rows[0], value, 1);
                if (changingCultureInfo)
                {
                    CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(Rows[1][language]);
                }
                LocalizeAll(true);
            }
        }

        public static bool IsRight2Left
        {
            get { return CultureInfo.GetCultureInfo(Rows[1][language]).TextInfo.IsRightToLeft; }
        }

        public static bool HasLanguage(string Language, bool AllowDiscartingRegion, bool Initialize)
        {
            return Array.IndexOf(Rows[0], Language, 1) > 0;
        }

        /// <summary>
        /// The term's text in the current language, or null for an unknown term.
        /// </summary>
        public static string GetTermTranslation(string Term, bool FixForRTL, int maxLineLengthForRTL, bool ignoreNumbers)
        {
            return Rows.Skip(2).FirstOrDefault(r => r[0] == Term)?[language];
        }

        /// <summary>
        /// Replaces each {[NAME]} by the given manager's value, else by a global manager's.
        /// </summary>
        public static void ApplyLocalizationParams(ref string translation, ILocalizationParamsManager manager)
        {
            if (translation != null)
            {
                translation = Regex.Replace(translation, @"\{\[(.*?)\]\}", m => manager?.GetParameterValue(m.Groups[1].Value)
                    ?? ParamManagers.Select(p => p.GetParameterValue(m.Groups[1].Value)).FirstOrDefault(v => v != null) ?? m.Value);
            }
        }

        public static void LocalizeAll(bool Force)
        {
            foreach (Localize localize in EngineHost.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Localize>()))
            {
                localize.OnLocalize(Force);
            }
        }

        public static void EnableChangingCultureInfo(bool bEnable)
        {
            changingCultureInfo = bEnable;
        }
    }

    /// <summary>
    /// Sets its object's Text to the term's translation, with the parameters of its object's
    /// ILocalizationParamsManager applied.
    /// </summary>
    public class Localize : MonoBehaviour
    {
        public string term;

        public void OnLocalize(bool Force)
        {
            string translation = LocalizationManager.GetTermTranslation(term, LocalizationManager.IsRight2Left, 0, false);
            LocalizationManager.ApplyLocalizationParams(ref translation, GetComponent<ILocalizationParamsManager>());
            GetComponent<Text>().text = translation;
        }
    }
}
