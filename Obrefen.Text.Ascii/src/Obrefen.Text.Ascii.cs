using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;


namespace Obrefen.Text.Ascii
{
  /// <summary>
  /// Summary description for AsciiTest.
  /// </summary>
  [Serializable]
  public class AsciiTest
  {
    // Define the invalid string pattern
    private static string InvalidStringPattern = @"[^\w\p{Z}\p{Sc}\p{Sm}\p{P}\p{M}®]";

    // Event id used when an exception is caught and logged
    private const int ServiceCaughtExceptionEventId = 2;

    /// <summary>
    ///     Return true if any non-ascii character is present.
    /// </summary>
    /// <param name = "inString">
    ///     String to search.
    /// </param>
    /// <returns>
    ///     True if a value outside char(32) to char(126) is present.
    /// </returns>
    public static bool AnyNonAscii(string inString)
    {
      // Works on UTF-8 bytes, so any character above U+007F gives bytes of 128 or more and is
      // reported; a null input throws from GetBytes.
      foreach (byte b in Encoding.UTF8.GetBytes(inString))
      {
        if (b < 32 || b >= 127)
        {
          return true;
        }
      }

      return false; // nothing found, it's all good.
    }
    public static string RemoveLowAsciiCharacters(string inputString)
    {
      string strTemp = inputString;
      try
      {
        if (strTemp != null)
        {
          //remove low ascii
          for (int x = 0; x <= 31; x++)
          {
            //don't remove 9,10, and 13 as they are Tab, New Line and Carriage Return respectively
            if ((x != 9) && (x != 10) && (x != 13))
            {
              // Tab, line feed and carriage return are kept; every other code 0-31 is removed.
              char LowAsciiChar = Convert.ToChar(x);
              int lowAsciiIndex = strTemp.IndexOf(LowAsciiChar);
              while (lowAsciiIndex >= 0)
              {
                strTemp = strTemp.Remove(lowAsciiIndex, 1);
                lowAsciiIndex = strTemp.IndexOf(LowAsciiChar);
              }
            }
          }
        }
        // Null input is returned as null.
        return strTemp;
      }
      catch (ArgumentException)
      {
        return strTemp;
      }
      catch (OverflowException)
      {
        return strTemp;
      }
    }

    /// <summary>
    /// Removes every character that is not a word character, separator, currency symbol,
    /// math symbol, punctuation, mark or the registered sign.
    /// </summary>
    /// <param name="inputString">string to clean</param>
    /// <returns>the string without the disallowed characters</returns>
    public static string RemoveInvalidControlCharcters(string inputString)
    {
      // Letters, digits and underscore from any script are kept, along with separators, currency
      // and math symbols, punctuation, combining marks and the registered sign.
      return Regex.Replace(inputString, InvalidStringPattern, "");
    }
    /// <summary>
    ///     Get parameters from string and convert into similar Ascii string.
    /// </summary>
    /// <param name = "inputString">
    ///     String from SMIO.
    /// </param>
    /// <param name = "replacementByte">
    ///     Character to use when the character is not supported.
    /// </param>
    /// <returns>
    ///     Ascii string suitable for database.
    /// </returns>
    public static string GetAsciiString(string inputString, byte replacementByte)
    {
      if (string.IsNullOrEmpty(inputString))
      {
        return string.Empty;
      }

      // Replacement is done per UTF-8 byte, not per character, so "é" (two bytes) becomes two
      // replacement bytes; with '?' the result is "??".
      byte[] bytes = Encoding.UTF8.GetBytes(inputString);
      for (int i = 0; i < bytes.Length; ++i)
      {
        if (bytes[i] < 32 || bytes[i] > 126)
        {
          bytes[i] = replacementByte;
        }
      }

      return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Calls GetAsciiString with the given replacement byte and then calls trim on the result.
    /// </summary>
    /// <param name="inputString">Unclean string</param>
    /// <param name="replacementByte">valid alternative character</param>
    /// <returns>ASCII only string, SMI standard mandates empty is allowed.</returns>
    public static string GetAsciiTrimmedString(string inputString, byte replacementByte)
    {
      // Trim also removes spaces that replacement left at the ends.
      return GetAsciiString(inputString, replacementByte).Trim();
    }

    /// <summary>
    /// Calls GetAsciiString with a 0x20 (SPACE) replacement byte and then calls trim on the result.
    /// </summary>
    /// <param name="inputString">Unclean string</param>
    /// <returns>ASCII only string, SMI standard mandates empty is allowed.</returns>
    public static string GetAsciiTrimmedString(string inputString)
    {
      // Characters at the ends that were replaced with spaces are trimmed, so "\tAB\t" becomes
      // "AB".
      return GetAsciiString(inputString, (byte)0x20).Trim();
    }

    public static string GetExtendedAsciiString(string inputString, byte replacementByte)
    {
      try
      {
        if (string.IsNullOrEmpty(inputString))
        {
          return string.Empty;
        }

        // Bytes 32 to 254 are kept, so the bytes of multi-byte UTF-8 sequences stay together and
        // those characters decode back unchanged; only control bytes and 0xFF are replaced.
        byte[] bytes = Encoding.UTF8.GetBytes(inputString);
        for (int i = 0; i < bytes.Length; ++i)
        {
          if (bytes[i] < 32 || bytes[i] > 254)
          {
            bytes[i] = replacementByte;
          }
        }
        return Encoding.UTF8.GetString(bytes);
      }
      catch (ArgumentNullException)
      {
        return "";
      }
      catch (EncoderFallbackException)
      {
        return "";
      }
    }

    /// <summary>
    /// Cleans up a string by removing leading and trailing white space and also removes the low ascii
    /// </summary>
    /// <param name="input">any string</param>
    /// <returns> a clean string</returns>
    public static string CleanTrimmedValidString(string input)
    {
      if (input != null)
      {
        // NULs become spaces before Trim, so NUL padding at either end is trimmed away; "AB\0\0"
        // becomes "AB  " and then "AB". Remaining low characters are removed after trimming.
        return AsciiTest.RemoveLowAsciiCharacters(input.Replace('\0', ' ').Trim());
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Trims a string to the maximum allowed length
    /// </summary>
    /// <param name="input">any string</param>
    /// <param name="maxLength">maximum allowable length</param>
    /// <returns>a trimmed string</returns>
    public static string TrimToMaxLengthString(string input, int maxLength)
    {
      if (input != null)
      {
        if (input.Length > maxLength)
        {
          // A negative maxLength makes Substring throw; null input gives an empty string.
          input = input.Substring(0, maxLength);
        }

        return input;
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// converts string value to number
    /// </summary>
    /// <param name="str">strings that should contain only numbers</param>
    /// <param name="number">variable number which will get the converted integer</param>
    /// <returns>true if successful, false otherwise</returns>
    public static bool ConvertStringIntoNumber(string str, ref int number)
    {
      bool result = false;

      try
      {
        //check each character whether it is a valid number (0-9)
        char[] validChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };

        bool bInvalidFound = false;
        foreach (char c in str)
        {
          // BinarySearch needs a sorted array; validChars is in ascending order, so keep it sorted
          // if it changes.
          if (Array.BinarySearch<char>(validChars, c) < 0)//not found
          {
            bInvalidFound = true;
            break;
          }

        }//End for each character in the string

        // Only the digits 0-9 pass, so a sign, spaces or hex letters make the method return false
        // without parsing.
        if (!bInvalidFound)
        {
          // A value above Int32.MaxValue, such as "9999999999", throws OverflowException, which is
          // logged; the method then returns false and number keeps its previous value.
          number = Convert.ToInt32(str, 10);
          result = true;
        }

      }

      catch (ArgumentNullException argNullEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", argNullEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }
      catch (InvalidOperationException invalidOpEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", invalidOpEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }
      catch (ArgumentOutOfRangeException argOutOfRangeEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", argOutOfRangeEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }
      catch (ArgumentException argEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", argEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }
      catch (FormatException formatEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", formatEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }
      catch (OverflowException overflowEx)
      {
        EventLog.WriteEntry("talriraDiscoveryEventSource", overflowEx.Message.ToString(), EventLogEntryType.Error, ServiceCaughtExceptionEventId);
      }

      return result;

    }

    /// <summary>
    /// returns a string if the value is ascii ,
    /// returns a hex string if the value is non-ascii
    /// </summary>
    /// <param name="val">bytes to convert</param>
    /// <returns>ascii text or hex representation</returns>
    public static string GetAsciiString(byte[] val)
    {

      bool isHexStr = false;

      for (int i = 0; i < val.Length; i++)
      {
        // One byte outside 32..126 switches the whole output to hex form; {0x41, 0x0A} gives "0x41
        // 0x0A ".
        if (val[i] < 32 || val[i] > 126)
        {
          isHexStr = true;
          break;
        }

      }//End of for

      if (!isHexStr)
        return Encoding.UTF8.GetString(val);
      else
        return HexStrings.HexString(val);
    }
  }

  /// <summary>
  /// Decodes as ASCII unless a byte above 127 lies in the requested range; then the whole range is
  /// decoded with code page 28591 (Latin-1), where each byte maps to the character with the same
  /// code, so 0xE9 becomes 'é' instead of being replaced.
  /// </summary>
  public class ExtendedASCIIEncoding : ASCIIEncoding
  {
    public override string GetString(byte[] bytes, int byteIndex, int byteCount)
    {
      // A buffer holding only a single NUL byte decodes to an empty string rather than to "\0".
      if ((bytes.Length == 1) && (bytes[0] == '\0'))
        return "";

      // Only bytes inside the requested range are checked, and the loop also stops at the array
      // end.
      for (int i = byteIndex; (i < bytes.Length) && (i < byteIndex + byteCount); i++)
        if (bytes[i] > 127)
          return Encoding.GetEncoding(28591).GetString(bytes, byteIndex, byteCount);
      return base.GetString(bytes, byteIndex, byteCount);
    }
  }

  public class HexStrings
  {
    /// <summary>
    /// Checks the Hex Strings
    /// </summary>
    /// <param name="str">string to check</param>
    /// <returns>true if hexstring</returns>
    public static bool IsHexstring(String str)
    {
      if (str == null)
        return false;

      if (str.Length == 0)
        return false;

      if (1 == str.Length)
        return false;


      // Two characters count only if both are hex digits.
      if (2 == str.Length)
      {
        //This is just a hex number
        string newStr = FindViaRegex(str, "([0-9a-fA-F]{2})");
        if (newStr == null)
          return false;
        else
          return true;

      }//End if str == 2

      // Longer input needs a dash and, somewhere, two hex digits followed by a dash; "0A-1B"
      // passes.
      if (str.Length > 2)
      {
        //This is just a string of Hex numbers, separated by -
        if (-1 == str.IndexOf("-"))
          return false;

        string newStr;
        if (str.Length == 2)
          newStr = FindViaRegex(str, "([0-9a-fA-F]{2})");

        else
          newStr = FindViaRegex(str, "([0-9a-fA-F]{2}-)");

        if (newStr == null)
          return false;
        else
          return true;


      }//End of else

      return false; //should never get here

    }
    public static bool IsHexstringMustEndInDash(String str)
    {
      //Check if the str ends in a dash
      if (str.EndsWith("-") == false)
        return false;

      return HexStrings.IsHexstring(str);
    }

    /// <summary>
    ///     Takes a string that was delimited by dashes - Hex representations of ASCII values.
    /// </summary>
    /// <param name = "str">
    ///     Hex string delimited by dashes
    /// </param>
    /// <returns>
    ///     Ascii string
    /// </returns>
    public static string DehexifyString(string str)
    {
      int val = 0;
      char c;
      char[] charToSplitOn = new char[]
      {
        '-'
      };
      string[] subStrs;
      string oStr = "";

      //check str
      if (str == null || str.Length < 2)
      {
        // Null or one-character input is returned unchanged.
        oStr = str; //pass back the original string since it was too small to tell if hexstring or not
      }
      else
      {
        subStrs = str.Split(charToSplitOn);
        for (int j = 0; j < subStrs.Length; j++)
        {
          try
          {
            val = Convert.ToInt32(subStrs[j], 16);
          }
          catch (ArgumentException)
          {
            // Any part that does not parse as hex makes the whole result null, dropping characters
            // already built.
            oStr = null;
            break;
          }
          catch (FormatException)
          {
            oStr = null;
            break;
          }
          catch (OverflowException)
          {
            oStr = null;
            break;
          }

          // A zero value ends the conversion, so "41-42-00-43" gives "AB".
          if (0 == val)
            break;

          c = (char)val;
          oStr = oStr + c.ToString();
        }
      }

      return oStr;

    }//End of DehexifyString

    /// <summary>
    /// Converts HexStr to Byte[]
    /// </summary>
    /// <param name="str">hex digits without separators</param>
    /// <returns>the converted bytes</returns>
    public static byte[] StrToHex(string str)
    {
      int len = str.Length;
      // An odd length is rounded up, so "0A1B" gives {0x0A, 0x1B} and five characters allocate
      // three bytes.
      if (len % 2 != 0)//if odd
        len++;

      byte[] ret = new byte[len / 2];

      int j = 0;
      for (int i = 0; i < str.Length; i += 2)
      {
        ret[j] = (byte)((CharToHex(str[i]) << 4) | ((i + 1) < str.Length ? CharToHex(str[i + 1]) : 0));
        j++;
      }
      return ret;
    }//End of StrToHex  
    /// <summary>
    ///     Convert to Hex value by method 2.
    /// </summary>
    /// <param name = "str">
    ///     String value to be converted
    /// </param>
    /// <returns>
    ///     Byte array.
    /// </returns>
    public static byte[] StrToHex2(string str)
    {
      if (string.IsNullOrEmpty(str))
      {
        return new byte[0];
      }

      int leng = str.Length;
      // Input is read in three-character groups of two hex digits and a separator; the length is
      // padded up to a multiple of three, so "0A-1B" (5) gives 2 bytes.
      if ((leng % 3 != 0) && (leng != 1))
      {
        if (1 == (leng % 3))
        {
          //Add 2 pad bytes
          leng += 2;
        }

        if (2 == (leng % 3))
        {
          //Add 1 pad byte
          leng += 1;
        }
      }

      byte[] ret;
      if (1 == leng)
      {
        ret = new byte[1];
        // A single character becomes the high nibble: "A" gives 0xA0.
        ret[0] = (byte)(CharToHex(str[0]) << 4 | 0);
      }
      else
      {
        ret = new byte[leng / 3];

        for (int i = 0, j = 0; i < str.Length && j < ret.Length; j++, i += 3)
        {
          // A final group with one digit gives only the low nibble: "0A-1" gives {0x0A, 0x01}.
          if ((i + 1) >= str.Length)
          {
            //only one character left to process on this iteration, the pad byte is used.
            ret[j] = CharToHex(str[i]);
          }
          else
          {
            ret[j] = (byte)((CharToHex(str[i]) << 4) | CharToHex(str[i + 1]));
          }
        }
      }
      return ret;
    }//End of StrToHex2

    /// <summary>
    ///     Convert an object to a hex string representation.
    /// </summary>
    /// <param name="obj">input object.</param>
    /// <returns>hex representation</returns>
    public static string HexString(object obj)
    {
      // Only the exact types string, byte, short, int and byte[] are accepted; anything else,
      // including long, throws.
      if (obj.GetType() == typeof(string))
      {
        return HexString(Encoding.UTF8.GetBytes((string)obj));
      }
      if (obj.GetType() == typeof(byte))
      {
        return HexString((byte)obj);
      }
      if (obj.GetType() == typeof(short))
      {
        return HexString((short)obj);
      }
      if (obj.GetType() == typeof(int))
      {
        return HexString((int)obj);
      }
      if (obj.GetType() == typeof(byte[]))
      {
        return HexString((byte[])obj);
      }
      // if I got here, then I don't know what to do.
      throw new Exception("object type not supported");
    }
    /// <summary>
    ///     Convert an int to a hex string representation.
    /// </summary>
    /// <param name="inputInt">input int.</param>
    /// <returns>hex representation</returns>
    public static string HexString(int inputInt)
    {
      // BitConverter uses machine byte order, which is little-endian on x86, so 1 gives "0x01 0x00
      // 0x00 0x00 ".
      return HexString(BitConverter.GetBytes(inputInt));
    }

    /// <summary>
    ///     Convert a short to a hex string representation.
    /// </summary>
    /// <param name="inputInt16">input short.</param>
    /// <returns>hex representation</returns>
    public static string HexString(Int16 inputInt16)
    {
      return HexString(BitConverter.GetBytes(inputInt16));
    }
    /// <summary>
    ///     Convert a byte to a hex string representation.
    /// </summary>
    /// <param name="inputByte">input byte.</param>
    /// <returns>hex representation</returns>
    public static string HexString(byte inputByte)
    {
      return HexString(new[] { inputByte });
    }

    /// <summary>
    ///     Return a string that contains all byte values in a hexidecimal string representation.
    /// </summary>
    /// <param name="bytes">
    ///     Array of bytes to format.
    /// </param>
    /// <returns>
    ///     String with hexstring representation.
    /// </returns>
    public static string HexString(byte[] bytes)
    {
      return HexString(bytes, 0, bytes.Length);
    }

    /// <summary>
    ///     Return a string that contains byte values in a hexidecimal string representation.
    /// </summary>
    /// <param name="bytes">
    ///     Array of bytes to format.
    /// </param>
    /// <param name="startIndex">
    ///     Index of first value to process.
    /// </param>
    /// <param name="length">
    ///     Number of bytes to process.
    /// </param>
    /// <returns>
    ///     String with hexstring representation.
    /// </returns>
    public static string HexString(byte[] bytes, long startIndex, long length)
    {
      StringBuilder sb = new StringBuilder();
      // Stops at the array end even if length runs past it; every byte is written as "0xXX " with
      // a trailing space.
      for (long i = startIndex; (i < (startIndex + length)) && (i < bytes.Length); ++i)
      {
        sb.Append(string.Format("0x{0:X2} ", bytes[i]));
      }

      return sb.ToString();
    }


    /// <summary>
    ///     Return a string that contains all byte values in a hexidecimal string representation.
    /// </summary>
    /// <param name="bytes">
    ///     Array of bytes to format.
    /// </param>
    /// <returns>
    ///     String with hexstring representation.
    /// </returns>
    public static string HexStringWithDashes(byte[] bytes)
    {
      StringBuilder sb = new StringBuilder();

      // {0x0A, 0xFF} gives "0A-FF"; an empty array gives "".
      for (long i = 0; i < bytes.Length; ++i)
      {
        sb.Append(string.Format("{0:X2}", bytes[i]));
        if (i != bytes.Length - 1)
        {
          sb.Append("-");
        }
      }

      return sb.ToString();
    }
    /// <summary>
    /// converts hexstring to int ,inSmiTrapReceiver
    /// </summary>
    /// <param name = "hexString">space separated hex bytes</param>
    /// <returns>the decimal value as a string</returns>
    public static string ConvertHexToIntString(string hexString)
    {
      byte[] Bytes = HexStrings.DehexifyString(hexString, new char[] { ' ' });

      ulong result = 0;
      // At most 8 bytes fit in a ulong.
      if (Bytes.Length > 8)
      {
        throw new ArithmeticException("ConvertHexToIntString bytes.Length > 8 hexString=" + hexString);
      }

      for (int i = 0; i < Bytes.Length; ++i)
      {
        // The first byte is most significant: "01 00" gives 256.
        result += (ulong)Bytes[i] << ((Bytes.Length - (1 + i)) * 8);
      }

      return result.ToString();
    }//End of ConvertHexToInt

    public static byte[] DehexifyString(string str, char[] sep)
    {
      if (str == null)
      {
        return new byte[0];
      }

      System.Collections.ArrayList byArr = new System.Collections.ArrayList();

      string[] subStrs = str.Split(sep);
      for (int j = 0; j < subStrs.Length; j++)
      {
        // Tokens shorter than two characters, including the empty ones left by repeated
        // separators, are skipped.
        if (subStrs[j].Length > 1)
        {
          // FindViaRegex returns the rest of the token from the first hex pair, so "x0A" parses as
          // "0A".
          string newStr = FindViaRegex(subStrs[j], "([0-9a-fA-F]{2})");
          if (newStr == null)
          {
            throw new System.ApplicationException("invalid hex string format");
          }
          byte newByte = Convert.ToByte(newStr, 16);

          byArr.Add(newByte);
        }
      }//End of for loop

      byte[] oByte = new byte[byArr.Count];
      byArr.CopyTo(oByte, 0);
      return oByte;

    }//End of DehexifyString
    [CLSCompliant(false)]
    public static uint ConvertHexToUInt32(string hexString)
    {
      byte[] Bytes = HexStrings.DehexifyString(hexString, new char[] { ' ' });

      int iByteLen = Bytes.Length;
      if (iByteLen > 4)
      {
        throw new ArithmeticException("ConvertHexToUInt32 error hexString=" + hexString);
      }
      else if (iByteLen < 4)
      {
        byte[] parm = new byte[4]; int val = 0;
        switch (Bytes.Length)
        {
          case 0:
            return 0;
          case 1:
            // Shorter input fills the top end of the buffer; on a little-endian machine "01 02"
            // reads as 0x02010000.
            parm[3] = Bytes[0];
            val = BitConverter.ToInt32(parm, 0);
            return (uint)val;
          case 2:
            parm[2] = Bytes[0];
            parm[3] = Bytes[1];
            val = BitConverter.ToInt32(parm, 0);
            return (uint)val;
          case 3:
            parm[1] = Bytes[0];
            parm[2] = Bytes[1];
            parm[3] = Bytes[2];
            val = BitConverter.ToInt32(parm, 0);
            return (uint)val;
          default:
            break;
        }
      }
      else if (iByteLen == 4)
      {
        // Four bytes are read in machine order, so on little-endian the first byte is least
        // significant.
        return (uint)BitConverter.ToInt32(Bytes, 0);
      }

      throw new ArithmeticException("ConvertHexToUInt32 error hexString=" + hexString);
    }

    /// <summary>
    /// Returns the remainder of the input starting at the first match of the pattern.
    /// </summary>
    /// <param name="inString">input to search</param>
    /// <param name="pattern">regex</param>
    /// <returns>the substring from the match on, or null when there is no match</returns>
    public static string FindViaRegex(string inString, string pattern)
    {
      Regex newPattern = new Regex(pattern);
      System.Text.RegularExpressions.Match newMatch = newPattern.Match(inString);

      if (newMatch.Success)
        return inString.Substring(newMatch.Index);
      else
        return null;

    }//End of FindViaRegex

    /// <summary>
    /// Converts hexstring to byte[]
    /// </summary>
    /// <param name="str">hex bytes separated by one character</param>
    /// <returns>the converted bytes</returns>
    public static byte[] HexStrToByteArr(string str)
    {

      int len = str.Length;
      // Same three-character grouping as StrToHex2: "0A-1B-" gives {0x0A, 0x1B}.
      if ((len % 3 != 0) && (len != 1))
      {
        if (1 == (len % 3))
        {
          //Add 2 pad bytes
          len += 2;
        }
        if (2 == (len % 3))
        {
          //Add 1 pad byte
          len += 1;
        }
      }

      byte[] ret;
      if (1 == len)
      {
        ret = new byte[1];
        ret[0] = (byte)((CharToHex(str[0]) << 4) | 0);
      }
      else
      {
        ret = new byte[(len / 3)];

        int j = 0;
        for (int i = 0; i < str.Length; i += 3)
        {
          // As in StrToHex2, a final group with one digit gives only the low nibble.
          ret[j] = (byte)((i + 1) < str.Length ? (CharToHex(str[i]) << 4) | CharToHex(str[i + 1]) : CharToHex(str[i]));
          j++;
        }
      }

      return ret;

    }//End of HexStrToByteArr

    public static byte CharToHex(char charToConvert)
    {
      // Only the low byte of the UTF-16 code is examined, which is the first byte in little-endian
      // order.
      byte[] b = BitConverter.GetBytes(charToConvert);
      // 'b' gives 11 and '7' gives 7; any non-hex character gives 0.
      if ('a' <= b[0] && 'f' >= b[0])
        b[0] -= (byte)('a' - 10);

      else if ('A' <= b[0] && 'F' >= b[0])
        b[0] -= (byte)('A' - 10);

      else if ('0' <= b[0] && '9' >= b[0])
        b[0] -= (byte)'0';

      else
        b[0] = 0;

      return b[0];

    }//End of CharToHex

    /// <summary>
    /// Converts delimited hex values to the characters they represent.
    /// </summary>
    /// <param name="inString">hex values separated by the delimiter</param>
    /// <param name="delimiter">separator between the hex values</param>
    /// <returns>the characters converted before any invalid value</returns>
    public static string HexStrToAsciiStr(string inString, char delimiter)
    {
      StringBuilder msg = new StringBuilder();
      try
      {
        if (inString.Length == 0)
          return "";

        short r;
        char[] cSplit = new char[] { delimiter };
        string[] subStr = inString.Split(cSplit);
        foreach (string str in subStr)
        {
          // A value that does not fit Int16 or that gives a negative short, such as "FFFF" (-1),
          // throws, and only the characters converted before it are returned.
          r = Convert.ToInt16(str, 16);
          msg.Append(Convert.ToChar(r));
        }

        return msg.ToString();

      }//End try
      catch (OverflowException)
      {
        return msg.ToString();

      }

      catch (ArgumentException)
      {
        return msg.ToString();

      }
      catch (FormatException)
      {
        return msg.ToString();
      }

    }//End of HexStrToAsciiStr



    public static bool AnyNonAsciiInHexString(string inString, char[] separator)
    {
      try
      {
        // Null throws a plain Exception, which none of the handlers below catch, so the caller
        // receives it.
        if (inString == null)
          throw (new Exception("null input string"));

        if (string.IsNullOrEmpty(inString))
          return false;

        foreach (string subStr in inString.Split(separator))
        {
          int r = Convert.ToInt32(subStr, 16);
          // Any value outside 32..126 counts as non-ASCII; "41 0A" with a space separator gives
          // true.
          if ((r < 32) || (r >= 127))
            return true;
        }

        return false; // nothing found, it's all good.
      }
      catch (FormatException)
      {
        return false;
      }
      catch (OverflowException)
      {
        return false;
      }

      catch (ArgumentException)
      {
        return false;
      }

    }

  }//End of class 

}//End of namespace
