using Obrefen.Net.Utilities;

namespace Obrefen.CWW.SolvaNex
{
    /// <summary>
    /// The address format checks the discovery settings apply to the ranges and names they keep.
    /// </summary>
    internal static class NetTools
    {
        /// <summary>A dotted IPv4 mask whose one bits are contiguous from the top.</summary>
        public static bool IsSubnetMaskValid(string mask)
        {
            return AddressUtil.IsSubnetMaskValid(mask);
        }

        /// <summary>
        /// A DNS name or name pattern: at most 255 characters of dot-separated labels, each 1 to 63
        /// letters, digits, hyphens or underscores not starting or ending with a hyphen, or the
        /// wildcard "*" standing for a whole label.
        /// </summary>
        public static bool IsDnsEntryFormatValid(string dnsName)
        {
            if (string.IsNullOrEmpty(dnsName) || dnsName.Length > 255)
            {
                return false;
            }
            foreach (string label in dnsName.TrimEnd('.').Split('.'))
            {
                if (label == "*")
                {
                    continue;
                }
                if (label.Length == 0 || label.Length > 63 || label[0] == '-' || label[label.Length - 1] == '-')
                {
                    return false;
                }
                foreach (char c in label)
                {
                    if (!(char.IsLetterOrDigit(c) && c < 128) && c != '-' && c != '_')
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
