using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Obrefen.Workplace.IPP.Interfaces;
using Microsoft.Win32;

namespace Obrefen.Workplace.IPP
{
    public class Utils
    {
        /// <summary>
        /// Get the WindowsProtectedPrint mode from the registry.
        /// ( 1 which would be driver only WPP mode).
        /// For the Windows 11 OS have or going to have desktops printing natively through the cloud mode  ( it is codified in the 'allowed} mode) thereby eliminating the need for WPP mode.
        ///
        /// Note Windows 10 has the registry value, but the code supports the desktop WPP mode. So only for Win10 have we ever supported desktop print through Windows 10.
        /// </summary>
        /// <returns>(null when unable to read regsitry or not applicable, 0 when not derive WPP mode,1 driver only allowed mode,2 desktop discovery allowed. Anything >2 reserved.)</returns>
        public static int? WindowsProtectedPrintModePolicy(IIPPLogger log)
        {
            //Policy location at the root of the computer.
            string regKeyPath = @"SOFTWARE\Policies\Microsoft\Windows NT\Printers\WPP";

            /// This other prospective prefered key has never been used!
            ///          SYSTEM\CurrentControlSet\Control\Print
            ///          WindowsProtectedPrintMode

            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regKeyPath))
                {
                    // Without the policy key, the OS build decides: below 22000 returns 0, higher
                    // builds return null.
                    if (null == key)
                    {
                        log.LogInfo($"Unable to open registry regKeyPath={regKeyPath}");
                        string currentVersionPath = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
                        string currentBuildValueName = @"CurrentBuild";
                        using (RegistryKey key2 = Registry.LocalMachine.OpenSubKey(currentVersionPath))
                        {
                            if (null == key2)
                            {
                                log.LogInfo($"Unable to open registry OS currentVersionPath={currentVersionPath}");
                                return null;
                            }
                            else
                            {
                                var currentBuildObject = key2.GetValue(currentBuildValueName);
                                // CurrentBuild is expected as a string value; other registry types
                                // are treated as unknown.
                                if(null==currentBuildObject || !(currentBuildObject is string))
                                {
                                    log.LogInfo($"Registry OS currentVersionPath={currentVersionPath} is null or not a string");
                                    return null;
                                }
                                if(!int.TryParse(currentBuildObject.ToString(),out int buildNumber))
                                {
                                    log.LogInfo($"Registry OS buildNumber unknown currentBuildObject={currentBuildObject.ToString()}");
                                    return null;
                                }
                                log.LogInfo($"OS buildNumber={buildNumber}");
                                // Build 22000 is the first Windows 11 build; lower numbers are
                                // treated as Windows 10.
                                if (buildNumber < 22000)
                                {
                                    log.LogInfo($"OS Win10 and currently Win 10 CANNOT have WPP mode");
                                    return 0;
                                }
                                log.LogInfo($"Registry buildNumber={buildNumber} this OS is likely to be Win11, unknown WPP mode");
                                return null;

                            }
                        }
                    }
                    object regMode = key.GetValue("WindowsProtectedPrintMode");
                    if (null == regMode)
                    {
                        log.LogInfo($"Unable to find key=WindowsProtectedPrintMode");
                        return null;
                    }

                    // Value is parsed from text, so string and DWORD registry values are both
                    // accepted.
                    if (int.TryParse(regMode.ToString(), out int wppMode))
                    {
                        log.LogInfo($"WPP key value={wppMode}");
                        return wppMode;
                    }
                    log.LogInfo($"Unable to parse registry value={regMode.ToString()} at {regKeyPath}");
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                log.LogInfo($"Unable to open registry ex={ex}");
                return null;
            }
        }

        /// <summary>
        /// First non-loopback IPv4 address on an up Ethernet or Wi-Fi interface that has a gateway.
        /// </summary>
        public static string CurrentIPv4Address
        {
            get
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (networkInterface.NetworkInterfaceType == NetworkInterfaceType.Ethernet || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        if (networkInterface.OperationalStatus == OperationalStatus.Up)
                        {
                            var properties = networkInterface.GetIPProperties();
                            // Interfaces without a gateway are skipped, which excludes many
                            // virtual or isolated adapters.
                            if (properties.GatewayAddresses.FirstOrDefault() != null)
                            {
                                foreach (var address in properties.UnicastAddresses)
                                {
                                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                                    {
                                        if (!System.Net.IPAddress.IsLoopback(address.Address))
                                        {
                                            return address.Address.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Returned when no interface qualifies.
                return "0.0.0.0";
            }
        }
    }
}
