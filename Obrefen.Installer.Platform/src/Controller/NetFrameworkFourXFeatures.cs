using System;
using System.Windows.Forms;

using Microsoft.Win32;

using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.InfoLogging;
using InstallerResources;

namespace Controller
{
    /// <summary>
    /// Container for the .NET Framework 4.x feature checkers.
    /// </summary>
    public class NetFrameworkFourXFeatures : LoggingClass
    {
        #region WcfServices
        /// <summary>
        /// Chooses between server and client registry locations and the heading in the constructor;
        /// HttpActivationInstalled depends on those fields being set.
        /// </summary>
        public class WcfServices : WindowsFeatures
        {
            public string HttpActivationRegKey;

            public string HttpActivationValueKeyName;

            public WcfServices()
            {
                WINDOWS_FEATURE = ".Net Framework Features";
                SUB_FEATURE     = "WCF Services";

                // On a server, the heading shown to the user is taken from the ServerManager cache
                // when present; otherwise the ".Net Framework Features" default above stays.
                if (MachineInfo.OSIsAServer())
                {
                    // base.x64RegEntry is read while the constructor runs, before any caller can
                    // assign it, so it is false at this point.
                    RegistryKey regKey = Obrefen.Installer.Platform.Core.Registry.GetKey(RegistryHive.LocalMachine, "SOFTWARE\\Microsoft\\ServerManager\\ServicingStorage\\ServerComponentCache\\NET-Framework-45-Features", base.x64RegEntry, false, false);
                    
                    if (regKey != null)
                    {
                        object displayName = regKey.GetValue("DisplayName");
                        
                        if (displayName != null)
                        {
                            // Convert.ToString turns the stored DisplayName object into text, e.g.
                            // a REG_SZ value is shown exactly as stored.
                            WINDOWS_FEATURE = Convert.ToString(displayName);
                            logger.Output("Resetting WINDOWS_FEATURE variable from reg entry", OutputPriorityType.Detail);
                        }
                    }
                    
                    HttpActivationRegKey = ProductConstants.HttpActivationServerRegPath;
                    HttpActivationValueKeyName = ProductConstants.HttpActivationServeValueName;
                }
                else
                {
                    HttpActivationRegKey = ProductConstants.HttpActivationClientRegPath;
                    HttpActivationValueKeyName = ProductConstants.HttpActivationClientValueName;
                    WINDOWS_FEATURE = ProductConstants.DefaultNetFrameworkAdvancedServices;
                }

                logger.Output("[WcfServices()]ctor", OutputPriorityType.Detail);
                logger.Output("WINDOWS_FEATURE: " + WINDOWS_FEATURE, OutputPriorityType.Detail);
                logger.Output("SUB_FEATURE: " + SUB_FEATURE, OutputPriorityType.Detail);
            }//ctor

            public bool HttpActivationInstalled(bool SixtyFourBitOS)
            {
                features.Add("HTTP Activation");

                // Both the path and the value name come from the constructor's server/client
                // choice, so the same call reads different keys on each OS type.
                bool retVal   = IsFeatureEnabled(SixtyFourBitOS, HttpActivationRegKey, HttpActivationValueKeyName, "1");

                if (!retVal)
                    AllPreRequisitesMet = false;

                return retVal;
            }//Http Activation
        }//WcfServices

        #endregion

    }//NetFrameworkFourXFeatures
}
