using Obrefen.DotNetLib;
using Microsoft.Practices.Unity;
using Unity;
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.XrxDiscoveryConst;
using MimeZo.SecurityProvider;
using MimeZo.Services.API.Client;
using Obrefen.DotNetLib.Print;
using static Obrefen.CWW.Discovery.ManagedService;

namespace Obrefen.CWW.CWWLib
{
	public partial class Common
	{
		private const string DEFAULTDSN = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
		private const string DEFAULT_DSC_DSN = @"Data Source='C:\XDMLite-DB\DSCMain.sdf'; Max Database Size=4000";
		private const string DEFAULTDISCODSN = "server=(local);Integrated Security=SSPI;database=XrxDBCWW";
		private const string DEFAULT_DSC_DISCODSN = @"Data Source='C:\XDMLite-DB\DSCDiscovery.sdf'; Max Database Size=4000";
		private const string FILTERCOLUMNS = "p_location,p_managed,p_model,m_manufacturerName,p_colorCapable,p_duplexCapable,p_finishingCap,p_firmware,p_statusStringID,p_type,p_discoveryMethod,c_Name,q_statusStringID,q_accounting,c_XrxAcctAgent,ndi_model,ndi_accept,ps_InGroup,ps_RegistrationStatus,IsMobilePrint,pss_pop3Enabled,pss_httpStatus,pss_httpsStatus,pss_authentication,pss_pop3HostnameOrIpAddress,pss_imageOverwriteFull,pss_imageOverwriteImmediate,pss_imageOverwriteStandard,bni_id,p2_displayLowTonerWarningsMsg,p_HttpsConfigured,p_LastCertificateOperation,p_802Dot1xConfigured,p_Last802Dot1xCertificateOperation,p_cardReaderAttached";
		private const string FILTERCOLUMNS_FORCOMPUTERS = "do_WindowsName,do_FQDN,c_DomainNamePrevious,c_OSTypeEXStringID,c_OSVersion,c_OSBuildNumber,c_OSComment,c_OSManufacturer,c_OSServicePackLevel,c_CPUProcessors,c_CPUType,c_CPUSpeedMHz,c_CPULoadPercent,c_DevManufacturer,c_DevModel,c_DevBIOSVersion,c_PhysMemTotalMB,c_XrxAcctAgent,c_CombinedStatusCodeStringID,c_agentReportingServer,c_agentProductVersion,c_agentPropertiesModified";
		private const string FILTERCOLUMNS_FORREPORTS = "r_type";
		private const string FILTERCOLUMNS_FORCONFIGSETTASKS = "cst_enabled";
		private const string FILTERCOLUMNS_FORAMRTRXLOG = "atl_severity,atl_category";
		private const string FILTERCOLUMNS_UPGRADEFILES = "puf_manufacturerID,puf_model,puf_exact,puf_nicModel";
		private const string FILTERCOLUMNS_UPGRADETASKS = "pt_status";
		private const string FILTERCOLUMNS_FORDEVICEBASEDACCOUNTINGUSERS = "IsEnabled,IsChargebackEntryRestrictedUser,IsMobilePrintEnabled,DirectPrintingJobHoldStatus,QuotaAllocationSourceUser";
		private const string FILTERCOLUMNS_FORDEVICEBASEDACCOUNTINGDOMAINGROUPS = "";
		private const string FILTERCOLUMNS_FORPRINTPOLICIES = "Enabled";
		private const string FILTERCOLUMNS_FORPRINTCONTROLRULES = "Enabled,OneSidedSelected,AllowSpecifiedSubmissionTimes,AllowSpecifiedDocumentTypes,BehaviorType,AllowSpecifiedCustomerGroups";
		private const string FILTERCOLUMNS_FORDOCUMENTTYPES = "";
		private const string FILTERCOLUMNS_FORPRINTPOLICYLOG = "UserName,PrinterName,ActionNew,ClientNotification,ColorMode,OneSided,PrintPolicyPlan,PrintControlRules,MessageBehavior,ServerName,ClientMachine";
		private const string FILTERCOLUMNS_FORCUSTOMERGROUPS = "";
		private const string FILTERCOLUMNS_CHARGEBACKCODES = "";
		private const string FILTERCOLUMNS_UPGRADE_ANDROID_TASKS = "SAUT_upgradeStatus";
		private const string FILTERCOLUMNS_CLONE_PRINTERS_TASKS = "pct_status";
		private const string FILTERCOLUMNS_CLONEPRINTERSFILES = "pcf_model";

		private static IUnityContainer container;

		/// <summary>
		/// The container the library resolves its mail sender (IMail) from; built on first use with that one
		/// mapping, as the library's config file (Obrefen.CWW.CWWLib.Common.dll.config) carries no unity section.
		/// </summary>
		public static IUnityContainer UnityContainer
		{
			get
			{
				if (container == null)
				{
					IUnityContainer newContainer = new UnityContainer();
					newContainer.RegisterType<IMail, Mail>(new Unity.Injection.InjectionConstructor());
					container = newContainer;
				}
				return container;
			}
			set { container = value; }
		}

		/// <summary>Encrypts a secret for storage, with the library's string cipher (Crypt).</summary>
		public static string Encrypt(string plainText)
		{
			return Crypt.encryptString(plainText);
		}

		/// <summary>Decrypts a stored secret written by Encrypt.</summary>
		public static string Decrypt(string cipherText)
		{
			return Crypt.decryptString(cipherText);
		}

		/// <summary>
		/// True when the value is a non-empty string Encrypt wrote (it decrypts with the library's
		/// cipher); the password boxes keep such a value as it is and encrypt any other.
		/// </summary>
		public static bool IsEncrypted(string value)
		{
			if (string.IsNullOrEmpty(value))
				return false;
			try
			{
				Decrypt(value);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				return false;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		// custom http user agent
		public const string HTTP_USER_AGENT = "Mozilla/5.0 (Windows NT 6.3; Win64; x64; rv:47.0) Gecko/20100101 Firefox/47.0";

		protected const string OBREFEN_CWW_CWWLIB_COMMON_DLL_CONFIG_FILENAME = "Obrefen.CWW.CWWLib.Common.dll.config";

		protected const string UNITY_CONFIGURATION_SOURCE_SECTION = "unity";

		private const string langID_EN = "en";

        /// <summary>
        /// Static method to go through translation of a complete
        /// language string.
        /// </summary>
        /// <param name="inputStr">Input string that has encoding Translation strings</param>
        /// <param name="langObject">Language object containing the localized string table</param>
		/// <param name="langID">Language id that must correspond to a language in the dictionary</param>
		/// <returns>Fully translated string</returns>
		public static string TranslateAll(string inputStr, LanguageDictionary langObject, string langID)
		{
			// Every token that matches SDE_ followed by word characters (letters, digits,
			// underscore) is replaced by its translation in langID; the text around the tokens is
			// left as it is. An inputStr of null makes Regex.Replace throw ArgumentNullException.
			return Regex.Replace(inputStr,
				"SDE_\\w+",
				new MatchEvaluator(m => langObject.getString(langID, m.Value)));
		}

		/// <summary>
		/// Logic to trap and return empty strings instead of null
		/// </summary>
		/// <param name="inString">Input string</param>
		/// <returns>string.Empty if inString is null, otherwise inString</returns>
		public static string emptyIfNull(string inString)
		{
			return (inString == null) ? string.Empty : inString;
		}


        /// <summary>
        /// Returns CentreWareWeb/XDM/DSCWeb as appropriate based upon the entitlements under which the instance is running
        /// and/or the name of the product being managed (renamed).
        /// </summary>
        /// <param name="gs">GlobalSettigns handle</param>
        /// <returns></returns>
        public static string getProductName(IGlobalSettings gs)
        {
            string productName;

            // DSC always uses the stored product name; the edition names below apply only to other
            // families.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
            {
                productName = gs.gs_productName;
            }
            else
            {
                if (gs.CWWPro)
                    productName = "Obrefen Device Manager";
                else
                    productName = "Obrefen CentreWare® Web";
            }

            return productName;
        }


        /// <summary>
        /// Supports the commonly used GUID string format and parses the candidate
        /// </summary>
        /// <param name="candidate"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        internal static bool IsGuid(string candidate, out Guid output)
        {
            // output is set to Guid.Empty up front so it is defined whenever the result is false,
            // including for null input.
            bool isValid = false;
            output = Guid.Empty;

            if (candidate != null)
            {
                // The pattern is the only format check, so the Guid constructor accepts exactly
                // what the isGuid regex lets through.
                if (isGuid.IsMatch(candidate))
                {
                    output = new Guid(candidate);
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Returns CentreWareWeb/XDM/DSCWeb as appropriate based upon the entitlements under which the instance is running
        /// and/or the name of the product being managed (renamed).
        /// Overload with msgEncoding to catch Japanese usage for FMEA - CWW8 R7
        /// </summary>
        /// <param name="gs"></param>
        /// <param name="strMsgEncoding"></param>
        /// <returns></returns>
        public static string getProductName(IGlobalSettings gs, string strMsgEncoding)
        {
            // DSC use name from Reg/DB, CWW PRO XDMProduct.msi Change it to Obrefen Device Manager
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.DSC)
                return gs.gs_productName;

			// Return CWW PRO(Enterprise) value
			if (gs.CWWPro)
            {
                return "Obrefen Device Manager";
            }

			// Japanese Only: trademark of CentreWare Web written without the superscript sign.
			// Other Language. Version Normal
			// (R) : Legally required Superscript input, R.
			if (strMsgEncoding.Equals("shift-jis"))
			{
				return "Obrefen CentreWare(R) Web";
			}
			else
            {
				return "Obrefen CentreWare® Web";
			}
        }

        public static string getCWWInstallDirectory()
        {
            // The folder is cached in escaped form and unescaped on every read, so the cache never
            // holds the raw registry text.
            if (m_CWWInstallDirectory != null)
                return SecurityCommon.UnEscape(m_CWWInstallDirectory);

            try
            {
                // Reads InstallDir under the base key through the utility service. An empty string
                // is passed as the default, so a missing value is cached as the escaped empty
                // value rather than null.
                m_CWWInstallDirectory = SecurityCommon.Escape(Convert.ToString(UtilsServiceClient.GetRegistryKeyValue(Registry.LocalMachine, CWWConstants.REGKEY_BASE, false, "InstallDir", "")));
            }
            catch (Exception ex) when ((ex is SqlException) || (ex is ArgumentException) || (ex is ArgumentNullException) || (ex is InvalidOperationException) || (ex is NullReferenceException) || (ex is ArgumentOutOfRangeException) || (ex is Exception))
            {
                return null;
            }

            return SecurityCommon.UnEscape(m_CWWInstallDirectory);
        }

        public static string GetOSName()
        {
            string osName = string.Empty;
            try
            {
                // Win32_OperatingSystem normally has one instance. If more are returned, the loop
                // keeps only the last one, formatted as Caption(Version), for example "Microsoft
                // Windows Server 2019 Standard(10.0.17763)".
                ManagementObjectSearcher mosResults = new ManagementObjectSearcher("select * from Win32_OperatingSystem");

                foreach (ManagementObject envVar in mosResults.Get())
                {
                    osName = envVar["Caption"] + "(" + envVar["Version"] + ")";
                }
            }
            catch (Exception ex) when (
                                        (ex is ArgumentException) ||
                                        (ex is ArgumentOutOfRangeException) ||
                                        (ex is NotSupportedException) ||
                                        (ex is SystemException) ||
                                        (ex is FormatException) ||
                                        (ex is Exception))
            {
                ErrorLog.getInstance().logWarning("Error in getting OS:" + ex.ToString());
            }

            return osName;
        }

        /// <summary>
        /// Asks the local print server for its OS type and turns it into display text in the given
        /// language.
        /// </summary>
        public static string getCWWServerOSType(IGlobalSettings GS, string LangID)
        {
            OSType osType;
            PrintServer server = new PrintServer();
            server.GetOperatingSystem("localhost", out osType);

            Computers c = new Computers(GS);
            return c.getServerOSTypeString(LangID, osType);
        }

        /// <summary>
		/// This method returns localized string for each device type
		/// </summary>
		/// <param name="intDeviceType"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string getDeviceType(int intDeviceType, LanguageDictionary LangObject, string LangID)
        {
            string returnValue = "";
            switch ((PrinterType)intDeviceType)
            {
                case PrinterType.AccessDenied:
                    returnValue = LangObject.getString(LangID, "SDE_ACCESS_SERVER_DENIED");
                    break;
                case PrinterType.LocalPrinter:
                    returnValue = LangObject.getString(LangID, "SDE_DIRECT_PRINTER");
                    break;
                case PrinterType.Network:
                    returnValue = LangObject.getString(LangID, "SDE_NETWORK_PRINTER");
                    break;
                case PrinterType.NonNetwork:
                    returnValue = LangObject.getString(LangID, "SDE_NONNETWORKED");
                    break;
                case PrinterType.NotFound:
                    returnValue = LangObject.getString(LangID, "SDE_NOT_FOUND");
                    break;
                case PrinterType.PendingDiscovery:
                    returnValue = LangObject.getString(LangID, "SDE_PENDING_DISCOVERY");
                    break;
                case PrinterType.Unknown:
                    returnValue = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
                case PrinterType.Unsupported:
                    returnValue = LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                    break;
                case PrinterType.MobilPM:
                    returnValue = LangObject.getString(LangID, "SDE_OBREFEN_MOBILE_PRINTER");
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// This method returns localized string for each tri state value
        /// </summary>
        /// <param name="intState"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string getStringForTriState(int intState, LanguageDictionary LangObject, string LangID)
        {
            return getStringForTriState(LangObject, LangID, intState, true);
        }

		/// <summary>
		/// Get Status for HttpsLastCertificateOperation.
		/// </summary>
		/// <param name="intState">intState value</param>
		/// <param name="LangObject">Menifest value</param>
		/// <param name="LangID">Language</param>
		/// <returns>returns Status</returns>
		public static string getStringForLastCertificateOperation(int intState, LanguageDictionary LangObject, string LangID)
		{
			return getStringForLastCertificateOperation(LangObject, LangID, intState, true);
		}

		/// <summary>
		/// This method returns localized string for HttpsConfigured
		/// </summary>
		/// <param name="intState">intState</param>
		/// <param name="LangObject">Manifest</param>
		/// <param name="LangID">Language</param>
		/// <returns>returns value based on tri-state value</returns>
		public static string getStringForHttpsConfigured(int intState, LanguageDictionary LangObject, string LangID)
		{
			return getStringForHttpsConfigured(LangObject, LangID, intState, true);
		}

		/// <summary>
		/// This method returns localized string for each tri state value
		/// </summary>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <param name="intTriState"></param>
		/// <param name="boolStringOrEnum"></param>
		/// <returns></returns>
		public static string getStringForTriState(LanguageDictionary LangObject, string LangID, int intTriState, bool boolStringOrEnum)
        {
            // Values outside No, Yes and Unknown also map to SDE_UNKNOWN.
            string returnValue = "SDE_UNKNOWN";

            switch ((TriStateType)intTriState)
            {
                case TriStateType.No:
                    returnValue = "SDE_NO";
                    break;
                case TriStateType.Yes:
                    returnValue = "SDE_YES";
                    break;
                case TriStateType.Unknown:
                    returnValue = "SDE_UNKNOWN";
                    break;

                default:
                    returnValue = "SDE_UNKNOWN";
                    break;
            }

            string value = returnValue;

            // When boolStringOrEnum is false the raw SDE_ key is returned untranslated. The other
            // getters with this flag behave the same way.
            if (boolStringOrEnum)
            {
                value = LangObject.getString(LangID, returnValue);
            }

            return value;
        }

		/// <summary>
		/// This method returns localized string for each LastCertificateOperation status
		/// </summary>
		/// <param name="LangObject">Manifest</param>
		/// <param name="LangID">Languaqe</param>
		/// <param name="intStatus">intStatus value</param>
		/// <param name="boolStringOrEnum">Enum value</param>
		/// <returns>returns Status</returns>
		public static string getStringForLastCertificateOperation(LanguageDictionary LangObject, string LangID, int intStatus, bool boolStringOrEnum)
		{
			// A status that matches no case leaves an empty string, and that empty key is still
			// passed to the dictionary when translating.
			string returnValue = string.Empty;

			switch ((LastCertificateOperationType)intStatus)
			{
				case LastCertificateOperationType.RequestSent:
					returnValue = "SDE_REQUEST_SENT";
					break;
				case LastCertificateOperationType.CSRGenerated:
					returnValue = "SDE_CSR_GENERATED";
					break;
				case LastCertificateOperationType.CSRRequestFailed:
					returnValue = "SDE_REQUEST_CSR_FAILED";
					break;
				case LastCertificateOperationType.Downloaded:
					returnValue = "SDE_SITE_DOWNLOADED_LOCALLY";
					break;
				case LastCertificateOperationType.Installed:
					returnValue = "SDE_INSTALLED";
					break;
				case LastCertificateOperationType.RequestFailed:
					returnValue = "SDE_REQUEST_FAILED";
					break;
				case LastCertificateOperationType.DownloadFailed:
					returnValue = "SDE_DOWNLOAD_FAILED";
					break;
				case LastCertificateOperationType.InstallFailed:
					returnValue = "SDE_INSTALL_FAILED";
					break;
				case LastCertificateOperationType.Pending:
					// Pending is shown with the not-applicable text.
					returnValue = "SDE_NA";
					break;
				case LastCertificateOperationType.Authenticated:
					returnValue = "SDE_AUTHENTICATED";
					break;
				case LastCertificateOperationType.AuthenticationFailed:
					returnValue = "SDE_AUTHENTICATION_FAILED";
					break;
				case LastCertificateOperationType.Configured:
					returnValue = "SDE_HTTPS_CONFIGURED1";
					break;
				case LastCertificateOperationType.ConfigurationFailed:
					returnValue = "SDE_HTTPS_CONFIGURATION_FAILED";
					break;
				case LastCertificateOperationType.Configured802Dot1x:
					returnValue = "SDE_8021X_HTTPS_CONFIGURED";
					break;
				case LastCertificateOperationType.ConfigurationFailed802Dot1x:
					returnValue = "SDE_8021X_CONFIGURATION_FAILED";
					break;
			}
			string value = returnValue;

			if (boolStringOrEnum)
			{
				value = LangObject.getString(LangID, returnValue);
			}
			return value;
		}

		/// <summary>
		/// This method returns localized string for HttpsConfigured
		/// </summary>
		/// <param name="LangObject">Manifest</param>
		/// <param name="LangID">Language</param>
		/// <param name="intStatus">intStatus</param>
		/// <param name="boolStringOrEnum">boolStringOrEnum</param>
		/// <returns>returns value based on tri-state value</returns>
		public static string getStringForHttpsConfigured(LanguageDictionary LangObject, string LangID, int intStatus, bool boolStringOrEnum)
		{
			// Any value that is not Yes or No shows as SDE_NA.
			string returnValue = "SDE_NA";
			switch ((HttpsConfiguredType)intStatus)
			{
				case HttpsConfiguredType.NA:
					returnValue = "SDE_NA";
					break;
				case HttpsConfiguredType.Yes:
					returnValue = "SDE_YES";
					break;
				case HttpsConfiguredType.No:
					returnValue = "SDE_NO";
					break;
				default:
					returnValue = "SDE_NA";
					break;
			}
			string value = returnValue;
			if (boolStringOrEnum)
			{
				value = LangObject.getString(LangID, returnValue);
			}
			return value;
		}

		/// <summary>
		/// This method returns localized string for each web server status
		/// </summary>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <param name="intWebServer"></param>
		/// <param name="boolStringOrEnum"></param>
		/// <returns></returns>
		public static string getStringForWebServer(LanguageDictionary LangObject, string LangID, int intWebServer, bool boolStringOrEnum)
        {
            string returnValue = "SDE_UNKNOWN";
            // Both MicrosoftIIS and None map to SDE_NO here, and values outside the listed cases
            // fall back to SDE_UNKNOWN.
            switch (intWebServer)
            {
                case (int)XrxWebServers.Type.MicrosoftIIS:
                case (int)XrxWebServers.Type.None:
                    returnValue = "SDE_NO";
                    break;
                case (int)XrxWebServers.Type.ObrefenEmbedded:
                    returnValue = "SDE_YES";
                    break;
                case (int)XrxWebServers.Type.Unknown:
                    returnValue = "SDE_UNKNOWN";
                    break;
                default:
                    returnValue = "SDE_UNKNOWN";
                    break;
            }

			// Any positive value overrides the switch and gives SDE_YES. For example, if
			// MicrosoftIIS has a positive value, the SDE_NO set above is replaced, so the switch
			// decides only for zero and negative values.
			if (intWebServer > 0)
			{
				returnValue = "SDE_YES";
			}

			string value = returnValue;

            if (boolStringOrEnum)
            {
                value = LangObject.getString(LangID, returnValue);
            }

            return value;
        }

        /// <summary>
        /// This method returns a string describing the TrapsEnabled constant passed in
        /// </summary>
        /// <param name="intState"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string getStringForTrapsEnabled(int intState, LanguageDictionary LangObject, string LangID)
        {
            string returnValue = "";
            switch ((TrapsEnabled)intState)
            {
                case TrapsEnabled.No:
                    returnValue = LangObject.getString(LangID, "SDE_NO");
                    break;
                case TrapsEnabled.Yes:
                    returnValue = LangObject.getString(LangID, "SDE_YES");
                    break;
                case TrapsEnabled.Unknown:
                    returnValue = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
                case TrapsEnabled.ViaLocalUIOnly:
                    returnValue = LangObject.getString(LangID, "SDE_ONLY_ENABLED_VIA");
                    break;
                default:
                    returnValue = LangObject.getString(LangID, "SDE_UNKNOWN");
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// This method returns localized string for Language value passed in
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        public static string getLanguageByValue(int intValue)
        {
            string returnValue = "";
            switch (intValue)
            {
                case 0:
                    returnValue = langID_EN;
                    break;
                case 1:
                    returnValue = "fr";
                    break;
                case 2:
                    returnValue = "de";
                    break;
                case 3:
                    returnValue = "it";
                    break;
                case 4:
                    returnValue = "es";
                    break;
                case 5:
                    returnValue = "pt";
                    break;
                case 6:
                    returnValue = "sv";
                    break;
                case 7:
                    returnValue = "fi"; ;
                    break;
                case 8:
                    returnValue = "no";
                    break;
                case 9:
                    returnValue = "da";
                    break;
                case 10:
                    returnValue = "nl";
                    break;
                case 11:
                    returnValue = "el";
                    break;
                case 12:
                    returnValue = "ko";
                    break;
                case 13:
                    returnValue = "ja";
                    break;
                case 14:
                    returnValue = "zh";
                    break;
                case 15:
                    returnValue = "ru";
                    break;
                case 16:
                    returnValue = "hu";
                    break;
                case 17:
                    returnValue = "ro";
                    break;
                case 18:
                    returnValue = "tr";
                    break;
                case 19:
                    returnValue = "cs";
                    break;
                case 20:
                    returnValue = "pl";
                    break;
                case 21:
                    returnValue = "ar";
                    break;
                case 22:
                    returnValue = "hi";
                    break;
                case 23:
                    returnValue = "he";
                    break;
                case 24:
                    returnValue = "";
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// This method returns localized string for language and country for device results
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="strCountry"></param>
        /// <returns></returns>
        public static string getLanguageAndCountryForDevices(string strLang, string strCountry, LanguageDictionary LangObject, string LangID)
        {
            string strLangAndCountryFormat = getLanguageAndCountryFormatString();

            return string.Format(strLangAndCountryFormat, getLanguageForDevices(strLang, LangObject, LangID), getCountryForDevices(strCountry, LangObject, LangID));
        }

        /// <summary>
        /// The result reads "language-(country)", for example "French-(Canada)".
        /// </summary>
        public static string getLanguageAndCountryFormatString()
        {
            return "{0}-({1})";
        }

        public static string getLanguageForDevices(string strLang, LanguageDictionary LangObject, string LangID)
        {
			return getLanguageForDevices(strLang, LangObject, LangID, true);
		}

        /// <summary>
        /// This method returns localized string for Language values returned from Devices
        /// </summary>
        /// <param name="strLang"></param>
        /// <returns></returns>
        public static string getLanguageForDevices(string strLang, LanguageDictionary LangObject, string LangID, bool boolStringOrEnum)
        {
            string returnValue = "SDE_OTHER";
            // Matching ignores case because the code is lowered first. A null value goes to
            // default and gives SDE_OTHER; a regional code such as "en-us" also falls to
            // SDE_OTHER.
            if (strLang != null)
                strLang = strLang.ToLower();
            switch (strLang)
            {
                case langID_EN:
                    returnValue = "SDE_ENGLISH";
                    break;
                case "fr":
                    returnValue = "SDE_FRENCH";
                    break;
                case "de":
                    returnValue = "SDE_GERMAN";
                    break;
                case "it":
                    returnValue = "SDE_ITALIAN";
                    break;
                case "es":
                    returnValue = "SDE_SPANISH";
                    break;
                case "pt":
                    returnValue = "SDE_PORTUGUESE";
                    break;
                case "sv":
                    returnValue = "SDE_SWEDISH";
                    break;
                case "fi":
                    returnValue = "SDE_FINNISH";
                    break;
                case "no":
                    returnValue = "SDE_NORWEGIAN";
                    break;
                case "da":
                    returnValue = "SDE_DANISH";
                    break;
                case "nl":
                    returnValue = "SDE_DUTCH";
                    break;
                case "el":
                    returnValue = "SDE_GREEK";
                    break;
                case "ko":
                    returnValue = "SDE_KOREAN";
                    break;
                case "ja":
                    returnValue = "SDE_JAPANESE";
                    break;
                case "zh":
                    returnValue = "SDE_CHINESE";
                    break;
                case "ru":
                    returnValue = "SDE_RUSSIAN";
                    break;
                case "hu":
                    returnValue = "SDE_HUNGARIAN";
                    break;
                case "ro":
                    returnValue = "SDE_ROMANIAN";
                    break;
                case "tr":
                    returnValue = "SDE_TURKISH";
                    break;
                case "cs":
                    returnValue = "SDE_CZEK";
                    break;
                case "pl":
                    returnValue = "SDE_POLISH";
                    break;
                case "ar":
                    returnValue = "SDE_ARABIC";
                    break;
                case "hi":
                    returnValue = "SDE_HINDI";
                    break;
                case "he":
                    returnValue = "SDE_HEBREW";
                    break;
                case "ca":
                    returnValue = "SDE_CATALAN";
                    break;
                case "hr":
                    returnValue = "SDE_CROATIAN";
                    break;
                case "uk":
                    returnValue = "SDE_UKRAINIAN";
                    break;
                default:
                    returnValue = "SDE_OTHER";
                    break;
            }
            string value = returnValue;

            if (boolStringOrEnum)
            {
                value = LangObject.getString(LangID, returnValue);
            }

			return value;
		}

		public static string getCountryForDevices(string strCountry, LanguageDictionary LangObject, string LangID)
        {
			return getCountryForDevices(strCountry, LangObject, LangID, true);
		}
		/// <summary>
		/// This method returns localized string for Country values returned from Devices
		/// </summary>
		/// <param name="strCountry"></param>
		/// <returns></returns>
		public static string getCountryForDevices(string strCountry, LanguageDictionary LangObject, string LangID, bool boolStringOrEnum)
        {
            string returnValue = "SDE_OTHER";

            // Country codes are upper-cased before matching, and null gives SDE_OTHER.
            if (strCountry != null)
                strCountry = strCountry.ToUpper();

            switch (strCountry)
            {
                case "US":
                    returnValue = "SDE_UNITED_STATES";
                    break;
                case "GB":
                    returnValue = "SDE_UNITED_KINGDOM";
                    break;
                case "DE":
                    returnValue = "SDE_GERMANY";
                    break;
                case "FR":
                    returnValue = "SDE_FRANCE";
                    break;
                case "CA":
                    returnValue = "SDE_CANADA";
                    break;
                case "BE":
                    returnValue = "SDE_BELGIUM";
                    break;
                case "CH":
                    returnValue = "SDE_SWITZERLAND";
                    break;
                case "IT":
                    returnValue = "SDE_ITALY";
                    break;
                case "ES":
                    returnValue = "SDE_SPAIN";
                    break;
                case "AR":
                    returnValue = "SDE_ARGENTINA";
                    break;
                case "CO":
                    returnValue = "SDE_COLUMBIA";
                    break;
                case "PT":
                    returnValue = "SDE_PORTUGAL";
                    break;
                case "BR":
                    returnValue = "SDE_BRAZIL";
                    break;
                // Some language-style codes are accepted as countries: SV maps to Sweden, DA to
                // Denmark and EL to Greece. KR and KP both map to Korea.
                case "SE":
                case "SV":
                    returnValue = "SDE_SWEDEN";
                    break;
                case "FI":
                    returnValue = "SDE_FINLAND";
                    break;
                case "NO":
                    returnValue = "SDE_NORWAY";
                    break;
                case "DA":
                case "DK":
                    returnValue = "SDE_DENMARK";
                    break;
                case "NL":
                    returnValue = "SDE_NETHERLANDS";
                    break;
                case "EL":
                case "GR":
                    returnValue = "SDE_GREECE";
                    break;
                case "KR":
                case "KP":
                    returnValue = "SDE_KOREA";
                    break;
                case "JP":
                    returnValue = "SDE_JAPAN";
                    break;
                case "CN":
                    returnValue = "SDE_CHINA";
                    break;
                case "TW":
                    returnValue = "SDE_TAIWAN";
                    break;
                case "RU":
                    returnValue = "SDE_RUSSIAN_FEDERATION";
                    break;
                case "HU":
                    returnValue = "SDE_HUNGARY";
                    break;
                case "RO":
                    returnValue = "SDE_ROMANIA";
                    break;
                case "TR":
                    returnValue = "SDE_TURKEY";
                    break;
                case "CZ":
                    returnValue = "SDE_CZECH_REPUBLIC";
                    break;
                case "PL":
                    returnValue = "SDE_POLAND";
                    break;
                case "AT":
                    returnValue = "SDE_AUSTRIA";
                    break;
                case "AE":
                    returnValue = "SDE_UNITED_ARAB_EMIRATES";
                    break;
                case "HR":
                    returnValue = "SDE_CROATIA";
                    break;
                case "UA":
                    returnValue = "SDE_UKRAINE";
                    break;
                default:
                    returnValue = "SDE_OTHER";
                    break;
            }
            string value = returnValue;

            if (boolStringOrEnum)
            {
                value = LangObject.getString(LangID, returnValue);
            }

            return value;

        }

        /// <summary>
        /// This method returns localized string for Keyboard Language values returned from Devices
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string getLanguageLUIKeyboardLanguage(string strLang, LanguageDictionary LangObject, string LangID)
        {
            string returnValue = "SDE_NOT_SUPPORTED";

            // Accepts only values 1 through 27. Convert.ToInt32 throws FormatException on text
            // that is not numeric and OverflowException on numbers out of range, and neither is
            // caught here. Null or empty input gives SDE_NOT_SUPPORTED.
            if (!string.IsNullOrEmpty(strLang) && Convert.ToInt32(strLang) >= 1 && Convert.ToInt32(strLang) < 28)
            {
                // If the enum has no attribute for the value, GetEnumString falls back to the
                // number as text, and that number is then passed to the dictionary as a key.
                returnValue = GetEnumString<Obrefen.CWW.Discovery.ConfigSet.PrinterDefaults.KeyBoardUILanguageType>(Convert.ToInt32(strLang));
            }
            string value = returnValue;

            // The lookup always runs; unlike the other getters there is no flag to return the raw
            // key.
            value = LangObject.getString(LangID, returnValue);

            return value;
        }

        /// <summary>
        /// This method returns localized string for Telemetrics values returned from Devices
        /// </summary>
        /// <param name="strLang"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
        /// <returns></returns>
        public static string getFeatureInstallation(string strLang, LanguageDictionary LangObject, string LangID)
        {
            string returnValue = "SDE_NOT_SUPPORTED";

            // Non-numeric text throws from Convert.ToInt32 here. A number that is neither Enabled
            // nor Disabled stays SDE_NOT_SUPPORTED.
            if (!string.IsNullOrEmpty(strLang) && Convert.ToInt32(strLang) == (int)TelemetricsType.Enabled)
            {
                returnValue = "SDE_ENABLED";
            }
            else if (!string.IsNullOrEmpty(strLang) && Convert.ToInt32(strLang) == (int)TelemetricsType.Disabled)
            {
                returnValue = "SDE_DISABLED";
            }

            string value = returnValue;

            value = LangObject.getString(LangID, returnValue);
            return value;
        }

        /// <summary>
        /// Returns the LocalizationEnum key from the CWW enum attribute. For the listed exception
        /// types it returns the number as text instead, for example "5". Other exception types
        /// propagate to the caller.
        /// </summary>
        private static string GetEnumString<T>(int enumValue)
        {
            try
            {
                return CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(T), enumValue).LocalizationEnum;
            }
            catch (ArgumentNullException ex)
            {
                return enumValue.ToString();
            }
            catch (ArgumentException ex)
            {
                return enumValue.ToString();
            }
            catch (IndexOutOfRangeException ex)
            {
                return enumValue.ToString();
            }
            catch (SqlException ex)
            {
                return enumValue.ToString();
            }
            catch (NotSupportedException ex)
            {
                return enumValue.ToString();
            }
            catch (NotImplementedException ex)
            {
                return enumValue.ToString();
            }
            catch (InvalidOperationException ex)
            {
                return enumValue.ToString();
            }
            catch (FormatException ex)
            {
                return enumValue.ToString();
            }
            catch (TypeLoadException ex)
            {
                return enumValue.ToString();
            }
        }
        /// <summary>
        /// This method returns localized string for country value passed in
        /// </summary>
        /// <param name="intValue"></param> 
        /// <returns></returns>
        public static string getCountryByValue(int intValue)
        {
            string returnValue = "";
            switch (intValue)
            {
                case 0:
                    returnValue = "US";
                    break;
                case 1:
                    returnValue = "GB";
                    break;
                case 2:
                    returnValue = "DE";
                    break;
                case 3:
                    returnValue = "FR";
                    break;
                case 4:
                    returnValue = "CA";
                    break;
                case 5:
                    returnValue = "BE";
                    break;
                case 6:
                    returnValue = "CH";
                    break;
                case 7:
                    returnValue = "IT";
                    break;
                case 8:
                    returnValue = "ES";
                    break;
                case 9:
                    returnValue = "AR";
                    break;
                case 10:
                    returnValue = "CO";
                    break;
                case 11:
                    returnValue = "PT";
                    break;
                case 12:
                    returnValue = "BR";
                    break;
                case 13:
                    returnValue = "SE";
                    break;
                case 14:
                    returnValue = "FI";
                    break;
                case 15:
                    returnValue = "NO";
                    break;
                case 16:
                    returnValue = "DK";
                    break;
                case 17:
                    returnValue = "NL";
                    break;
                case 18:
                    returnValue = "GR";
                    break;
                case 19:
                    returnValue = "KP";
                    break;
                case 20:
                    returnValue = "JP";
                    break;
                case 21:
                    returnValue = "CN";
                    break;
                case 22:
                    returnValue = "TW";
                    break;
                case 23:
                    returnValue = "RU";
                    break;
                case 24:
                    returnValue = "HU";
                    break;
                case 25:
                    returnValue = "RO";
                    break;
                case 26:
                    returnValue = "TR";
                    break;
                case 27:
                    returnValue = "CZ";
                    break;
                case 28:
                    returnValue = "PL";
                    break;
                case 29:
                    returnValue = "AT";
                    break;
                case 30:
                    returnValue = "";
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// This method return String Enum from specifed error code
        /// </summary>
        /// <param name="cwwConstantsErrorCode"></param>
        /// <param name="defaultEnumString"></param>
        /// <returns></returns>
        public static string getStringEnumFromErrorCode(int cwwConstantsErrorCode, string defaultEnumString)
        {
            // Known discovery error codes map to fixed keys, and several codes share one message:
            // 6, 4021 and 4032 map to the same key, as do 5 and 4022. Any other code returns
            // defaultEnumString unchanged, even if it is null.
            string localizable_enum_string = "";
            switch (cwwConstantsErrorCode)
            {
                case 4:
                    localizable_enum_string = "SDE_CANNOT_LOOK_UP";
                    break;
                case 3:
                    localizable_enum_string = "SDE_CANNOT_LOOK_UP1";
                    break;
                case 6:
                case 4021:
                case 4032:
                    localizable_enum_string = "SDE_CANNOT_COMMUNICATE_SERVER";
                    break;
                case 5:
                case 4022:
                    localizable_enum_string = "SDE_ACCESS_DENIED_SERVER";
                    break;
                case 7:
                    localizable_enum_string = "SDE_SERVER_NOT_WINDOWS";
                    break;
                case 2:
                    localizable_enum_string = "SDE_SERVER_ALREADY_ADDED";
                    break;
                case 9:
                    localizable_enum_string = "SDE_SERVER_ADDED_BUT";
                    break;
                case 8:
                    localizable_enum_string = "SDE_COULD_NOT_ENUMERATE";
                    break;
                case 1:
                    localizable_enum_string = "SDE_INVALID_IP_ADDRESS";
                    break;
                case 4102:
                    localizable_enum_string = "SDE_ACTIVE_DIRECTORY_COULD";
                    break;
                case 4100:
                    localizable_enum_string = "SDE_UNKNOWN_ERROR_ADDING";
                    break;
                case 4101:
                    localizable_enum_string = "SDE_ERROR_ADDING_DIRECTORY";
                    break;
                case 4103:
                    localizable_enum_string = "SDE_ERROR_ADDING_QUEUES";
                    break;
                case 4104:
                    localizable_enum_string = "SDE_ACCESS_DENIED_SERVER1";
                    break;
                case 4105:
                    localizable_enum_string = "SDE_ACTIVE_DIRECTORY_ALREADY";
                    break;
                case 4002:
                    localizable_enum_string = "SDE_PRINT_QUEUE_NOT";
                    break;
                case 4006:
                    localizable_enum_string = "SDE_SERVER_NOT_FOUND";
                    break;
                case 4012:
                    localizable_enum_string = "SDE_QUEUE_SHARE_NAME";
                    break;
                default:
                    localizable_enum_string = defaultEnumString;
                    break;
            }

            return localizable_enum_string;
        }

		/// <summary>
		/// Gives the sentinel text that stands for "no value" for each type name. Int32 gives
		/// int.MinValue as text, "-2147483648". DateTime gives DateTime.MinValue in "s" format,
		/// "0001-01-01T00:00:00". String, Guid and unknown types give null.
		/// </summary>
		public static string nullForType(string type)
        {
            string returnValue;
            switch (type)
            {
                case "String":
                    returnValue = null;
                    break;
                case "Int32":
                    returnValue = int.MinValue.ToString();
                    break;
                case "Int64":
                    returnValue = long.MinValue.ToString();
                    break;
                case "DateTime":
                    DateTime dt = DateTime.MinValue;
                    returnValue = dt.ToString("s");
                    break;
                case "Guid":
                    returnValue = null;
                    break;
                default:
                    returnValue = null;
                    break;
            }
            return returnValue;
        }

        public static void GetLocalNetProperties(GlobalSettings GS, out bool ipxEnabled,
                                                 out string ipAddress, out string ipMask)
        {
            // The GS parameter is not used; the values come from the discovery service.
            IDiscovery discovery = getDiscovery();

            discovery.GetLocalNetProperties(out ipxEnabled,
                                            out ipAddress,
                                            out ipMask);
        }

        public static bool isNull(object val)
        {
            bool retVal = false;

            if (val == null)
                retVal = true;
            else
            {
                Type type = val.GetType();
                string v;

                // DateTime is formatted with "s" so it compares equal to the sentinel from
                // nullForType; the default ToString depends on the culture and would not match.
                if (type.Name == "DateTime")
                    v = ((DateTime)val).ToString("s");
                else
                    v = val.ToString();

                // The value counts as null when it equals its type's sentinel. For example,
                // int.MinValue counts as null. For types whose sentinel is null, only a null
                // reference counts, because a string from ToString is never equal to null.
                if (v == nullForType(type.Name))
                    retVal = true;
            }
            return retVal;
        }

		/// <summary>
		/// This method returns the DNS name of the local server
		/// </summary>
		public static string getLocalServerDNSName()
        {
            // local name
            return System.Environment.GetEnvironmentVariable("COMPUTERNAME");
        }

		/// <summary>
		/// This method returns the IP address of the local server
		/// </summary>
		public static string getLocalServerIPAddress()
        {
            string localServerIPAddressStr = "";
            // The host entry is resolved from the COMPUTERNAME environment variable, so the result
            // depends on DNS or hosts-file resolution of that name. Dns.GetHostEntry throws when
            // resolution fails, and that exception is not caught here.
            IPHostEntry localHostEntry = Dns.GetHostEntry(System.Environment.GetEnvironmentVariable("COMPUTERNAME"));
            if (localHostEntry.AddressList.Length > 0)
            {
                int bestAddressListIndex = -1;
                // preferIPv4 is always true from this caller, so an IPv4 non-loopback address wins
                // whenever one exists; the chosen index is not used.
                localServerIPAddressStr = FindBestIpAddress(true, localHostEntry.AddressList, ref bestAddressListIndex);
            }
            return localServerIPAddressStr;
        }

        private static string FindBestIpAddress(bool preferIPv4, IPAddress[] addressList, ref int bestAddressListIndex)
        {
            //initialize with first IP address that is not IPv6
            string bestIPAddress = string.Empty;
            // The index stays -1 when every entry is loopback or the list is empty, and the
            // returned string is then empty.
            bestAddressListIndex = -1;

            if (preferIPv4)
            {
                // The first pass keeps only IPv4 addresses that are not loopback and is skipped
                // entirely when preferIPv4 is false.
                for (int addressListIndex = 0; addressListIndex < addressList.Length; ++addressListIndex)
                {
                    IPAddress ipAddress = addressList[addressListIndex];
                    if ((addressList[addressListIndex].AddressFamily == AddressFamily.InterNetwork) && (!LoopBackAddressCheck(ipAddress)))
                    {
                        bestIPAddress = ipAddress.ToString();
                        bestAddressListIndex = addressListIndex;
                    }
                }
            }
            if (string.IsNullOrEmpty(bestIPAddress))
            {
                // The second pass takes any non-loopback address but skips IPv6 link-local,
                // site-local and multicast addresses, so on an IPv6-only host a global address is
                // preferred here.
                for (int addressListIndex = 0; addressListIndex < addressList.Length; ++addressListIndex)
                {
                    IPAddress ipAddress = addressList[addressListIndex];
                    if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        if (!ipAddress.IsIPv6LinkLocal && !ipAddress.IsIPv6SiteLocal && !ipAddress.IsIPv6Multicast && (!LoopBackAddressCheck(ipAddress)))
                        {
                            bestIPAddress = ipAddress.ToString();
                            bestAddressListIndex = addressListIndex;
                        }
                    }
                    else
                    {
                        if (!LoopBackAddressCheck(ipAddress))
                        {
                            bestIPAddress = ipAddress.ToString();
                            bestAddressListIndex = addressListIndex;
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(bestIPAddress))
            {
                // The third pass drops the link-local and site-local filter and rejects only IPv6
                // multicast and loopback addresses.
                for (int addressListIndex = 0; addressListIndex < addressList.Length; ++addressListIndex)
                {
                    IPAddress ipAddress = addressList[addressListIndex];
                    // A multicast IPv6 address fails this test but still reaches the else branch
                    // below, so it is taken there unless it is loopback.
                    if ((ipAddress.AddressFamily == AddressFamily.InterNetworkV6) && (!ipAddress.IsIPv6Multicast) && (!LoopBackAddressCheck(ipAddress)))
                    {
                        bestIPAddress = ipAddress.ToString();
                        bestAddressListIndex = addressListIndex;
                    }
                    else
                    {
                        if (!LoopBackAddressCheck(ipAddress))
                        {
                            bestIPAddress = ipAddress.ToString();
                            bestAddressListIndex = addressListIndex;
                        }
                    }
                }
            }
            // The last pass accepts any non-loopback address of any family, so whatever the
            // earlier filters rejected can still be returned here.
            if (string.IsNullOrEmpty(bestIPAddress) && addressList.Length != 0)
            {
                for (int addressListIndex = 0; addressListIndex < addressList.Length; ++addressListIndex)
                {
                    IPAddress ipAddress = addressList[addressListIndex];
                    if (!LoopBackAddressCheck(ipAddress))
                    {
                        bestIPAddress = ipAddress.ToString();
                        bestAddressListIndex = addressListIndex;
                    }
                }
            }
            return bestIPAddress;
        }

        private static bool LoopBackAddressCheck(IPAddress ipAddress)
        {
            if (ipAddress.ToString() == "::1" || ipAddress.ToString().StartsWith("127") || (ipAddress.ToString() == "0.0.0.0"))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// This method gets called when the app starts. It initializes the
        /// global variables
        /// </summary>
        public static void applicationStart(IGlobalSettings GS)
        {
            // Get local server IP Address
            GS.gs_localServerIPAddress = getLocalServerIPAddress();

            // Get local server name
            GS.gs_localServerName = System.Environment.GetEnvironmentVariable("COMPUTERNAME");

            // Get the DNS name for the local server
            // We do this once and cache it, because it takes a lot of time
            GS.gs_localServerDNSName = System.Net.Dns.GetHostEntry(System.Environment.GetEnvironmentVariable("COMPUTERNAME")).HostName;

            // Runs for every platform family; only the install type and discovery below are
            // limited to XDMCWW.
            Setup_NetworkParameters(GS);

            // Discovery starts only when the entitlement family is XDMCWW, so DSC and any other
            // family never trigger an immediate device-data discovery at startup.
            if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
            {
                GS.gs_installType = getInstallType();
                IDiscovery discovery = getDiscovery();
                // Starts discovery of device data as part of application start.
                discovery.DiscoverNow(E_DiscoveryType.DeviceData);
            }
        }
    }
}
