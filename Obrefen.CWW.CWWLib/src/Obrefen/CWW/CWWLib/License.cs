using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using BRITERIO;

using MimeZo.Services.API.Client;
using Microsoft.Win32;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// License - Convert the License checking to XLM Client API
    /// 
    /// This will check the license for CWW program.
    /// </summary>
    public class License : Base
    {
        private const byte TRIAL_MANAGEMENT_SOLUTION_ID = 1;
        private const string CWW_LICENSE_ID = "{6C94B4B0-D286-495E-AE99-15EC13AC3F23}";

        private ClientLicense m_clientLicense;
        private string m_strError = "";
        private string m_lockCode = "";
        private Boolean m_initialized = false;

        [Obsolete("Don't use License(); use License( GlobalSettings GS ) instead")]
        public License()
            : base()
        {
            if (CWWPro)
                Init();
        }

        public License(IGlobalSettings GS)
            : base(GS)
        {
            if (CWWPro)
                Init();
        }

        private void Init()
        {
            try
            {
                m_clientLicense = new ClientLicense();

                // Set before FetchLock so a failing fetch is not retried on every IsLicensed call.
                m_initialized = true;
                bool GenerateNewIdentifier = Convert.ToBoolean(GS.getValue("gs_generateNewLicenseIdentifier"));

                if (GenerateNewIdentifier)
                {
                    m_lockCode = m_clientLicense.FetchLock(TRIAL_MANAGEMENT_SOLUTION_ID, CWW_LICENSE_ID, DateTime.Now.AddDays(14), true);
                    // The flag is reset after one forced fetch so later starts reuse the existing
                    // lock code.
                    GlobalSettings.getInstance().setValue("gs_generateNewLicenseIdentifier", "False");
                }
                else
                {
                    m_lockCode = m_clientLicense.FetchLock(TRIAL_MANAGEMENT_SOLUTION_ID, CWW_LICENSE_ID, DateTime.Now.AddDays(14));
                }
            }
            catch (BRITERIO.XLMException ex)
            {
                this.m_strError = ex.ToString();

                // A missing licence code storage is expected before first licensing, so it is
                // recorded but not logged.
                if (ex.Message.ToString() != "CRMIDKeyLicenseCodeStorageMissing")
                {
                    Logger.logError(String.Format("Received an error from XLMClient Init: {0}", ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Check whether the program is licensed
        /// </summary>
        public bool IsLicensed
        {
            get
            {
                // Only the CWWPro edition is licence checked; other editions always count as
                // licensed.
                if (!CWWPro)
                    return true;  // should always return true in CMP;

                if (!m_initialized)
                    Init();

                try
                {
                    return ClientLicense.IsLicensed(CWW_LICENSE_ID);
                }
                catch (BRITERIO.XLMException ex)
                {
                    this.m_strError = ex.ToString();

                    if (ex.Message.ToString() != "CRMIDKeyLicenseCodeStorageMissing")
                    {
                        ErrorLog.getInstance().logError(String.Format("Received an error from XLMClient: {0}", ex.ToString()));
                    }

                    return false;
                }
            }
        }

        /// <summary>
        /// if error occurred
        /// </summary>
        public string ErrorString
        {
            get
            {
                return this.m_strError;
            }
        }

        /// <summary>
        /// Current Lockcode
        /// </summary>
        public string LockCode
        {
            get
            {
                return this.m_lockCode;
            }
        }

        /// <summary>
        /// Old Lockcode if exists; otherwise, return "";
        /// </summary>
        public string OldLockCode
        {
            get
            {
                if (CWWPro)
                    return ClientLicense.GetUsedLicenseCodes(CWW_LICENSE_ID).Lock;
                else return "";
            }
        }

        /// <summary>
        /// Return the expiration date of the license
        /// </summary>
        public DateTime ExpirationDate
        {
            get
            {
                if (!CWWPro)
                    return DateTime.MinValue;

                ClientLicense.LockKeyPair lockKeyPair = ClientLicense.GetUsedLicenseCodes(CWW_LICENSE_ID);
                // No key means no licence is installed, so the minimum date stands for "no expiry
                // known".
                if (lockKeyPair.Key == null || lockKeyPair.Key.Trim().Length == 0)
                {
                    return DateTime.MinValue;
                }

                // Need to create registry path in order to call XLM function to retrieve expiration date

                string cwwLicenseId = CWW_LICENSE_ID;
                // The registry path uses the licence GUID without braces, dashes or spaces, i.e.
                // 32 hex characters.
                string cwwLicenseIdNoBrackets = cwwLicenseId.Replace(" ", "").Replace("-", "").Replace("{", "").Replace("}", "");
                string registryPath = GetCommonProgramFilesFolder() + "\\Obrefen\\" + cwwLicenseIdNoBrackets;

                KeyDecryptor keyDecryptor = new KeyDecryptor();
                keyDecryptor.RegistryPath = registryPath;
                keyDecryptor.RetreiveKey();

                return IKey.CovertDiffToDate(((IKey)keyDecryptor).DateDiff1);
            }
        }

        /// <summary>
        /// Return the Common Program Files folder
        /// </summary>
        /// <returns></returns>
        public static string GetCommonProgramFilesFolder()
        {
            // MySpecialEnvironmentFolder does not exist...CommonProgramFiles is the closest.
            string commonFilesStr = "";
            // On 64-bit systems the value is read from the registry directly, presumably to get
            // the native rather than the 32-bit folder.
            if (Is64Bit())
            {
                commonFilesStr = Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion", false, "CommonFilesDir", ""));
                return commonFilesStr;
            }
            else
                {
                    return Environment.GetFolderPath(System.Environment.SpecialFolder.CommonProgramFiles);
                }
        }

        /// <summary>
        /// Determine whether the Operating System is run as 64 bit
        /// </summary>
        /// <returns></returns>
        public static bool Is64Bit()
        {
            try
            {
                string processorArchitecture = Convert.ToString(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                @"system\CurrentControlSet\Control\Session Manager\Environment")
                .GetValue("PROCESSOR_ARCHITECTURE"));
                // Only AMD64 and IA64 count as 64 bit; any other value or a read error gives
                // false.
                if (processorArchitecture.Equals("AMD64") || processorArchitecture.Equals("IA64"))
                {
                    return true;
                }
            }
            catch (System.IO.IOException ex)
            {
                ErrorLog.getInstance().logInfo(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Return license key if exist
        /// </summary>
        public string LicenseKey
        {
            get
            {
                if (CWWPro)
                {
                    return ClientLicense.FetchLicenseKey(CWW_LICENSE_ID);
                }
                else return "";
            }
            // Licensing is attempted only for CWWPro; the Init call runs first even when that
            // check fails.
            set
            {
                if (!m_initialized)
                    Init();

                if (CWWPro)
                    m_clientLicense.LicenseMe(CWW_LICENSE_ID, value);
            }
        }

        public string LicenseStatus(string LangID)
        {
            if (CWWPro)
                return ClientLicense.LicenseStatus(CWW_LICENSE_ID, LanguageIDFromString(LangID));
            else
                return "";
        }

        public static bool AreFeatureAddonsLicensed(List<int> xlmAddOnIDs)
        {
            bool aresAddonsLicensed = false;

            // A null list returns false without contacting the licence client; any error also
            // yields false.
            if (xlmAddOnIDs != null)
            {
                try
                {
                    aresAddonsLicensed = ClientLicense.IsLicensed(
                            CWW_LICENSE_ID,
                            xlmAddOnIDs as IEnumerable<int>);
                }
                catch (BRITERIO.XLMException ex)
                {
                    if (ex.Message.ToString() != "CRMIDKeyLicenseCodeStorageMissing")
                    {
                        ErrorLog.getInstance().logError(String.Format("Received an error from XLMClient: {0}", ex.ToString()));
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
            }

            return aresAddonsLicensed;
        }

        #region Private Section
        private int LanguageIDFromString(string LangID)
        {
            int langCode;
            switch (LangID)
            {
                // Windows LCIDs for each language; unknown codes fall back to US English 0x0409.
                case "en": langCode = 0x0409; break;
                case "de": langCode = 0x0407; break;
                case "fr": langCode = 0x040C; break;
                case "it": langCode = 0x0410; break;
                case "pt": langCode = 0x0416; break;
                case "es": langCode = 0x040a; break;
                case "ja": langCode = 0x0411; break;
                default: langCode = 0x0409; break;
            }
            return langCode;
        }
        #endregion Private Section
    }
}
