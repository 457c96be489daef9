/*
 * String helpers for installer data: stripping GUID punctuation, packing a dotted version into a
 * comparable long, and reordering a GUID's hex characters.
 */
using System;

namespace Support
{
    public class Installer
    {

        /// <summary>
        /// Removes dashes and braces anywhere in the string, so "{AB-CD}" becomes "ABCD"; a null
        /// input throws.
        /// </summary>
        public static string StripGUID(string pvguid)
        {
            return pvguid.Replace("-", "").Replace("}", "").Replace("{", "");
        }

        public static long VersionToLong(string pvVersion)
        {
            /*
             A.B.C.D   = A*65536*16*16 + B*65536 + C *  1
             */

            Log.CurrentLog.Output("PVVersion=" + pvVersion);
            string[] sVer = pvVersion.Split(new char[] { '.' });
            long tVecVer = 0;
            if (sVer.Length >= 1) tVecVer += Convert.ToInt64(sVer[0]) * 65536 * 16 * 16;
            Log.CurrentLog.Output("tVecVer=" + tVecVer);
            if (sVer.Length >= 2) tVecVer += Convert.ToInt64(sVer[1]) * 65536;
            Log.CurrentLog.Output("tVecVer=" + tVecVer);
            if (sVer.Length >= 3) tVecVer += Convert.ToInt64(sVer[2]);
            Log.CurrentLog.Output("tVecVer=" + tVecVer);
            return tVecVer;
        }

        /// <summary>
        /// After stripping punctuation, the first 8 characters are reversed, the next 4 are
        /// reversed, and the next 4 are reversed again. Each of the remaining 8 character pairs is
        /// then swapped. For example, "12345678" at the start becomes "87654321", and "ABCD" at
        /// positions 16–19 becomes "BADC". Fewer than 32 characters throws
        /// IndexOutOfRangeException, and characters past 32 are dropped.
        /// </summary>
        public static string GUIDtoGUID(string pvGUID)
        {
            // The initial text only sets the length to 32; every position is overwritten below.
            System.Text.StringBuilder myGUID = new System.Text.StringBuilder("01234567890123456789012345678901");
            //  {0 1 2 3 4 5 6 7 8 9 a b c d e f 0 1 2 3 4 5 6 7 8 9 a b c d e} 32 byte guid
            pvGUID = pvGUID.Replace("-", "").Replace("{", "").Replace("}", "");
            myGUID[0] = pvGUID[7];
            myGUID[1] = pvGUID[6];
            myGUID[2] = pvGUID[5];
            myGUID[3] = pvGUID[4];
            myGUID[4] = pvGUID[3];
            myGUID[5] = pvGUID[2];
            myGUID[6] = pvGUID[1];
            myGUID[7] = pvGUID[0];

            myGUID[8] = pvGUID[11];
            myGUID[9] = pvGUID[10];
            myGUID[10] = pvGUID[9];
            myGUID[11] = pvGUID[8];
            myGUID[12] = pvGUID[15];
            myGUID[13] = pvGUID[14];
            myGUID[14] = pvGUID[13];
            myGUID[15] = pvGUID[12];
            myGUID[16] = pvGUID[17];
            myGUID[17] = pvGUID[16];
            myGUID[18] = pvGUID[19];
            myGUID[19] = pvGUID[18];


            myGUID[20] = pvGUID[21];
            myGUID[21] = pvGUID[20];
            myGUID[22] = pvGUID[23];
            myGUID[23] = pvGUID[22];
            myGUID[24] = pvGUID[25];
            myGUID[25] = pvGUID[24];
            myGUID[26] = pvGUID[27];
            myGUID[27] = pvGUID[26];
            myGUID[28] = pvGUID[29];
            myGUID[29] = pvGUID[28];
            myGUID[30] = pvGUID[31];
            myGUID[31] = pvGUID[30];

            return myGUID.ToString();
        }


    }
}
