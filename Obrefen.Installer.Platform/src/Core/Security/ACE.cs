using System;
using System.Net.Sockets;
using System.Management;
using System.ServiceProcess;


using Obrefen.Installer.Platform.InfoLogging;

using Microsoft.Win32;

namespace Obrefen.Installer.Platform.Core.Security
{
    /// <summary>
    /// Summary description for ACE.
    /// </summary>
    public class ACE : LoggingClass
    {

        /// <summary>
        /// Create a new ACE
        /// </summary>
        /// <returns>Return ACE or null</returns>
        public static ManagementObject Create(uint AccessMask, System.Security.AccessControl.AceFlags AceFlags, System.Security.AccessControl.AceType AceType, ManagementObject Trustee, ObjectGetOptions manObs)
        {
            LoggingClass.logger.Output("[Create ACE]");
            LoggingClass.logger.Output("AccessMask: " + AccessMask.ToString());
            LoggingClass.logger.Output("AceFlags: " + AceFlags.ToString());
            LoggingClass.logger.Output("AceType: " + AceType.ToString());

            // A null trustee yields null instead of an entry with no trustee.
            if (Trustee == null)
            {
                LoggingClass.logger.OutputError("A valid Trustee must be provided");
                return null;
            }

            try
            {
                // Any failure building the WMI class is logged and results in null, so callers
                // must check for null.
                using (ManagementClass aceClass = new ManagementClass(new ManagementPath("Win32_ACE"), manObs))
                {
                    ManagementObject ace = aceClass.CreateInstance();
                    ace["AccessMask"] = AccessMask;
                    ace["AceFlags"] = AceFlags;
                    ace["AceType"] = AceType;
                    ace["Trustee"] = Trustee;
                    return ace;
                }
            }
            catch (Exception e)
            {
                LoggingClass.logger.OutputError("[Create ACE]exception: " + e.Message);
            }

            return null;
        }
    }
}
