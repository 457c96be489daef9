using System;
using System.Security;
using System.Management;
using Obrefen.Installer.Platform.InfoLogging;
using Obrefen.Installer.Platform.Core.Security;

namespace Obrefen.Installer.Platform.Core.Security
{
    public class SecurityDescriptor : LoggingClass
    {
        /// <summary>
        /// Builds a Win32_SecurityDescriptor whose DACL is Aces, with ControlFlags passed through
        /// unchanged. Returns null when Aces is null or WMI throws. An empty array is not rejected
        /// and gives a DACL with no entries.
        /// </summary>
        public static ManagementObject Create(UInt32 ControlFlags, object[] Aces, ObjectGetOptions manObs)
        {
            logger.Output("[Create Security Descriptor]", 3);
            // Only null is rejected here; the array's length and element types are not checked.
            if (Aces == null)
            {
                logger.OutputError("A valid Ace must be provided", 3);
                return null;
            }

            try
            {
                ManagementPath trusteePath = new ManagementPath("Win32_SecurityDescriptor");
                using (ManagementClass DescriptorClass = new ManagementClass(trusteePath, manObs))
                {
                    ManagementObject Descriptor = DescriptorClass.CreateInstance();
                    Descriptor["ControlFlags"] = ControlFlags;
                    Descriptor["DACL"] = Aces;
                    return Descriptor;
                }
            }
            catch (Exception x)
            {
                logger.OutputError("[Create Security Descriptor]exception: " + x.Message, 3);
            }
            return null;
        }

    }
}
