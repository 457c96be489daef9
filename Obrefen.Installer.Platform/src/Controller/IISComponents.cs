using System;
using System.Windows.Forms;

using Microsoft.Win32;

using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;
using InstallerResources;

namespace Controller
{
    /// <summary>
    /// Container for the IIS and WCF prerequisite checkers; each nested class sets the feature
    /// headings shown in the prerequisite dialog and offers one check per sub-feature.
    /// </summary>
    public class IISComponents : LoggingClass
    {
        /// <summary>
        /// Returns true only when the value under HKLM\keyPath exists and its ToString() text
        /// equals expectedValue exactly (ordinal, case-sensitive); a DWORD 1 matches "1". A missing
        /// key, a missing value, a different value or any exception all yield false.
        /// </summary>
        public static bool DetectRegistrySetting(string keyPath, string keyName, string expectedValue, bool UseSubKey64)
        {
            logger.Output("[DetectRegistrySetting]", OutputPriorityType.Detail);
            logger.Output("keyPath: " + keyPath, OutputPriorityType.Detail);
            logger.Output("keyName: " + keyName, OutputPriorityType.Detail);
            logger.Output("expectedValue: " + expectedValue, OutputPriorityType.Detail);
            logger.Output("UseSubKey64: " + UseSubKey64.ToString(), OutputPriorityType.Detail);

            bool regKeyFound                       = false;

            try
            {
                // UseSubKey64 is passed negated as the third argument to GetKey, so true here
                // requests the view selected by passing false to GetKey.
                RegistryKey regKey                 = Obrefen.Installer.Platform.Core.Registry.GetKey(RegistryHive.LocalMachine, keyPath, !UseSubKey64, false, false);

                if (regKey == null)
                {
                    logger.Output("Registry key does not exist: " + keyName, OutputPriorityType.Detail);
                }
                else
                {
                    //got the key
                    object objValue    = regKey.GetValue(keyName);

                    if (objValue == null)
                    {
                        logger.Output("key not found: " + keyName, OutputPriorityType.Detail);
                    }
                    else
                    {
                        if (objValue.ToString() == expectedValue)
                        {
                            logger.Output("key/expected value Found", OutputPriorityType.Detail);
                            regKeyFound                   = true;
                        }
                        else
                            logger.Output("key found, non expected value: " + objValue.ToString(), OutputPriorityType.Detail);
                    }

                }
            }
            catch (Exception e)
            {
                // Exceptions are logged as warnings and swallowed, so a registry access failure
                // reads the same as the feature being absent.
                logger.OutputWarning("DetectRegistrySetting[exception]: " + e.Message.ToString(), OutputPriorityType.Detail);
            }

            // This line is logged on every path, including a miss or an exception; only the return
            // value tells the outcome.
            logger.Output("[DetectRegistrySetting]success", OutputPriorityType.Detail);

            return regKeyFound;
        }//detect registry setting

        /// <summary>
        /// Each check method records its feature name, reads one InetStp\Components value, and
        /// clears AllPreRequisitesMet on a miss; a later success never sets the flag back to true.
        /// </summary>
        public class IIS6ManagementCompatibility : WindowsFeatures
        {
            public IIS6ManagementCompatibility()
            {
                WINDOWS_FEATURE = "Internet Information Services";
                SUB_FEATURE = "Web Management Tools";
                SUB_COMPONENT_SELECTION = "IIS 6 Management Compatibility";

                logger.Output("[IIS6ManagementCompatibility]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            public bool IIS6ManagementConsole(bool SixtyFourBitOS)
            {
                features.Add("IIS 6 Management Console");
                // Every check adds its display name to features before reading the registry, so
                // features lists every feature checked, present or not, in call order.
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "LegacySnapin", "1");

                // A single missed check is enough to make DisplayPrereqError show the dialog for
                // this instance.
                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }//IIS6 management console 
            public bool IIS6ScriptTools(bool SixtyFourBitOS)
            {
                features.Add("IIS 6 Scripting Tools");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "LegacyScripts", "1");

                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }//IIS6 Scripting tools
            public bool IIS6WMICompat(bool SixtyFourBitOS)
            {
                features.Add("IIS 6 WMI Compatibility");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "WMICompatibility", "1");
            
                if (!retVal)
                    AllPreRequisitesMet  = false;
                
                return retVal;
            }//IIS6 WMI Compatibility
            public bool IISMetaIIS6Compat(bool SixtyFourBitOS)
            {
                features.Add("IIS Metabase and IIS 6 configuration compatibility");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ADSICompatibility", "1");

                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }//IIS metabase and IIS 6 Configuration Compatibility
        }//IIS6ManagementCompatibility class
        public class WebManagementTools : WindowsFeatures
        {
            public WebManagementTools()
            {
                WINDOWS_FEATURE = "Internet Information Services";
                SUB_FEATURE = "Web Management Tools";
                logger.Output("[WebManagementTools]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                // SUB_COMPONENT_SELECTION is not set by this class, so it logs the base default
                // "".
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            public bool ConsoleInstalled(bool SixtyFourBitOS)
            {
                features.Add("IIS Management Console");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ManagementConsole"       , "1");

                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }//Console installed
            public bool ScriptsToolsEnabled(bool SixtyFourBitOS)
            {
                features.Add("IIS Management Scripts and Tools");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ManagementScriptingTools"  , "1");

                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }//scripts and tools
            public bool ManagementServiceEnabled(bool SixtyFourBitOS)
            {
                features.Add("IIS Management Service");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "AdminService"             , "1");

                if (!retVal)
                    AllPreRequisitesMet  = false;

                return retVal;
            }
        }//Web Management Tools
        public class CommonHTTPFeatures : WindowsFeatures
        {
            public CommonHTTPFeatures()
            {
                WINDOWS_FEATURE = "Internet Information Services";
                SUB_FEATURE = "World Wide Web Services";
                SUB_COMPONENT_SELECTION = "Common Http Features";

                logger.Output("[CommonHTTPFeatures]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            public bool DefaultDocEnabled(bool SixtyFourBitOS)
            {
                features.Add(         "Default Document");
                bool retVal           = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "DefaultDocument"        , "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//default doc
            public bool HTTPErrorsEnabled(bool SixtyFourBitOS)
            {
                features.Add(         "HTTP Errors");
                bool retVal           = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "HttpErrors", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//HTTP Errors
            /// <summary>
            /// Unlike the checks that take SixtyFourBitOS, this reads a single registry view chosen
            /// by x64RegEntry rather than OR-ing both views.
            /// </summary>
            public bool HTTPRedirectEnabled()
            {
                features.Add("HTTP Redirection");
                // x64RegEntry is never set in the shown code, so it stays at the bool default
                // false unless a caller assigns it.
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "HttpRedirect", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;
                
                return retVal;
            }//HTTP Redirect
            public bool StaticContentEnabled(bool SixtyFourBitOS)
            {
                features.Add(         "Static Content");
                bool retVal           = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "StaticContent", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//Static content
        }//CommonHttpFeatures
        public class SecurityComponents : WindowsFeatures
        {
            public SecurityComponents()
            {
                WINDOWS_FEATURE = "Internet Information Services";
                SUB_FEATURE = "World Wide Web Services";
                SUB_COMPONENT_SELECTION = "Security";

                logger.Output("[SecurityComponents]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            public bool BaseAuthenEnabled(bool SixtyFourBitOS)
            {
                features.Add("Basic Authentication");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "BasicAuthentication", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//base authen
            /// <summary>
            /// Reads one registry view chosen by x64RegEntry, unlike the two-view checks that take
            /// SixtyFourBitOS.
            /// </summary>
            public bool CCMappingAuthenEnabled()
            {
                features.Add("Client Certificate Mapping Authentication");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ClientCertificateMappingAuthentication", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//CC Mapping Authen
            public bool DigestAuthenEnabled(bool SixtyFourBitOS)
            {
                features.Add("Digest Authentication");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "DigestAuthentication", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//digest auth
            public bool IISClientCertMappingEnabled()
            {
                features.Add("IIS Client Certificate Mapping Authentication");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "IISCertificateMappingAuthentication", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//IIS Client Cert mapping
            public bool IPSecurityEnabled()
            {
                features.Add("IP Security");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "IPSecurity", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//IP security
            public bool RequestFilteringEnabled(bool SixtyFourBitOS)
            {
                features.Add("Request Filtering");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "RequestFiltering", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//request filtering
            public bool URLAuthEnabled()
            {
                features.Add("URL Authorization");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "Authorization", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//URL Authorization
            public bool WindowsAuthEnabled(bool SixtyFourBitOS)
            {
                features.Add("Windows Authentication");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "WindowsAuthentication", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;
              
                return retVal;
            }//windows auth
        }//class
        public class AppDevelopmentFeatures : WindowsFeatures
        {
            public AppDevelopmentFeatures()
            {
                WINDOWS_FEATURE = "Internet Information Services";
                SUB_FEATURE = "World Wide Web Services";
                SUB_COMPONENT_SELECTION = "Application Development Features";

                logger.Output("[AppDevelopmentFeatures]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            public bool CGIEnabled(bool SixtyFourBitOS)
            {
                features.Add("CGI");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "CGI", "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }
            /// <summary>
            /// The parameterless checks in this class use the x64RegEntry view only; the ones
            /// taking SixtyFourBitOS consult both views on 64-bit.
            /// </summary>
            public bool DotNetExtensibilityEnabled()
            {
                features.Add(".NET Extensibility");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "NetFxExtensibility", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//.Net Ext
            public bool ASPEnabled()
            {
                features.Add("ASP");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ASP", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//ASP enabled
            public bool ASPNETEnabled()
            {
                features.Add("ASP.NET");
                bool retVal = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ASPNET", "1", x64RegEntry);
                
                if (!retVal)
                    AllPreRequisitesMet = false;
                
                return retVal;
            }//ASPNET
            public bool ASPNET45Enabled(bool SixtyFourBitOS)
            {
                features.Add("ASP.NET 45");
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ASPNET45", "1");
                
                if (!retVal)
                    AllPreRequisitesMet = false;
                
                return retVal;
            }//ASPNet 45
            public bool IsapiExtEnabled(bool SixtyFourBitOS)
            {
                features.Add("ISAPI Extensions");
                bool retVal = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ISAPIExtensions", "1");
                
                if (!retVal)
                    AllPreRequisitesMet = false;
                
                return retVal;
            }//ISAPI Extensions
            public bool IsapiFiltersEnabled(bool SixtyFourBitOS)
            {
                features.Add("ISAPI Filters");
                bool retVal = IsFeatureEnabled(SixtyFourBitOS, "SOFTWARE\\Microsoft\\InetStp\\Components", "ISAPIFilter", "1");
                
                if (!retVal)
                    AllPreRequisitesMet = false;
                
                return retVal;
            }//ISAPI Filters
        }//AppDev Featurs
        /// <summary>
        /// Only WINDOWS_FEATURE is set here, so the dialog gets "" for the sub-feature and the
        /// sub-component selection.
        /// </summary>
        public class WindowsProcessActivationService : WindowsFeatures
        {
            public WindowsProcessActivationService()
            {
                WINDOWS_FEATURE = "Windows Process Activation Service";

                logger.Output("[WindowsProcessActivationService]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            /// <summary>
            /// Reads the WAS values under the same InetStp\Components key as the IIS checks, in a
            /// single view chosen by x64RegEntry.
            /// </summary>
            public bool DotNetEnvironment()
            {
                features.Add(         ".NET Environment");
                bool retVal   = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "NetFxEnvironment", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//.Net Env
            public bool ConfigurationApi()
            {
                features.Add(         "Configuration APIs");
                bool retVal   = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "WASConfigurationAPI", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//Configuration API
            public bool ProcessModel()
            {
                features.Add(         "Process Model");
                bool retVal   = DetectRegistrySetting("SOFTWARE\\Microsoft\\InetStp\\Components", "ProcessModel", "1", x64RegEntry);

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//Process Model
        }//Windows Process Activation Service
        public class MicrosoftNetFramework351 : WindowsFeatures
        {
            public MicrosoftNetFramework351()
            {
                WINDOWS_FEATURE = "Microsoft .NET Framework 3.5.1";

                logger.Output("[MicrosoftNetFramework351]ctor",OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE=" + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE=" + SUB_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_COMPONENT_SELECTION=" + SUB_COMPONENT_SELECTION, OutputPriorityType.Detail);
            }//ctor

            /// <summary>
            /// Only the key's existence is tested; no value is read, and the default registry view
            /// of this process is used, not x64RegEntry.
            /// </summary>
            public bool WCFHttpActivation()
            {
                features.Add( "Windows Communication Foundation HTTP Activation");
                // The opened key is not disposed here; only its null-ness decides the result.
                RegistryKey regKey  = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.0\\Setup\\Windows Communication Foundation\\HTTPActivation");
                bool retVal         = (regKey != null) ? true: false;

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//Win Comm Found HTTP Activation
        }//MicrosoftNetFramework351
    }//IISComponent class
}
