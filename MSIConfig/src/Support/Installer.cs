using System;
using System.Text;

namespace Support
{
   /// <summary>
   /// This class provides basic utility and installer support for encapsulated scripts
   /// (custom actions).
   /// </summary>
   public class Installer
   {
      /// <summary>
      /// Static method to strip out a guid.
      /// </summary>
      /// <param name="PVGUID">msi productcode.</param>
      /// <returns></returns>
      public static string StripGUID(string PVGUID)
      {
         // Removes braces and dashes. For example, "{12345678-ABCD-...}" becomes
         // "12345678ABCD...".
         return (PVGUID.Replace("-", "").Replace("}", "").Replace("{", ""));
      }

      /// <summary>
      /// This function takes a version number and returns a long for numeric comparisons.
      /// </summary>
      /// <param name="PVVersion">The version number in major.minor.build format.</param>
      /// <returns>A long number concatenation of the major.minor.build number fields.</returns>
      public static long VersionToLong(string PVVersion)
      {
         Log.CurrentLog.Output("PVVersion=" + PVVersion);
         // Each field is weighted: major times 2^24, minor times 2^16, build added as is. For
         // example, "1.2.3" gives 16777216 + 131072 + 3 = 16908291. Ordering holds only while
         // minor is under 256 and build under 65536. Extra fields are ignored, and a non-numeric
         // field throws a FormatException.
         string[] tVecVersion = PVVersion.Split(new Char[] { '.' });
         long tLongVer = 0;
         if (tVecVersion.Length > 0)
            tLongVer += Convert.ToInt64(tVecVersion[0]) * 65536L * 256L;
         Log.CurrentLog.Output("tVecVer=" + tLongVer);
         if (tVecVersion.Length > 1)
            tLongVer += Convert.ToInt64(tVecVersion[1]) * 65536L;
         Log.CurrentLog.Output("tVecVer=" + tLongVer);
         if (tVecVersion.Length > 2)
            tLongVer += Convert.ToInt64(tVecVersion[2]);
         Log.CurrentLog.Output("tVecVer=" + tLongVer);
         return (tLongVer);
      }

      /// <summary>
      /// This static function transforms a guid from msi product/component
      /// code to a guid as-is.
      /// </summary>
      /// <param name="pvGUID">a msi productcode or componentcode</param>
      /// <returns>A guid</returns>
      public static string GUIDtoGUID(string pvGUID)
      {
         // The 32-character seed is only a buffer, and every position is overwritten. The input
         // must have at least 32 hex digits after stripping, or indexing throws.
         System.Text.StringBuilder tReturn = new System.Text.StringBuilder("01234567890123456789012345678901");
         pvGUID = pvGUID.Replace("-", "").Replace("{", "").Replace("}", "");
         // The first 8 digits are reversed as a whole, then the next two groups of 4. The
         // remaining 16 digits are swapped in pairs. The mapping is its own inverse, so applying
         // it twice gives back the input.
         tReturn[0] = pvGUID[7];
         tReturn[1] = pvGUID[6];
         tReturn[2] = pvGUID[5];
         tReturn[3] = pvGUID[4];
         tReturn[4] = pvGUID[3];
         tReturn[5] = pvGUID[2];
         tReturn[6] = pvGUID[1];
         tReturn[7] = pvGUID[0];
         tReturn[8] = pvGUID[11];
         tReturn[9] = pvGUID[10];
         tReturn[10] = pvGUID[9];
         tReturn[11] = pvGUID[8];
         tReturn[12] = pvGUID[15];
         tReturn[13] = pvGUID[14];
         tReturn[14] = pvGUID[13];
         tReturn[15] = pvGUID[12];
         tReturn[16] = pvGUID[17];
         tReturn[17] = pvGUID[16];
         tReturn[18] = pvGUID[19];
         tReturn[19] = pvGUID[18];
         tReturn[20] = pvGUID[21];
         tReturn[21] = pvGUID[20];
         tReturn[22] = pvGUID[23];
         tReturn[23] = pvGUID[22];
         tReturn[24] = pvGUID[25];
         tReturn[25] = pvGUID[24];
         tReturn[26] = pvGUID[27];
         tReturn[27] = pvGUID[26];
         tReturn[28] = pvGUID[29];
         tReturn[29] = pvGUID[28];
         tReturn[30] = pvGUID[31];
         tReturn[31] = pvGUID[30];
         return (tReturn.ToString());
      }
   }
}
