using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Obrefen.Net.Utilities
{
    /// <summary>
    /// Byte and text helpers for IPv4, IPv6 and IPX addresses: validation, formatting, mask and
    /// prefix arithmetic and counting. Address bytes are big endian, as IPAddress gives them.
    /// </summary>
    public static class AddressUtil
    {
        public static bool IsIpAddressValid(string address)
        {
            IPAddress parsed;
            return !string.IsNullOrEmpty(address) && IPAddress.TryParse(address.Trim(), out parsed);
        }

        public static bool IsIPv6Address(string address)
        {
            IPAddress parsed;
            return !string.IsNullOrEmpty(address) && IPAddress.TryParse(address.Trim(), out parsed) &&
                parsed.AddressFamily == AddressFamily.InterNetworkV6;
        }

        /// <summary>
        /// A dotted IPv4 mask whose one bits are contiguous from the top, e.g. 255.255.255.0.
        /// </summary>
        public static bool IsSubnetMaskValid(string mask)
        {
            IPAddress parsed;
            if (string.IsNullOrEmpty(mask) || mask.Split('.').Length != 4 || !IPAddress.TryParse(mask, out parsed) ||
                parsed.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            uint m = ToUInt32(parsed.GetAddressBytes());
            uint inverted = ~m;
            // contiguous ones: the inverted mask plus one is a power of two
            return (inverted & (inverted + 1)) == 0;
        }

        /// <summary>network:node, 8 and 12 hex digits; a dot may stand for the colon.</summary>
        public static bool IsIpxAddressValid(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }
            string[] parts = address.Trim().Split(':', '.');
            string corrected;
            return parts.Length == 2 && IsIpxNetworkNumberValid(parts[0], out corrected) &&
                IsIpxNodeNumberValid(parts[1], out corrected);
        }

        public static bool IsIpxNetworkNumberValid(string network, out string validCorrectedValue)
        {
            return IsHexOfLength(network, 8, out validCorrectedValue);
        }

        public static bool IsIpxNodeNumberValid(string node, out string validCorrectedValue)
        {
            return IsHexOfLength(node, 12, out validCorrectedValue);
        }

        private static bool IsHexOfLength(string value, int length, out string validCorrectedValue)
        {
            validCorrectedValue = null;
            if (value == null)
            {
                return false;
            }
            string trimmed = value.Trim();
            if (trimmed.Length != length)
            {
                return false;
            }
            foreach (char c in trimmed)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            validCorrectedValue = trimmed.ToUpper(CultureInfo.InvariantCulture);
            return true;
        }

        public static bool ArraysEqual(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Compares two addresses of the same length as big-endian numbers.</summary>
        public static bool ArrayLessThanOrEqual(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
            {
                throw new ArgumentException("arrays must have the same length");
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i] < b[i];
                }
            }
            return true;
        }

        /// <summary>Adds one to the address; false (and the bytes unchanged) when all bytes are 0xFF.</summary>
        public static bool IncrementBytes(ref byte[] bytes)
        {
            byte[] result = (byte[])bytes.Clone();
            for (int i = result.Length - 1; i >= 0; i--)
            {
                if (result[i] != 0xFF)
                {
                    result[i]++;
                    bytes = result;
                    return true;
                }
                result[i] = 0;
            }
            return false;
        }

        /// <summary>Number of addresses from start to end inclusive, held at int.MaxValue.</summary>
        public static int CountAddressesFromStartToEnd(byte[] start, byte[] end)
        {
            if (start.Length != end.Length)
            {
                throw new ArgumentException("arrays must have the same length");
            }
            if (!ArrayLessThanOrEqual(start, end))
            {
                return 0;
            }
            System.Numerics.BigInteger s = ToBig(start);
            System.Numerics.BigInteger e = ToBig(end);
            System.Numerics.BigInteger count = e - s + 1;
            return count >= int.MaxValue ? int.MaxValue : (int)count;
        }

        public static bool CalcSubnetFromIPAndMask(ref string subnet, string ip, string mask)
        {
            IPAddress address, maskAddress;
            if (!IPAddress.TryParse(ip, out address) || !IPAddress.TryParse(mask, out maskAddress) ||
                address.AddressFamily != AddressFamily.InterNetwork || !IsSubnetMaskValid(mask))
            {
                return false;
            }
            uint network = ToUInt32(address.GetAddressBytes()) & ToUInt32(maskAddress.GetAddressBytes());
            subnet = new IPAddress(FromUInt32(network)).ToString();
            return true;
        }

        public static bool CalcBroadcastFromIPAndMask(ref string broadcast, string ip, string mask)
        {
            IPAddress address, maskAddress;
            if (!IPAddress.TryParse(ip, out address) || !IPAddress.TryParse(mask, out maskAddress) ||
                address.AddressFamily != AddressFamily.InterNetwork || !IsSubnetMaskValid(mask))
            {
                return false;
            }
            uint m = ToUInt32(maskAddress.GetAddressBytes());
            uint b = (ToUInt32(address.GetAddressBytes()) & m) | ~m;
            broadcast = new IPAddress(FromUInt32(b)).ToString();
            return true;
        }

        /// <summary>The address with the bits after the prefix cleared; null for a prefix outside 0..128.</summary>
        public static IPAddress CalcIPv6NetworkFromIPv6AndPrefix(IPAddress address, int prefix)
        {
            return ApplyPrefix(address, prefix, false);
        }

        /// <summary>The address with the bits after the prefix set; null for a prefix outside 0..128.</summary>
        public static IPAddress CalcIPv6BroadcastFromIPv6AndPrefix(IPAddress address, int prefix)
        {
            return ApplyPrefix(address, prefix, true);
        }

        private static IPAddress ApplyPrefix(IPAddress address, int prefix, bool setHostBits)
        {
            byte[] bytes = address.GetAddressBytes();
            if (bytes.Length != 16 || prefix < 0 || prefix > 128)
            {
                return null;
            }
            for (int bit = prefix; bit < 128; bit++)
            {
                byte mask = (byte)(0x80 >> (bit % 8));
                if (setHostBits)
                {
                    bytes[bit / 8] |= mask;
                }
                else
                {
                    bytes[bit / 8] &= (byte)~mask;
                }
            }
            return new IPAddress(bytes);
        }

        /// <summary>Eight groups of four hex digits, e.g. fe80:0000:...:0001.</summary>
        public static string ToIPv6PaddedHexString(byte[] bytes)
        {
            byte[] b = To16(bytes);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 16; i += 2)
            {
                if (i > 0)
                {
                    sb.Append(':');
                }
                sb.Append(b[i].ToString("x2")).Append(b[i + 1].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string ToIPv6PaddedHexStringNoColons(byte[] bytes)
        {
            return ToIPv6PaddedHexString(bytes).Replace(":", "");
        }

        /// <summary>RFC 5952 form: no leading zeros, the longest run of two or more zero groups as "::".</summary>
        public static string ToIPv6CompactHexString(byte[] bytes)
        {
            byte[] b = To16(bytes);
            int[] groups = new int[8];
            for (int i = 0; i < 8; i++)
            {
                groups[i] = (b[2 * i] << 8) | b[2 * i + 1];
            }
            int bestStart = -1, bestLen = 0;
            for (int i = 0; i < 8; )
            {
                if (groups[i] != 0)
                {
                    i++;
                    continue;
                }
                int j = i;
                while (j < 8 && groups[j] == 0)
                {
                    j++;
                }
                if (j - i > bestLen && j - i >= 2)
                {
                    bestStart = i;
                    bestLen = j - i;
                }
                i = j;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i == bestStart)
                {
                    sb.Append("::");
                    i += bestLen - 1;
                    continue;
                }
                if (sb.Length > 0 && sb[sb.Length - 1] != ':')
                {
                    sb.Append(':');
                }
                sb.Append(groups[i].ToString("x"));
            }
            return sb.ToString();
        }

        private static byte[] To16(byte[] bytes)
        {
            if (bytes.Length == 16)
            {
                return bytes;
            }
            // an IPv4 address is shown as IPv4-mapped
            byte[] b = new byte[16];
            b[10] = 0xFF;
            b[11] = 0xFF;
            Buffer.BlockCopy(bytes, 0, b, 12, Math.Min(4, bytes.Length));
            return b;
        }

        private static uint ToUInt32(byte[] b)
        {
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        private static byte[] FromUInt32(uint v)
        {
            return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        private static System.Numerics.BigInteger ToBig(byte[] bigEndian)
        {
            byte[] little = new byte[bigEndian.Length + 1];
            for (int i = 0; i < bigEndian.Length; i++)
            {
                little[i] = bigEndian[bigEndian.Length - 1 - i];
            }
            return new System.Numerics.BigInteger(little);
        }
    }
}
