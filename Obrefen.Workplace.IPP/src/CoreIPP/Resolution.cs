/*
 * Holds one printer resolution as x, y and a units byte; tryparse turns a flat integer list, read
 * three at a time as x, y and units, into a list of resolutions.
 */
using System.Collections.Generic;
using Obrefen.Workplace.IPP.Model.CoreIPP;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class Resolution
    {
        public int xRes { get; set; }
        public int yRes { get; set; }
        public byte units { get; set; }

        public Resolution()
        {
            xRes = -1;   // -1 means not set
            yRes = -1;   // -1 means not set
            units = (byte)IPPConstants.EnumResolutionUnit.DotsPerInch;
        }
        public Resolution(int x, int y, byte addressibilityUnits = (byte)IPPConstants.EnumResolutionUnit.DotsPerInch)
        {
            xRes = x;
            yRes = y;
            units = addressibilityUnits;
        }

        /// <summary>
        /// Tries to create list of Resolutions
        /// </summary>
        /// <param name="listOfInts"></param>
        /// <param name="resList"></param>
        /// <returns></returns>
        internal static bool tryparse(List<int> listOfInts, out List<Resolution> resList)
        {
            resList = new List<Resolution>();

            // A null list, an empty one, or one whose length is not a multiple of three returns
            // false with an empty list; four values, for example, fail.
            if (listOfInts == null || listOfInts.Count < 3 || (listOfInts.Count % 3) > 0)
                return false;

            for (int i = 0; i < listOfInts.Count; i++)
            {
                // The two i++ inside the call plus the loop's own i++ advance three per pass, so
                // [300, 300, 3, 600, 600, 3] yields two resolutions; the cast to byte keeps only
                // the low 8 bits of units.
                Resolution res = new Resolution(listOfInts[i++], listOfInts[i++], (byte)listOfInts[i]);
                resList.Add(res);
            }
            return true;
        }
    }
}
