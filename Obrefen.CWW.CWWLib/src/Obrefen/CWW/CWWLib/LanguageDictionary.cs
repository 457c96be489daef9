using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Text;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Multi Language Dictionary (Singleton)
    /// </summary>
    [DataContract]
    public class LanguageDictionary : MarshalByRefObject
    {
        /// <summary>
        /// Get the Singleton LanguageDictionary Object
        /// </summary>
        /// <returns></returns>
        public static LanguageDictionary getInstance(IGlobalSettings gs)
        {
            // The lock covers both the null check and the creation, so concurrent first calls
            // build only one instance; the settings passed on later calls are ignored.
            lock (syncRoot)
            {
                if (singletonLang == null)
                {
                    singletonLang = new LanguageDictionary(gs);
                }
            }

            return singletonLang;
        }

        /// <summary>
        /// Set the Singleton's Language To Use
        /// </summary>
        /// <param name="langID">"en" for English, "de" for Germany, etc.</param>
        public static void SetLanguageID(String langID)
        {
            // LangId is static, so this switches the language for every caller of every instance,
            // overriding the language passed to the lookup methods.
            lock (_lockObj)
            {
                LangId = langID;
            }
        }

        /// <summary>
        /// Returns an empty LanguageDictionary object
        /// </summary>
        private LanguageDictionary()
        {
        }

        /// <summary>
        /// Creates the dictionary for the given global settings.
        /// </summary>
        protected LanguageDictionary(IGlobalSettings gs)
        {
            // m_dict holds one Hashtable per language code plus a shared "Keys" entry mapping
            // upper-case enum names to their (string ID, language) pairs.
            m_dict = new Hashtable();
            m_cwwEnum = new Hashtable();

            GS = gs;
            m_showID = false;
            m_sparseTables = false;
            // The product name is read once here; later changes are not reflected in cached
            // strings because %PRODUCTNAME% is substituted when strings are cached.
            m_productName = Common.getProductName(GS);

            m_strDsn = GS.Dsn;
        }

        /// <summary>
        /// With the m_showID flag set, the returned strings are prefixed
        /// with their ID values.  This is a debugging feature.
        /// </summary>
        [DataMember]
        public bool ShowID
        {
            get
            {
                return m_showID;
            }
            set
            {
                m_showID = value;
            }
        }

        /// <summary>
        /// With the m_sparseTables flag set, the m_dict dictionary will only cache
        /// a single phrase for future use instead of reading and caching the
        /// entire language.  (The SparseTables flag is for reducing memory overhead.)
        /// </summary>
        [DataMember]
        public bool SparseTables
        {
            get
            {
                return m_sparseTables;
            }
            set
            {
                m_sparseTables = value;
            }
        }

        /// <summary>
        /// Will fill in the language table from the data base (m_dict[strLang]) for the received language if it is not already filled.
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="lang"></param>
        /// <param name="langKeys"></param>
        /// <param name="newKeys"></param>
        private void fillTable(String strLang, Hashtable lang, Dictionary<string, List<LanguageStringIDPair>> langKeys, bool newKeys)
        {
            // Each language is stored in its own column named "l_" plus the code, e.g. "de" reads
            // column "l_de".
            String strColumn = "l_" + strLang;

            LanguageDB ld = new LanguageDB(m_strDsn);
            ld.LanguageTable = m_strLanguageTable;

            using (IDataReader dReader = ld.getStringTableForLanguage(strColumn))
            {
                int strID = 0;
                while (dReader.Read())
                {
                    strID = (int)dReader["l_stringID"];
                    // Only the first row for a string ID is kept; later duplicates are ignored.
                    if (!lang.ContainsKey(strID))
                    {
                        // DSC Check
                        if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                            lang.Add(strID, ReplaceStringMnemonics(getDBString(dReader, "l_localizedstring")));
                        else
                            lang.Add(strID, ReplaceStringMnemonics(getDBString(dReader, strColumn)));
                    }

                    // Enum names are stored as read, while the lookups upper-case their input, so
                    // they only match if the table holds upper-case names.
                    string enumName = (string)dReader["l_enumName"];
                    if (!langKeys.ContainsKey(enumName))
                    {
                        List<LanguageStringIDPair> k = new List<LanguageStringIDPair>();
                        k.Add(new LanguageStringIDPair(strID, strLang));
                        langKeys.Add(enumName, k);
                    }
                    else
                    {
                        LanguageStringIDPair k = new LanguageStringIDPair(strID, strLang);
                        // Contains relies on LanguageStringIDPair equality; if that is reference
                        // equality, duplicate pairs can still be added.
                        if (!langKeys[enumName].Contains(k)) langKeys[enumName].Add(k);
                    }
                }
            }
        }

        /// <summary>
        /// Returns string data from database using the IDataReader object passed in, 
        /// and the column passed in.
        /// </summary>
        /// <param name="dReader">a connected IDataReader object for accessing database</param>
        /// <param name="column">the column name requesting data from</param>
        /// <returns>a string retrieved from database</returns>
        public static string getDBString(IDataReader dReader, string column)
        {
            object value = dReader[column];
            // A database NULL becomes an empty string, so ReplaceStringMnemonics never receives
            // null from fillTable.
            if (Convert.IsDBNull(value))
                return "";
            else
                return (string)value;
        }

        /// <summary>
        /// Returns the cached string table for the received language, creating and filling it if needed.
        /// </summary>
        /// <param name="strLang"></param>
        /// <returns></returns>
        private Hashtable getStringTable(String strLang)
        {
            bool langIsNew = true;
            bool keysAreNew = true;
            Hashtable lang;
            // The whole lookup, fill and insert run under one lock so two threads cannot fill or
            // add the same language twice; Add would throw on a duplicate key.
            lock (m_dict)
            {
                lang = (Hashtable)m_dict[strLang];
                Dictionary<string, List<LanguageStringIDPair>> langKeys = (Dictionary<string, List<LanguageStringIDPair>>)m_dict["Keys"];
                if (lang == null)
                    lang = new Hashtable();
                else
                    langIsNew = false;
                if (langKeys == null)
                    langKeys = new Dictionary<string, List<LanguageStringIDPair>>();
                else
                    keysAreNew = false;

                // In sparse mode the new table is registered empty and filled one string at a time
                // by loadString.
                if (!m_sparseTables & langIsNew)
                {
                    fillTable(strLang, lang, langKeys, keysAreNew);
                }
                if (langIsNew)
                    m_dict.Add(strLang, lang);
                // "Keys" shares the key space with language codes, so a language code of "Keys"
                // would collide with it.
                if (keysAreNew)
                    m_dict.Add("Keys", langKeys);
            }

            return lang;
        }

        /// <summary>
        /// Replace string mnemonics in LanguageDictionary
        /// </summary>
        /// <param name="strInput">input string</param>
        /// <returns>string after replacing</returns>
        public string ReplaceStringMnemonics(string strInput)
        {
            strInput = strInput.Replace("%PRODUCTNAME%", m_productName);
            strInput = strInput.Replace("%CRLF%", "\r\n");
            strInput = strInput.Replace("%ASR_SVC_NAME%", "SuppliesAssistant");
            strInput = strInput.Replace("%AMR_SVC_NAME%", "MeterAssistant");
            strInput = strInput.Replace("%SVC_SUITE_NAME%", "SMart eSolutions");
            strInput = strInput.Replace("%STATUS_SVC_NAME%", "StatusAssistant");
            strInput = strInput.Replace("%RMRD_SVC_NAME%", "MaintenanceAssistant");
            return strInput;
        }

        /// <summary>
        /// Will load the localized string from a datareader.
        /// </summary>
        /// <param name="strLang">The language of the strings to be loaded</param>
        /// <param name="rs">datareader of a fetch</param>
        /// <returns></returns>
        public string loadString(String strLang, IDataReader rs)
        {
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;

            Hashtable langTable = getStringTable(strLang);

            // Read without the m_dict lock, but getStringTable has just ensured the entry exists.
            Dictionary<string, List<LanguageStringIDPair>> langKeys = (Dictionary<string, List<LanguageStringIDPair>>)m_dict["Keys"];

            string finalString = null;
            try
            {
                if (langTable != null)
                {
                    // Only the first row of the reader is used; an empty result returns null.
                    if (rs.Read())
                    {
                        int tmpKey = int.Parse(rs["l_stringID"].ToString());
                        string keyName = (string)rs["l_enumName"];
                        // A database NULL in the language column becomes an empty string, as in
                        // fillTable.
                        finalString = ReplaceStringMnemonics(getDBString(rs, "l_" + strLang));

                        // save the string being requested away...
                        lock (m_dict)
                        {
                            if (langTable[tmpKey] == null)
                            {
                                // Writes to langTable and langKeys here happen under the m_dict
                                // lock.
                                langTable.Add(tmpKey, (string)finalString);
                            }
                            else
                            {
                                langTable[tmpKey] = (string)finalString;
                            }
                            string enumName = (string)rs["l_enumName"];
                            if (!langKeys.ContainsKey(enumName))
                            {
                                List<LanguageStringIDPair> k = new List<LanguageStringIDPair>();
                                k.Add(new LanguageStringIDPair(tmpKey, strLang));
                                langKeys.Add(enumName, k);
                            }
                            else
                            {
                                LanguageStringIDPair k = new LanguageStringIDPair(tmpKey, strLang);
                                if (!langKeys[enumName].Contains(k)) langKeys[enumName].Add(k);
                            }
                        }

                    }
                }
            }
            finally
            {
                // The reader is closed here even though the caller opened it, so callers must not
                // reuse it.
                if (rs != null)
                {
                    rs.Close();
                }
            }

            return finalString;
        }

        /// <summary>
        /// Will load a single string from the language table.
        /// </summary>
        /// <param name="strLang">the language of the language table</param>
        /// <param name="stringID">a string ID from the language table</param>
        /// <returns></returns>
        public string loadString(String strLang, int stringID)
        {
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;

            LanguageDB ld = new LanguageDB(m_strDsn);
            ld.LanguageTable = m_strLanguageTable;

            return loadString(strLang, ld.getStringForLanguage(strLang, stringID));
        }

        public string loadString(string strLang, string enumName)
        {
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;

            LanguageDB ld = new LanguageDB(m_strDsn);
            ld.LanguageTable = m_strLanguageTable;

            return loadString(strLang, ld.getStringForLanguage(strLang, enumName));
        }

        /// <summary>
        /// Fetches a localized string
        /// </summary>
        /// <param name="strLang">String representing requested language</param>
        /// <param name="strID">The ID of the String to be fetched</param>
        /// <returns>Localized string</returns>
        public string getString(String strLang, int strID)
        {
            // -1 is the "no string" value also returned by getStringID, so it maps straight to an
            // empty string.
            if (strID == -1)
                return "";
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;
            Hashtable langTable = getStringTable(strLang);

            string finalString = null;
            if (langTable != null)
            {
                finalString = (string)langTable[strID];

                // A cache miss only reaches the database in sparse mode; in full mode the table
                // was already filled, so a miss means the ID does not exist.
                if ((finalString == null) && (m_sparseTables))
                {
                    finalString = loadString(strLang, strID);
                }
            }

            // If string is not found, return empty string to prevent NULL exceptions
            if (finalString == null)
            {
                finalString = "";
            }

            if (m_showID)
            {
                // Debug format, e.g. ID 42 with text "Save" gives "[42] Save".
                return String.Format("[{0}] {1}", strID, finalString);
            }
            else
            {
                return finalString;
            }
        }

        private int GetStringIDByLanguage(string strLang, List<LanguageStringIDPair> idList)
        {
            foreach (LanguageStringIDPair pair in idList)
            {
                {
                    if (pair.languageCode == strLang)
                        return pair.stringID;
                }
            }
            // 0 is returned when the language has no pair; the lookup then uses key 0, which
            // normally yields null.
            return 0;
        }

        public Hashtable getLanguageDictionary(string strLang)
        {
            getStringTable(strLang);
            // Returns the whole shared cache, including other languages and the "Keys" entry, not
            // only the requested language.
            return m_dict;
        }

        /// <summary>
        /// Fetches a localized string
        /// </summary>
        /// <param name="strLang">String representing requested language</param>
        /// <param name="enumName">The enum name of the String to be fetched</param>
        /// <returns>Localized string</returns>
        public string getString(String strLang, string enumName)
        {
            // Throws if enumName is null; keys are compared in upper case.
            string upperCaseEnumName = enumName.ToUpper();

            string finalString = null;
            if (upperCaseEnumName.Length == 0)
                return "";

            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;

            Hashtable langTable = getStringTable(strLang);

            Dictionary<string, List<LanguageStringIDPair>> langKeys = (Dictionary<string, List<LanguageStringIDPair>>)m_dict["Keys"];

            if (langTable != null)
            {
                if (!langKeys.ContainsKey(upperCaseEnumName))
                {
                    if (m_sparseTables)
                        finalString = loadString(strLang, enumName);
                }
                else if (upperCaseEnumName.StartsWith("SDE_CUSTPROP_") && upperCaseEnumName.Length == 14)
                {
                    finalString = loadString(strLang, enumName);
                }
                else
                {
                    finalString = (string)langTable[GetStringIDByLanguage(strLang, langKeys[upperCaseEnumName])];
                }

            }

            // If string is not found, return enumName to prevent NULL exceptions

            if (finalString == null)
            {
                // Falling back to the enum name itself lets callers show the key when a
                // translation is missing.
                finalString = enumName;
            }
            if (m_showID && langKeys.ContainsKey(upperCaseEnumName))
            {
                StringBuilder dispString = new StringBuilder();
                dispString.AppendFormat("[{0}] {1}", GetStringIDByLanguage(strLang, langKeys[upperCaseEnumName]), finalString);
                return dispString.ToString();
            }
            else
            {
                return finalString;
            }
        }

        /// <summary>
        /// GetString DataSet For Send Suppot Utility
        /// </summary>
        /// <param name="enumNames">enum Names</param>
        /// <returns>dataset</returns>
        public DataSet getStringForSendSuppotUtility(String enumNames)
        {
            LanguageDB ld = new LanguageDB(m_strDsn);
            return ld.getStringForSendSuppotUtility(enumNames);
        }

        /// <summary>
        /// GetString DataSet For Send Suppot Utility
        /// </summary>
        /// <param name="enumNames">enum Names</param>
        /// <param name="langName">lang Name</param>
        /// <returns>dataset</returns>
        public DataSet getStringForSendSuppotUtility(String enumNames, String langName)
        {
            LanguageDB ld = new LanguageDB(m_strDsn);
            return ld.getStringForSendSuppotUtility(enumNames, langName);
        }

        /// <summary>
        /// Returns -1 for an empty or unknown name, matching the value getString(int) treats as no
        /// string.
        /// </summary>
        public int getStringID(String strLang, string enumName)
        {
            string upperCaseEnumName = enumName.ToUpper();
            string finalString = null;
            if (upperCaseEnumName.Length == 0)
                return -1;

            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;

            Hashtable langTable = getStringTable(strLang);

            Dictionary<string, List<LanguageStringIDPair>> langKeys = (Dictionary<string, List<LanguageStringIDPair>>)m_dict["Keys"];

            if ((langTable != null) && (langKeys.ContainsKey(upperCaseEnumName)))
                return GetStringIDByLanguage(strLang, langKeys[upperCaseEnumName]);
            else
                // return -1 if nothing was found.
                return -1;

        }

        /// <summary>
        /// Alias for getString ( String strLang, int strID ) above
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="strID"></param>
        /// <returns></returns>
        public String getStringById(String strLang, int strID)
        {
            return getString(strLang, strID);
        }

        /// <summary>
        /// <para>Replaces the following method call in the displays</para>
        /// <para>langObject.getString(Session["browserLanguage"].ToString(), "NEW" );</para>
        /// <para>with</para>
        /// <para>langObject.getStringByEnumName(Session["browserLanguage"].ToString(), "NEW" );</para>
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="enumName"></param>
        /// <returns></returns>
        public string getStringByEnumName(String strLang, string enumName)
        {
            return getString(strLang, enumName);
        }
        /// <summary>
        /// Returns the localized strings for the localization enums attached to the given enum value
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="enumTypeName"></param>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public string getStringByCwwEnumName(String strLang, string enumTypeName, string enumValue)
        {
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLang, StringComparison.InvariantCultureIgnoreCase)))
                strLang = LangId;
            string enumStrTest = enumValue;
            string keyName = string.Format("{0}_{1}", enumTypeName, enumValue);
            // Attribute lookups are cached per "type_value" key, e.g. "Color_Red"; the cache is
            // never cleared.
            if (m_cwwEnum[keyName] == null)
            {
                string localizeEnumName = string.Empty;
                List<Obrefen.CWW.Discovery.ConfigSet.CwwEnumFieldAttribute> enumAttributes = CwwEnumHelper.GetCwwEnumFieldAttributes(enumTypeName, enumValue);
                if (null != enumAttributes && enumAttributes.Count > 0)
                {
                    StringBuilder localizeEnums = new StringBuilder();
                    foreach (Obrefen.CWW.Discovery.ConfigSet.CwwEnumFieldAttribute attrib in enumAttributes)
                    {
                        localizeEnums.AppendFormat("{0},", attrib.LocalizationEnum);
                    }
                    // Several localization enums are joined by commas, e.g. "A,B", and each word
                    // is translated separately by getAllStringsByEnumName.
                    localizeEnumName = localizeEnums.ToString().TrimEnd(',');

                    enumStrTest = localizeEnumName;
                }
                else enumStrTest = enumValue;

                // Unguarded Add on a shared Hashtable; two threads missing the same key together
                // can both try to add it.
                m_cwwEnum.Add(keyName, enumStrTest);
            }
            else enumStrTest = m_cwwEnum[keyName].ToString();
            return getAllStringsByEnumName(strLang, enumStrTest);
        }


        public string getLanguageByLangID(int intLangID)
        {
            string strLang = null;
            switch (intLangID)
            {
                // Index order 0 to 6 must match the numeric language IDs stored by callers;
                // unknown values fall back to English.
                case 0: strLang = "en";
                    break;
                case 1: strLang = "de";
                    break;
                case 2: strLang = "es";
                    break;
                case 3: strLang = "fr";
                    break;
                case 4: strLang = "it";
                    break;
                case 5: strLang = "pt";
                    break;
                case 6: strLang = "ja";
                    break;
                default: strLang = "en";
                    break;
            }
            return strLang;
        }

        /// <summary>
        /// Replaces every word in the message with its localized string
        /// </summary>
        /// <param name="strLangID"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public string getAllStringsByEnumName(string strLangID, string strMessage)
        {
            // always use the preconfigured language instead of Browser.Language
            if ((LangId != null) && (!LangId.Equals(strLangID, StringComparison.InvariantCultureIgnoreCase)))
                strLangID = LangId;
            // "\w*" also yields zero-length matches between words, which the length check skips.
            System.Text.RegularExpressions.Regex test = new System.Text.RegularExpressions.Regex("\\w*");
            System.Text.RegularExpressions.MatchCollection match = test.Matches(strMessage);
            for (int i = 0; i < match.Count; i++)
            { 
                if (match[i].Length > 0) 
                {
                    // Replace works on substrings, so translating one word also changes the same
                    // text inside longer words later in the message.
                    strMessage = strMessage.Replace(match[i].ToString(), getStringByEnumName(strLangID, match[i].ToString()));
                }
            }
            return strMessage;
        }

        #region Private/Protected Members

        [DataMember]
        public IGlobalSettings GS;

        private static object _lockObj = new object(); // required for instance locking
        private static string LangId = null;

        private bool m_showID;
        private bool m_sparseTables;
        private String m_productName;
        /// <summary>
        /// Set from the settings DSN in the constructor; the empty value is only seen through the
        /// private constructor.
        /// </summary>
        private string m_strDsn = "";
        /// <summary>
        /// Brackets are needed because "language" is a reserved word in SQL Server.
        /// </summary>
        private string m_strLanguageTable = "[language]";

        private static LanguageDictionary singletonLang = null;
        private static readonly object syncRoot = new object();

        private Hashtable m_cwwEnum;
        #endregion

        #region Protected Members

        protected Hashtable m_dict;

        #endregion
    }
}
