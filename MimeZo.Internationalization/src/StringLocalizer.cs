using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Text.RegularExpressions;
using Obrefen.CWW.CWWLib;
using MimeZo.ServiceWrapper;
using System.Web.Hosting;
using MimeZo.Core;
using MimeZo.SecurityProvider;

namespace MimeZo.Internationalization
{
    /// <summary>
    /// Used to get the localized strings for clients.
    /// </summary>
    public class StringLocalizer
    {
        /// <summary>
        /// the source dictionary, denote the current language
        /// </summary>
        protected static Hashtable m_dict;
        /// <summary>
        /// Holds the key and string tables of whichever language was loaded last, shared by all
        /// requests and languages. A cache hit in m_dict is only used while this is non-null.
        /// </summary>
        private static LanguageData m_languageData;
        /// <summary>
        /// Guards m_dict and m_languageData during a lookup.
        /// </summary>
        private static readonly object m_lock = new object();
        /// <summary>
        /// get localized string by key name
        /// </summary>
        /// <param name="enumName">the key name</param>
        /// <returns>localized string</returns>
        /// <remarks>
        /// Set 'maxLength' to the max length of each word that should be kept.
        /// If you want to display the full length of the word,maybe you don't need
        /// to set it.If set,the exceeding part will be replaced as '...'.
        /// For Example:
        /// string test = "This is a test.";
        /// StringLocalizer.getString(test, 100);
        /// The String "This is a test." will be displayed fully.
        /// But if you do this:
        /// StringLocalizer.getString(test, 7);
        /// The String "This..." will be displayed, not the whole string.
        /// </remarks>
        public static string getString(string enumName, int maxLength = 0)
        {
            // Per-language table from m_dict, or a fresh copy of the loaded table when the cache
            // has no entry for this language.
            Hashtable ht = null;
            if (String.IsNullOrEmpty(enumName))
            {
                return string.Empty;
            }
            // Lookups use the upper-cased key, but LoadString and the final fallback use enumName
            // exactly as passed.
            string keyName = enumName.ToUpper();
            String strMessage = null;
            // Stays true only when the cached lookup was not attempted, so a language is added to
            // m_dict at most once and only from that path.
            bool bAutoAdd = true;
            if (keyName.Length == 0)
            {
                return string.Empty;
            }
            string strSubLang = string.Empty;
            string strLang = getLanguageID(out strSubLang, HttpContext.Current.Request, HttpContext.Current);
            lock (m_lock)
            {
             if (m_dict != null)
                ht = (Hashtable)m_dict[strLang];
            if (m_languageData != null && ht != null && strMessage == null)
            {
                bAutoAdd = false;

                if (m_languageData.KeySet.ContainsKey(keyName))
                {
                    // An ID of 0 from GetStringIDByLanguage means no pair for this language; a
                    // null text falls through and the language data is loaded again.
                    strMessage = (String)ht[GetStringIDByLanguage(strLang, m_languageData.KeySet[keyName])];
                    if (strMessage != null)
                    {
                        return GetEllipsisString(strMessage, maxLength);
                    }
                }
            }

            // Reached on any cache miss. It replaces the shared m_languageData with this
            // language's data.
            m_languageData = LibCommonServiceProvider.GetLanguageDictionary(strLang);
            ht = new Hashtable(m_languageData.LanguageSet);
            if (bAutoAdd)
            {
                if (m_dict == null)
                    m_dict = new Hashtable();
                if (!m_dict.ContainsKey(strLang))
                    m_dict.Add(strLang, ht);
            }

            if (ht != null)
            {
                // Keys absent from the key set are asked of the service by name.
                if (!m_languageData.KeySet.ContainsKey(keyName))
                {
                    strMessage = LibCommonServiceProvider.Instance.
                        LoadString(strLang, enumName);
                }
                else if (keyName.StartsWith("SDE_CUSTPROP_") && keyName.Length == 14)
                {
                    strMessage = LibCommonServiceProvider.Instance.LoadString(strLang, enumName);
                }
                else
                {
                    strMessage = (string)ht[GetStringIDByLanguage
                        (strLang, m_languageData.KeySet[keyName])];
                }
            }
            }
            // With no text found, the key itself is shown in its original case, so a missing
            // translation stays visible and readable.
            if (strMessage == null)
            { strMessage = enumName; }

            return GetEllipsisString(strMessage, maxLength);
        }

        public static string getStatusString(int strID)
        {
            // The out value is overwritten by getLanguageID; only the returned language is used.
            String strLang = "";
            return LibCommonServiceProvider.GetString(getLanguageID(out strLang, HttpContext.Current.Request, HttpContext.Current), strID);
        }

        private static int GetStringIDByLanguage(string strLang, List<LanguageStringIDPair> idList)
        {
            foreach (LanguageStringIDPair item in idList)
            {
                if (item.languageCode == strLang)
                {
                    return item.stringID;
                }
            }
            // 0 is returned when no pair has this language code.
            return 0;
        }

        /// <summary>
        /// Gets Language ID from Language Settings
        /// </summary>
        /// <returns>String value containing Language ID</returns>
        public static String getLanguageID()
        {
            string subLang = string.Empty;
            return getLanguageID(out subLang, HttpContext.Current.Request, HttpContext.Current);
        }

        /// <summary>
        /// Gets Language ID from Language Settings
        /// </summary>
        /// <returns>String value containing Language ID</returns>
        private static String getLanguageID(out String strSubLanguage, HttpRequest Request, HttpContext Context)
        {
            string strDefaultLanguage = "en";
            strSubLanguage = String.Empty;

            if (string.IsNullOrEmpty(Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"]) == true)
            {
                return strDefaultLanguage;
            }
            try
            {
                string[] HTTP_ACCEPT_LANGUAGEs = Request.ServerVariables["HTTP_ACCEPT_LANGUAGE"].Split(new char[] { ',' });

                string[] lang_strs = ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["lang_str"].
                    Split(new char[] { ',' });
                string[] lang_ids = ((System.Collections.Specialized.NameValueCollection)Context.GetSection("appSettings"))["lang_id"].
                    Split(new char[] { ',' });

                int HTTP_ACCEPT_LANGUAGEsNum = HTTP_ACCEPT_LANGUAGEs.GetLength(0);
                int lang_str_num = lang_strs.GetLength(0);

                String strTmpLanguage = String.Empty;
                String strLanguage = String.Empty;
                String strSubLang = String.Empty;

                for (int i = 0; i < HTTP_ACCEPT_LANGUAGEsNum; i++)
                {
                    strTmpLanguage = String.Empty;
                    strLanguage = String.Empty;
                    strSubLang = String.Empty;

                    // Drops the ";q=..." quality part so only the tag remains.
                    if (HTTP_ACCEPT_LANGUAGEs[i].IndexOf(";") >= 0)
                        strTmpLanguage = CommonDB.Escape(HTTP_ACCEPT_LANGUAGEs[i].Substring(0, HTTP_ACCEPT_LANGUAGEs[i].IndexOf(";")));
                    else
                        strTmpLanguage = CommonDB.Escape(HTTP_ACCEPT_LANGUAGEs[i]);
                    // An entry shorter than two characters throws ArgumentOutOfRangeException
                    // here, and the catch below returns "en" for the whole header, not just that
                    // entry.
                    strLanguage = CommonDB.Escape(strTmpLanguage.Substring(0, 2));

                    if (strTmpLanguage.IndexOf("-") >= 0)
                        strSubLang = CommonDB.Escape(strTmpLanguage.Substring(strTmpLanguage.IndexOf("-") + 1));

                    for (int j = 0; j < lang_str_num; j++)
                    {
                        // Only the first two letters of each configured entry take part, so
                        // "fr-FR" also accepts "fr-BE" or "fr".
                        if (strLanguage == lang_strs[j].Substring(0, 2))
                        {
                            strSubLanguage = CommonDB.Escape(strSubLang);
                            return CommonDB.Escape(strLanguage);
                        }
                    }
                }
            }
            catch (System.ArgumentNullException)
            {
                //return the default language
                return strDefaultLanguage;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                //return the default language
                return strDefaultLanguage;
            }
            catch (System.IndexOutOfRangeException)
            {
                // return the default language
                return strDefaultLanguage;
            }
            return strDefaultLanguage;
        }

        public static string GetLocalizedCwwEnumFieldAttribute(Type enumType, int enumValue)
        {
            string localizedValue = String.Empty;
            CwwEnumFieldAttribute attribute = MimeZo.Core.CwwEnumHelper.GetCwwEnumFieldAttribute(enumType, enumValue);
            if (attribute != null)
                localizedValue = getString(attribute.LocalizationEnum);
            return localizedValue;
        }

        ///<summary>
        /// This function will replace every word in "strMessage" with the localized string of that word as enumName.
        ///</summary>
        public static String getAllStringsByEnumName(String strMessage)
        {
            Regex rgx2 = new Regex(@"\w*");
			MatchCollection mCollection = rgx2.Matches(strMessage);
			int mCount = mCollection.Count;
			for (int i = 0; i < mCount; ++i)
			{
				// \w* also yields empty matches between words; these are skipped.
				if(mCollection[i].Length>0)
				{
					// Replace swaps every occurrence of the word in the whole message, including
					// where it appears inside a longer word.
					strMessage = strMessage.Replace(mCollection[i].ToString(), getString(mCollection[i].ToString()));
				}
			}
            return strMessage;
        }

        public static String getString(String strLang, String enumName)
        {
            // Unlike the one-argument overload, this result is HTML-encoded.
            return SecurityCommon.HttpUtilityHtmlEncode(GlobalSettings.getInstance().LangObject.getString(strLang, enumName));
        }

        /// <summary>
        /// Returns the specified string, truncating it to no longer than the specified maximum length.
        /// Truncated strings will have ellipsis appended.
        /// 1) Strings will not truncate in the middle of a word. 
        /// They will truncate such that the end of the kept portion will 
        /// be immediately (disregarding whitespace) before the first space 
        /// character that would put the kept portion's length over the maximum.
        /// 2) If the kept portion of a string has no whitespace characters, the first maxLength -3 characters will be kept
        /// </summary>
        /// <param name="theString">The string to truncate</param>
        /// <param name="theMaxLength">The maximum length of a string. If 0 is specified (the default), string will not truncate at all</param>
        /// <returns>If a maximum length is specific and theString is longer than theMaxLength
        /// the beginning of theString will be returned with ellipsis added.
        /// Otherwise theString is returned unchanged.</returns>
        public static string GetEllipsisString(string theString, int theMaxLength = 0)
        {
            //if maxLength is 0, return the original string
            if (theMaxLength <= 0)
                return theString;

            //if no string was passed in, return the empty string
            if (String.IsNullOrEmpty(theString))
                return theString;

            // if the length of the string is not bigger than theMaxLength, return the original string
            if (theString.Length <= theMaxLength)
                return theString;

            // Only used unchanged when no space break is found and theMaxLength is 3 or less, in
            // which case the full string comes back untruncated.
            string retVal = theString;
            bool foundABreak = false;

            //start at the last character of our desired response and look for 
            //the first space character we find after that character.
            //If we find one, then change our the retVal to all the text before that
            //space character and add ellipsis.
            for (int i = theMaxLength - 1; i > 0; i--)
            {
                // Cutting at a space at index i gives a result of i + 3 characters, so i + 3 <=
                // theMaxLength keeps it within the limit. For "This is a test." and 7, the space
                // at index 4 gives "This...". A space at index 0 is never used, since the loop
                // stops at 1.
                if (theString[i] == ' ' && i + 3 <= theMaxLength)   //is this character a space and will adding the ellipsis not put us over theMaxLength
                {
                    retVal = theString.Substring(0, i) + "...";
                    foundABreak = true;
                    break;
                }
            }

            //if we were unable to find a space character that was short enough
            //to create our full truncated string, then truncate at the maximum desired
            //length minus three (for the ellipsis). 
            if (!foundABreak && theMaxLength > 3)//we want to add ellipsis, so we don't need to subtract 3 if the maxLength was 3 or less
            {
                // A string with no usable space is cut mid-word: with a limit of 10,
                // "Supercalifragilistic" becomes "Superca...".
                retVal = retVal.Substring(0, theMaxLength - 3) + "...";
            }

            return retVal;
        }
    }
}
