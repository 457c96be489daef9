using System;
using System.Linq;
using System.Management;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core.Bootstrapper
{
    /// <summary>
    /// Each public static method is one condition that Parser can call by name. Adding a public
    /// method here adds it to the condition syntax.
    /// </summary>
    public class OSConditions : LoggingClass
    {
        /// <summary>
        /// The values match the Win32 ProductType codes that WMI returns.
        /// </summary>
        public enum OSType
        {
            VER_NT_WORKSTATION = 1,
            VER_NT_DOMAIN_CONTROLLER = 2,
            VER_NT_SERVER = 3
        }

        /// <summary>
        /// The enum names are also the operator tokens that Parser accepts in condition strings.
        /// </summary>
        public enum OSConditionOperator
        {
            VER_EQUAL,
            VER_GREATER,
            VER_GREATER_EQUAL,
            VER_LESS,
            VER_LESS_EQUAL
        }

        public static bool XI_OS_VER_MAJORVERSION(int versionNumber, OSConditionOperator op)
        {
            // On .NET Framework without a compatibility manifest, Windows may report an older
            // version than the one installed.
            int version = Environment.OSVersion.Version.Major;
            logger.Output("XI_OS_VER_MAJORVERSION - managed: " + version.ToString(), type: OutputType.DEBUG);
            switch (op)
            {
                case OSConditionOperator.VER_EQUAL:
                    return version == versionNumber;
                case OSConditionOperator.VER_GREATER:
                    return version > versionNumber;
                case OSConditionOperator.VER_GREATER_EQUAL:
                    return version >= versionNumber;
                case OSConditionOperator.VER_LESS:
                    return version < versionNumber;
                case OSConditionOperator.VER_LESS_EQUAL:
                    return version <= versionNumber;
                default:
                    // Reached only when an undefined value is cast to the enum.
                    throw new Exception("Op not implemented! : " + op.ToString());
            }
        }

        public static bool XI_OS_VER_MINORVERSION(int versionNumber, OSConditionOperator op)
        {
            int version = Environment.OSVersion.Version.Minor;
            logger.Output("XI_OS_VER_MINORVERSION - managed: " + version.ToString(), type: OutputType.DEBUG);
            switch (op)
            {
                case OSConditionOperator.VER_EQUAL:
                    return version == versionNumber;
                case OSConditionOperator.VER_GREATER:
                    return version > versionNumber;
                case OSConditionOperator.VER_GREATER_EQUAL:
                    return version >= versionNumber;
                case OSConditionOperator.VER_LESS:
                    return version < versionNumber;
                case OSConditionOperator.VER_LESS_EQUAL:
                    return version <= versionNumber;
                default:
                    throw new Exception("Op not implemented! : " + op.ToString());
            }
        }

        public static bool XI_OS_VER_BUILDVERSION(int buildNumber, OSConditionOperator op)
        {
            int version = Environment.OSVersion.Version.Build;
            logger.Output("XI_OS_VER_BUILDVERSION - managed: " + version.ToString(), type: OutputType.DEBUG);
            switch (op)
            {
                case OSConditionOperator.VER_EQUAL:
                    return version == buildNumber;
                case OSConditionOperator.VER_GREATER:
                    return version > buildNumber;
                case OSConditionOperator.VER_GREATER_EQUAL:
                    return version >= buildNumber;
                case OSConditionOperator.VER_LESS:
                    return version < buildNumber;
                case OSConditionOperator.VER_LESS_EQUAL:
                    return version <= buildNumber;
                default:
                    throw new Exception("Op not implemented! : " + op.ToString());
            }
        }

        public static bool XI_OS_VER_SERVICEPACKMAJOR(int servicePackNumber, OSConditionOperator op)
        {
            // An empty service pack string counts as service pack 0.
            string result = Environment.OSVersion.ServicePack;
            if (string.IsNullOrWhiteSpace(result))
            {
                result = "0";
            }

            // For example, "Service Pack 1" leaves "1". It then fails Version.TryParse, since a
            // single number is not accepted, and Convert gives 1.
            if (result.Contains("Service Pack"))
            {
                result = result.Replace("Service Pack", "").Trim();
            }

            Version parsedVersion;
            int version;
            if (Version.TryParse(result, out parsedVersion))
            {
                version = parsedVersion.Major;
            }
            else
            {
                // Any other non-numeric text throws FormatException here.
                version = Convert.ToInt32(result);
            }

            logger.Output("XI_OS_VER_SERVICEPACKMAJOR - managed: " + version.ToString(), type: OutputType.DEBUG);
            switch (op)
            {
                case OSConditionOperator.VER_EQUAL:
                    return version == servicePackNumber;
                case OSConditionOperator.VER_GREATER:
                    return version > servicePackNumber;
                case OSConditionOperator.VER_GREATER_EQUAL:
                    return version >= servicePackNumber;
                case OSConditionOperator.VER_LESS:
                    return version < servicePackNumber;
                case OSConditionOperator.VER_LESS_EQUAL:
                    return version <= servicePackNumber;
                default:
                    throw new Exception("Op not implemented! : " + op.ToString());
            }
        }

        public static bool XI_OS_VER_PRODUCT_TYPE(OSType osType, OSConditionOperator op)
        {
            uint machineProductType = 0;
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
            {
                // If WMI returns several rows, the last one wins. If it returns none, the value
                // stays 0 and matches no OSType.
                foreach (var os in searcher.Get())
                {
                    machineProductType = (uint)os.GetPropertyValue("ProductType");
                }
            }

            var requestedProductType = (int)osType;
            // The requested type is logged here, not the value read from WMI.
            logger.Output("XI_OS_VER_PRODUCT_TYPE - managed: " + requestedProductType.ToString(), type: OutputType.DEBUG);
            switch (op)
            {
                case OSConditionOperator.VER_EQUAL:
                    // The value from WMI is on the left, so VER_GREATER means the machine's type
                    // is greater than the one asked for.
                    return machineProductType == requestedProductType;
                case OSConditionOperator.VER_GREATER:
                    return machineProductType > requestedProductType;
                case OSConditionOperator.VER_GREATER_EQUAL:
                    return machineProductType >= requestedProductType;
                case OSConditionOperator.VER_LESS:
                    return machineProductType < requestedProductType;
                case OSConditionOperator.VER_LESS_EQUAL:
                    return machineProductType <= requestedProductType;
                default:
                    throw new Exception("Op not implemented! : " + op.ToString());
            }
        }
    }
}
