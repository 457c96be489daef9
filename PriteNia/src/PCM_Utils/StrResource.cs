using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Text;
using System.Reflection;

namespace PCM_Utils
{
    /// <summary>
    /// Looks up labels and messages from per-language resource sets loaded once from a separate
    /// resource assembly. All state is static and shared by every caller in the process.
    /// </summary>
    public class StrResource
    {
        private static string m_Language = String.Empty;
        private static System.Reflection.Assembly rsrcAssembly = null;
        private static Dictionary<string, ResourceManager> m_SupportedLanguageResourceManagers = new Dictionary<string, ResourceManager>();
        private static System.Resources.ResourceManager rmLbl = null;
        private static System.Resources.ResourceManager rmMsg = null;
        private static bool m_SupportedLanguageResourceManagersInitAttempted = false;
        private static bool m_resourceManagerLblInitAttempted = false;
        private static bool m_resourceManagerMsgInitAttempted = false;

        // added to sync access to object resources
        private static object m_lock = new object();


        /// <summary>
        /// Read only when the label and message managers are first built. Setting it after the
        /// first GetLabel or GetMessage call has no effect on those two managers.
        /// </summary>
        public static string Language
        {
            set
            {
                m_Language = value;
            }
            get
            {
                return m_Language;
            }
        }
        

        /// <summary>
        /// Returns the message text for the current Language, or msgName itself when no manager
        /// exists or the key is missing. The init flag is set before creation, so a failed first
        /// attempt is never retried.
        /// </summary>
        public static string GetMessage(string msgName)
        {
            string sMsg = msgName;

            try
            {

                // create resource manager for specified language once
                if (!m_resourceManagerMsgInitAttempted)
                {
                    // record creation attempt
                    m_resourceManagerMsgInitAttempted = true;

                    // attempt message resource manager creation
                    rsrcAssembly = PCUtil.ProcessUtil.GetLangResourceAssembly();
                    // Any exception here is swallowed, leaving rmMsg null so every later call
                    // falls back to returning msgName.
                    rmMsg = new ResourceManager("PrintClientSrv.Message_" + m_Language, rsrcAssembly);
                }
                
            }
            catch
            {

            }

            // default to base language if resource manager is null or message file open failed
            if (rmMsg != null)
            {
                try
                {
                    sMsg = rmMsg.GetString(msgName);
                }
                catch (MissingManifestResourceException)
                {
                    sMsg = null;
                }
            }

            // resource not found in language-specific or base resources so default to passed in label
            if (sMsg == null)
            {
                sMsg = msgName;
            }

            return sMsg;
        }

        /// <summary>
        /// Adds one label manager per supported language. A duplicate language name in the list
        /// makes Add throw, stopping registration of the remaining languages.
        /// </summary>
        private static void InitializeSupportedLanguageResourceManagers()
        {

            Assembly rsrcAssembly = PCUtil.ProcessUtil.GetLangResourceAssembly();
            List<string> supportedLangList = PCUtil.ProcessUtil.GetSupportedLanguages();
            for (int i = 0; i < supportedLangList.Count; i++)
            {
                ResourceManager rmLabelPerLang = new ResourceManager("PrintClientSrv.Label_" + supportedLangList[i], rsrcAssembly);
                m_SupportedLanguageResourceManagers.Add(supportedLangList[i], rmLabelPerLang);
            }
        }

        /// <summary>
        /// Returns the label from the given language's manager, falling back to the Language-based
        /// GetLabel when that language has no manager.
        /// </summary>
        public static string GetLabel(string lblName, string language)
        {
            string sLbl = String.Empty;

            // Initialize resource managers for each of the supported languages once.  
            // This is done to avoid file IO (reading the resource file header) each time a resourceManager object is created.
            try
            {
                // The lock only guards one-time initialization. Lookups below read the dictionary
                // without it, which relies on it not changing after this block.
                lock (m_lock)
                {
                    if (!m_SupportedLanguageResourceManagersInitAttempted)
                    {
                        // Set before initializing so a failure is logged once and not retried. The
                        // dictionary then keeps whatever languages were added before the failure.
                        m_SupportedLanguageResourceManagersInitAttempted = true;
                        InitializeSupportedLanguageResourceManagers();
                    }
                }
            }
            catch (Exception e)
            {
                EventLogger.getInstance().WriteEntry("Exception caught in StrResource.GetLabel " + e + "", EventLogger.LogLevelEnum.ERROR,
                                                         EventLogger.XPAEventLogEventId.GET_LABEL_EXCEPTION);
            }

            ResourceManager lclRMThisLabel = null;
            // A null language makes TryGetValue throw ArgumentNullException.
            m_SupportedLanguageResourceManagers.TryGetValue(language, out lclRMThisLabel);

            if (lclRMThisLabel != null)
            {
                // A key missing from a found manager yields null, not lblName, unlike the
                // single-argument overload.
                sLbl = lclRMThisLabel.GetString(lblName);
            }
            else
            {
                // assume resource is to be found in the current thread's culture label file
                sLbl = GetLabel(lblName);
            }
            return sLbl;
        }

        /// <summary>
        /// Returns the label for the current Language, or lblName when no manager exists or the key
        /// is missing.
        /// </summary>
        public static string GetLabel(string lblName)
        {
            string sLbl = null;
            string strWorkingDir = System.AppDomain.CurrentDomain.BaseDirectory.ToString();

            string sPrinterName = string.Empty;

            // create resource manager for specified language once
            try
            {
                if (!m_resourceManagerLblInitAttempted)
                {
                    // record creation attempt
                    m_resourceManagerLblInitAttempted = true;

                    // attempt label resource manager creation
                    rsrcAssembly = PCUtil.ProcessUtil.GetLangResourceAssembly();
                    rmLbl = new ResourceManager("PrintClientSrv.Label_" + m_Language, rsrcAssembly);
                }
            }
            catch (System.Exception e)
            {
                // On a failed first initialization this call returns the exception text instead of
                // a label. Later calls skip initialization and return lblName.
                return e.ToString() + "      " + sPrinterName;
            }

            // default to base language if resource manager is null or label file open failed
            if (rmLbl != null)
            {
                try
                {
                    sLbl = rmLbl.GetString(lblName);
                }
                catch (MissingManifestResourceException)
                {
                    sLbl = null;
                }
            }

            // resource not found in language-specific or base resources so default to passed in label
            if (sLbl == null)
            {
                sLbl = lblName;
            }

            return sLbl;
        }

        /// <summary>
        /// Extracts up to but not including passed in string
        /// </summary>
        /// <param name="lclString"></param>        
        /// <param name="srchString"></param>
        /// <param name="lastInstance">determines whether extraction is up to 
        /// first instance or last instance</param>
        /// <returns></returns>
        public static string TruncateToStr(string lclString, string srchString, bool lastInstance)
        {
            // Returns lclString unchanged when srchString does not occur. An empty srchString is
            // found at index 0 for a first search, giving an empty result.
            string sNewStr = lclString;

            int i = 0;

            // get first instance of search string
            if (!lastInstance)
            {
                i = lclString.IndexOf(srchString);
            }
            // get last instance of search string
            else
            {
                i = lclString.LastIndexOf(srchString);
            }

            // search string found
            if (i >= 0)
            {
                // truncate up to but not including search string
                sNewStr = lclString.Remove(i, lclString.Length - i);
            }

            return sNewStr;
        }
    }
}
