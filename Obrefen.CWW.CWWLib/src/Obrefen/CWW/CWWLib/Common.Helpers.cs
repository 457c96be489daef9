// Helpers of CWWLib's Common that its callers use but were not among the files: copying like-named properties
// between objects (log export), the user a change is logged under, the scrubbed serial number used to match
// devices, and the packing of messages for the communication proxy (through CaldaNex.Utilities.ZipUtils).
using System;
using System.Reflection;
using System.Text;
using System.Web;

namespace Obrefen.CWW.CWWLib
{
    public partial class Common
    {
        // Caches of getCWWInstallDirectory (escaped install folder) and GetOSName (the entry assembly's configuration).
        private static string m_CWWInstallDirectory;
        private static System.Configuration.Configuration appConfig;
        // getDiscovery's cached discovery object and the port getScheduler last connected to.
        private static Obrefen.CWW.Discovery.IDiscovery discObj;
        private static int schedulerPort;
        // Common logs under the trace switch of all CWW classes (Base's).
        private static System.Diagnostics.TraceSwitch m_traceLevel { get { return Base.m_traceLevel; } }
        // The usual GUID string form IsGuid accepts: 8-4-4-4-12 hex digits, optionally in braces.
        private static readonly System.Text.RegularExpressions.Regex isGuid = new System.Text.RegularExpressions.Regex(
            @"^(\{[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12}\}|[0-9a-fA-F]{8}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{4}-[0-9a-fA-F]{12})$");

        /// <summary>
        /// Copies each public readable property of source onto the public writable property of the same name
        /// and a compatible type on target; properties the other object lacks are left alone.
        /// </summary>
        public static void CloneObject(object source, object target)
        {
            if (source == null || target == null)
                return;
            foreach (PropertyInfo sourceProperty in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!sourceProperty.CanRead || sourceProperty.GetIndexParameters().Length != 0)
                    continue;
                PropertyInfo targetProperty = target.GetType().GetProperty(sourceProperty.Name, BindingFlags.Public | BindingFlags.Instance);
                if (targetProperty == null || !targetProperty.CanWrite || targetProperty.GetIndexParameters().Length != 0
                    || !targetProperty.PropertyType.IsAssignableFrom(sourceProperty.PropertyType))
                    continue;
                targetProperty.SetValue(target, sourceProperty.GetValue(source, null), null);
            }
        }

        /// <summary>The signed-in web user of the current request; outside a request, the account the process runs under.</summary>
        public static string GetRemoteWebUser()
        {
            HttpContext context = HttpContext.Current;
            if (context != null && context.User != null && context.User.Identity != null && !string.IsNullOrEmpty(context.User.Identity.Name))
                return context.User.Identity.Name;
            return Environment.UserName;
        }

        /// <summary>The serial number reduced to upper-case letters and digits, so "ab-12 3" matches "AB123".</summary>
        public static string ScrubSerialNumber(string serialNumber)
        {
            if (string.IsNullOrEmpty(serialNumber))
                return string.Empty;
            StringBuilder scrubbed = new StringBuilder(serialNumber.Length);
            foreach (char c in serialNumber)
            {
                if (char.IsLetterOrDigit(c))
                    scrubbed.Append(char.ToUpperInvariant(c));
            }
            return scrubbed.ToString();
        }

        /// <summary>A message as it goes to the communication proxy (compressed when ZipUtils.CompressFlag is set).</summary>
        public static byte[] PackageDataToSend(byte[] data)
        {
            return CaldaNex.Utilities.ZipUtils.Compress(data);
        }

        /// <summary>The message inside a packet from the communication proxy (the reverse of PackageDataToSend).</summary>
        public static byte[] UnPackageReceivedData(byte[] data)
        {
            return CaldaNex.Utilities.ZipUtils.DeCompress(data);
        }
    }
}
