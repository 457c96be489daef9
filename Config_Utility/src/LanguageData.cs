using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using System.Reflection;
using System.Resources;

using ILangData = Obrefen.GARDETRA.WinFormsControls.ILangData;

namespace Config_Utility
{
    /// <summary>
    /// This class returns language strings from the language.resx files.
    /// </summary>
    internal sealed class LanguageData : ILangData
    {
        #region member var
        private const string LOOK_UP_TABLE = "Config_Utility.languageMap";

        //singleton reference
        private static LanguageData m_langData = null;

        private static Obrefen.GARDETRA.WinFormsControls.Resources m_languageTable = null;
        private static Obrefen.GARDETRA.WinFormsControls.Resources m_lookUpTable = null;
        private static Dictionary<string, int> m_dictStringIDs = new Dictionary<string, int>();
        private static string m_ResourceName = string.Empty;
        #endregion


        #region LanguageData
        /// <summary>
        /// private constructor ensures the singleton property
        /// read the file into a string for future processing
        /// </summary>
        private LanguageData()
        {
            // set the lookup table up
            getLookUpTable();
        }
        #endregion

        #region getInstance

        public static LanguageData getInstance(string resourceName)
        {
            // The name is stored on every call, but getResources caches its table on first use, so
            // only the name set before that first use takes effect.
            m_ResourceName = resourceName;
            if (m_langData == null)
            {
                // The constructor loads the lookup table, so the reverse dictionary is filled
                // before GetStringID can run.
                m_langData = new LanguageData();
            }
            return m_langData;

        }
        #endregion

        /// <summary>
        /// Retrieves the resource file for the current class and names
        /// it as instructed.
        /// </summary>
        /// <returns></returns>
        private Obrefen.GARDETRA.WinFormsControls.Resources getResources()
        {
            if (m_languageTable == null)
            {
                m_languageTable = new Obrefen.GARDETRA.WinFormsControls.Resources(
                        System.Reflection.Assembly.GetExecutingAssembly(), m_ResourceName);
            }
            return m_languageTable;
        }


        /// <summary>
        /// Retrieves the language_Map which is the map between text
        /// and ids
        /// </summary>
        /// <returns></returns>
        private Obrefen.GARDETRA.WinFormsControls.Resources getLookUpTable()
        {
            if (m_lookUpTable == null)
            {
                m_lookUpTable = new Obrefen.GARDETRA.WinFormsControls.Resources(
                        System.Reflection.Assembly.GetExecutingAssembly(), LOOK_UP_TABLE);

                PopulateStringIDDictionary();
            }
            return m_lookUpTable;
        }


        /// <summary>
        /// Get all Enumerable id's store in dictionary
        /// </summary>
        private void PopulateStringIDDictionary()
        {
            m_dictStringIDs.Clear();

            // The map is read for the UI culture current at first load and is never refreshed
            // after that.
            System.Collections.IDictionaryEnumerator enumer = m_lookUpTable.GetResourceSet(Thread.CurrentThread.CurrentUICulture, false, true).GetEnumerator();

            while (enumer.MoveNext())
            {
                // Each map entry stores a numeric ID as its key and a resource key as its value,
                // so this builds the reverse map. A repeated resource key makes Add throw, and a
                // non-numeric ID makes int.Parse throw.
                m_dictStringIDs.Add(enumer.Value.ToString(), int.Parse(enumer.Key.ToString()));
            }

        }

        #region GetString

        /// <summary>
        /// Retrieves the string associated with this particular ID 
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="stringID"></param>
        /// <returns></returns>
        public string GetString(string lang, int stringID)
        {
            string key = string.Empty;
            string retString = string.Empty;
            // A negative ID returns an empty string without touching either table.
            if (stringID >= 0)
            {
                Obrefen.GARDETRA.WinFormsControls.Resources lookUpTable = getLookUpTable();
                Obrefen.GARDETRA.WinFormsControls.Resources resourceFile = getResources();
                // The ID is turned into its decimal text, for example 42 becomes "42", to find the
                // resource key. That key then selects the localized text.
                key = lookUpTable.GetString(stringID.ToString());
                retString = resourceFile.GetString(key);
            }

            return retString;
        }

        /// <summary>
        /// returns the language text for a particular enumerator
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public string GetString(string lang, string enumName)
        {

            // Resource keys are upper case, so "sde_yes" finds SDE_YES. An empty name returns an
            // empty string.
            string enumID = enumName.ToUpper();
            string retString = string.Empty;
            if (enumID.ToUpper().Length > 0)
            {
                retString = getResources().GetString(enumID);
            }
            return retString;

        }
        #endregion
        #region getStringID
        /// <summary>
        /// retrieves the string ID from the enumerater
        /// this works by reverse lookup.
        /// </summary>
        /// <param name="lang"></param>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public int GetStringID(string lang, string enumName)
        {

            int stringID = -1;

            // This lookup uses the name exactly as given and is case-sensitive. A name absent from
            // the map returns -1, and an empty name returns -1.
            if (enumName.ToUpper().Length > 0)
                return m_dictStringIDs.TryGetValue(enumName, out stringID) ? stringID : -1;

            return stringID;
        }

        #endregion
    }

}
