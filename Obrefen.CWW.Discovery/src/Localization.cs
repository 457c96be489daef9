using System;
using System.Text;
using Obrefen.Infra.Snmp;

using Obrefen.Text.Ascii;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Static helpers that turn text into bytes and back using a device's code page or character
    /// set.
    /// </summary>
    public class Localization
    {
        public static byte[] EncodeWithCharacterSet(string stringToEncode, int characterSet)
        {
            // A character set missing from CodePageMap passes -1, which selects UTF-16 encoding
            // rather than failing.
            if (CodePageMap.Instance.Contains(characterSet))
            {
                return Localization.EncodeWithCodePage(stringToEncode, (int)CodePageMap.Instance[characterSet]);
            }
            else
            {
                return Localization.EncodeWithCodePage(stringToEncode, -1);
            }
        }

        public static byte[] EncodeWithCodePage(string input, int codePage)
        {
            if (string.IsNullOrEmpty(input))
            {
                return new byte[0];
            }

            // Only code pages 0 to 65534 go to Encoding.GetEncoding; anything outside that range
            // falls back to UTF-16 little-endian.
            if (codePage >= 0 && codePage < 65535)
            {
                return Encoding.GetEncoding(codePage).GetBytes(input);
            }
            else
            {
                return new UnicodeEncoding().GetBytes(input);
            }
        }

        public static string DecodeWithCodePage(object byteArray, int codePage)
        {
            // Anything that is not a byte array, null included, yields null instead of throwing.
            if (!(byteArray is byte[]))
            {
                return null;
            }

            return DecodeWithCodePage((byte[])byteArray, codePage);
        }

        public static string DecodeWithCodePage(byte[] bytesToDecode, int codePage)
        {
            if (bytesToDecode == null)
            {
                return null;
            }

            if (bytesToDecode.Length == 0)
            {
                return System.String.Empty;
            }

            // A code page below 1 decodes as 7-bit ASCII, so this is where the -1 from an unmapped
            // character set lands.
            if (codePage < 1)
            {
                return new System.Text.ASCIIEncoding().GetString(bytesToDecode);
            }

            return System.Text.Encoding.GetEncoding(codePage).GetString(bytesToDecode);
        }

        public static string DecodeWithCodePage(string hexString, int codePage)
        {
            // The hex text is turned into raw bytes first, then decoded with the given code page.
            return Localization.DecodeWithCodePage(Obrefen.Text.Ascii.HexStrings.StrToHex2(hexString), codePage);
        }

        public static byte[] DecodeWithCodePageToByteArray(string hexString, int codePage)
        {
            string resultString = Localization.DecodeWithCodePage(hexString, codePage);

            // Null and empty decode results both give an empty array.
            if (string.IsNullOrEmpty(resultString))
            {
                return new byte[0];
            }

            // Re-encodes with the same code page, so a negative code page here makes GetEncoding
            // throw even though decoding succeeded.
            return System.Text.Encoding.GetEncoding(codePage).GetBytes(resultString);
        }

        public static string DecodeWithCharacterSet(string hexString, int characterSet)
        {
            // Unlike encoding, an unmapped character set decodes as ASCII, not UTF-16.
            if (CodePageMap.Instance.Contains(characterSet))
            {
                return Localization.DecodeWithCodePage(hexString, (int)CodePageMap.Instance[characterSet]);
            }
            else
            {
                return Localization.DecodeWithCodePage(hexString, -1);
            }
        }
    }
}
