using Obrefen.Installer.Platform.InfoLogging;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Every public static InstallerCulture field is found by reflection in the lookups below.
    /// Adding a field adds a supported culture, and if two fields share a code or string, the first
    /// one GetFields returns wins.
    /// </summary>
    public class Cultures : LoggingClass
    {
        public static bool UseFrenchInternational = false;

        public static readonly InstallerCulture Arabic_SaudiArabia = new InstallerCulture(1025, "ar");
        public static readonly InstallerCulture Catalan_Catalan = new InstallerCulture(1027, "ca");
        public static readonly InstallerCulture Chinese_Simplified_China = new InstallerCulture(2052, "zh-cn");
        public static readonly InstallerCulture Chinese_Traditional_Taiwan = new InstallerCulture(1028, "zh-tw");
        public static readonly InstallerCulture Czech_CzechRepublic = new InstallerCulture(1029, "cs-cz");
        public static readonly InstallerCulture Danish_Denmark = new InstallerCulture(1030, "da");
        public static readonly InstallerCulture Dutch_Netherlands = new InstallerCulture(1043, "nl");
        public static readonly InstallerCulture English_Canada = new InstallerCulture(4105, "en-ca");
        public static readonly InstallerCulture English_GreatBritain = new InstallerCulture(2057, "en-gb");
        public static readonly InstallerCulture English_US = new InstallerCulture(1033, "en");
        public static readonly InstallerCulture Finish_Finland = new InstallerCulture(1035, "fi");
        public static readonly InstallerCulture French_France = new InstallerCulture(1036, "fr-fr");
        /// <summary>
        /// Code 3084 maps to "fr", not a region-specific string. CultureStringToCultureCode("fr")
        /// therefore returns 3084.
        /// </summary>
        public static readonly InstallerCulture French_Canada = new InstallerCulture(3084, "fr");//Should be "fr-ca", but its not

        /// <summary>
        /// 100001 is not a Windows LCID. It is reached only through GetUnusedLCIDTransform when
        /// UseFrenchInternational is set.
        /// </summary>
        public static readonly InstallerCulture French_International = new InstallerCulture(100001, "fr-fi");
        public static readonly InstallerCulture German_Germany = new InstallerCulture(1031, "de");
        public static readonly InstallerCulture Greek_Greece = new InstallerCulture(1032, "el");
        public static readonly InstallerCulture Hungarian_Hungary = new InstallerCulture(1038, "hu-hu");
        public static readonly InstallerCulture Italian_Italy = new InstallerCulture(1040, "it");
        public static readonly InstallerCulture Japanese_Japan = new InstallerCulture(1041, "ja");
        public static readonly InstallerCulture Korean_Korea = new InstallerCulture(1042, "ko");
        public static readonly InstallerCulture Norwegian_Bokmal = new InstallerCulture(1044, "no");
        public static readonly InstallerCulture Polish_Poland = new InstallerCulture(1045, "pl-pl");
        public static readonly InstallerCulture Portuguese_Brazil = new InstallerCulture(1046, "pt");
        public static readonly InstallerCulture Portuguese_Portugal = new InstallerCulture(2070, "pt-pt");
        public static readonly InstallerCulture Romanian_Romania = new InstallerCulture(1048, "ro");
        public static readonly InstallerCulture Russian_Russia = new InstallerCulture(1049, "ru-ru");
        public static readonly InstallerCulture Spanish_Spain = new InstallerCulture(1034, "es");
        public static readonly InstallerCulture Swedish_Sweden = new InstallerCulture(1053, "sv-sv");
        public static readonly InstallerCulture Thai_Thailand = new InstallerCulture(1054, "th-th");
        public static readonly InstallerCulture Turkish_Turkey = new InstallerCulture(1055, "tr-tr");


        public static string CultureCodeToCultureString(string cultureCode)
        {
            // An empty code becomes 0, which matches no field, so the lookup throws. A non-numeric
            // string throws in Convert.ToInt32.
            if (string.IsNullOrEmpty(cultureCode)) cultureCode = "0";
            return CultureCodeToCultureString(Convert.ToInt32(cultureCode));
        }

        public static string CultureCodeToCultureString(int cultureCode)
        {
            FieldInfo[] fields = typeof(Cultures).GetFields();
            // The transform is applied before the search, so 3082 resolves to "es" through 1034.
            cultureCode = GetUnusedLCIDTransform(cultureCode);
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(InstallerCulture))
                {
                    InstallerCulture installerCulture = (InstallerCulture)field.GetValue(null);
                    if (installerCulture.CultureCode == cultureCode) return installerCulture.CultureString;
                }
            }
            throw new Exception("Culture code [" + cultureCode + "] could not be resolved");
        }

        public static InstallerCulture CultureCodeToInstallerCulture(int cultureCode)
        {
            FieldInfo[] fields = typeof(Cultures).GetFields();
            cultureCode = GetUnusedLCIDTransform(cultureCode);
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(InstallerCulture))
                {
                    InstallerCulture installerCulture = (InstallerCulture)field.GetValue(null);
                    if (installerCulture.CultureCode == cultureCode) return installerCulture;
                }
            }
            throw new Exception("Culture code [" + cultureCode + "] could not be resolved");
        }

        /// <summary>
        /// This lookup does not apply the transform and compares strings exactly, with case
        /// counting.
        /// </summary>
        public static int CultureStringToCultureCode(string cultureString)
        {
            FieldInfo[] fields = typeof(Cultures).GetFields();
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(InstallerCulture))
                {
                    InstallerCulture installerCulture = (InstallerCulture)field.GetValue(null);
                    if (installerCulture.CultureString == cultureString)
                        return installerCulture.CultureCode;
                }
            }
            throw new Exception("Culture String [" + cultureString + "] could not be resolved");
        }

        public static InstallerCulture CultureStringToInstallerCulture(string cultureString)
        {
            FieldInfo[] fields = typeof(Cultures).GetFields();
            foreach (FieldInfo field in fields)
            {
                if (field.FieldType == typeof(InstallerCulture))
                {
                    InstallerCulture installerCulture = (InstallerCulture)field.GetValue(null);
                    if (installerCulture.CultureString == cultureString)
                        return installerCulture;
                }
            }
            throw new Exception("Culture String [" + cultureString + "] could not be resolved");
        }

        /// <summary>
        /// Returns the transformed code if it is supported. Otherwise it tries the other French
        /// variant (1036 and 3084 stand in for each other), and if that fails it uses
        /// defaultLanguage.
        /// </summary>
        public static int GetSimilarSupportedLanguage(int cultureCode, int defaultLanguage, List<int> supportedLanguages)
        {
            // With UseFrenchInternational set, French codes become 100001 here, so the French swap
            // below cannot match for them.
            cultureCode = GetUnusedLCIDTransform(cultureCode);

            if (supportedLanguages.Contains(cultureCode)) return cultureCode;
            int FoundCultureCode = defaultLanguage;
            if ((cultureCode == 1036) && supportedLanguages.Contains(3084))
            {
                FoundCultureCode = 3084;
            }
            else if ((cultureCode == 3084) && supportedLanguages.Contains(1036))
            {
                FoundCultureCode = 1036;
            }
            return FoundCultureCode;
        }

        //Goes through a list of culture codes and transforms any that share duplicate translations so that they match the correct string
        public static int GetUnusedLCIDTransform(int lcid)
        {
            // 3082 shares its translation with 1034, so it is changed to 1034 before any lookup.
            if (lcid == 3082)
            {
                return 1034;
            }

            if (UseFrenchInternational)
            {
                if ((lcid == 1036) || (lcid == 3084))
                {
                    return French_International.CultureCode;
                }
            }

            return lcid;
        }

        public class InstallerCulture
        {
            public readonly int CultureCode;
            public readonly string CultureString;
            public InstallerCulture(int cultureCode, string cultureString)
            {
                CultureCode = cultureCode;
                CultureString = cultureString;
            }

            public override string ToString()
            {
                return CultureString;
            }

        }
    }
}
