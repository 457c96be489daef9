using System.Collections.Generic;

namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Builds the SNMP identifiers to read for one device entry, chosen by its device type
    /// identifier.
    /// </summary>
    class DetailedUsageOidList
    {
        /// <summary>
        /// The three prefixes are sibling columns of one table. Each reading is asked for as unit,
        /// integer value and string value, always in that order.
        /// </summary>
        private static string xcmHrDevDetailsUnit = "1.3.6.1.4.1.253.8.53.13.2.1.5.";
        private static string xcmHrDevDetailsInteger = "1.3.6.1.4.1.253.8.53.13.2.1.6.";
        private static string XcmHrDevDettailsString = "1.3.6.1.4.1.253.8.53.13.2.1.8.";

        /// <summary>
        /// The result is prefix + hrDeviceIndex + suffix. For example, index 1 with suffix ".20.0"
        /// gives "1.3.6.1.4.1.253.8.53.13.2.1.5.1.20.0" for the unit column. Every suffix adds
        /// exactly three entries, one per prefix. An unmatched or null hrDeviceType returns an
        /// empty list rather than null.
        /// </summary>
        public static List<string> GetOidListToQuery(int hrDeviceIndex, string hrDeviceType)
        {
            List<string> oidList = new List<string>();
            // The type strings are compared for exact ordinal equality, so a value with a leading
            // dot or extra whitespace matches no block. Each value can equal at most one of these
            // strings, so only one block ever fills the list.
            if (hrDeviceType == "1.3.6.1.2.1.25.3.1.5")
            {
                // This block has 25 suffixes: 23 under ".20" and 2 under ".180". That gives 75
                // identifiers.
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.0");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.0");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.0");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.6");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.6");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.6");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.7");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.7");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.7");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.8");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.8");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.8");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.9");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.9");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.9");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.28");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.28");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.28");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.30");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.30");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.30");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.31");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.31");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.31");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.32");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.32");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.32");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.33");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.33");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.33");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.37");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.37");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.37");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.38");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.38");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.38");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.42");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.42");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.42");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.43");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.43");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.43");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.46");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.46");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.46");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.66");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.66");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.66");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.70");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.70");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.70");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.79");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.79");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.79");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.80");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.80");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.80");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.81");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.81");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.81");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.89");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.89");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.89");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.90");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.90");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.90");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.91");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.91");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.91");
                // These two suffixes use the ".180" group instead of ".20". They keep the same
                // three-column pattern.
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".180.43");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".180.43");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".180.43");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".180.100");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".180.100");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".180.100");
            }
            // This block has 4 suffixes (.20.0 to .20.3), giving 12 identifiers.
            if (hrDeviceType == "1.3.6.1.4.1.253.8.52.2.101")
            {
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.0");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.0");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.0");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.1");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.1");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.1");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.2");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.2");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.2");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.3");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.3");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.3");
            }
            // This block has 7 suffixes, giving 21 identifiers. It overlaps the previous block at
            // .20.2 and .20.3, but only one block runs for a given type.
            if (hrDeviceType == "1.3.6.1.4.1.253.8.52.2.103")
            {
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.2");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.2");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.2");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.3");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.3");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.3");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.4");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.4");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.4");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.5");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.5");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.5");

                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.24");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.24");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.24");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.26");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.26");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.26");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.27");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.27");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.27");
            }
            // Both type identifiers share one list of 8 suffixes, giving 24 identifiers. Adding a
            // suffix here changes the query for both types.
            if (hrDeviceType == "1.3.6.1.4.1.253.8.52.2.104" || hrDeviceType=="1.3.6.1.4.1.253.8.52.2.120")
            {
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.12");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.13");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.13");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.13");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.14");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.14");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.14");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.15");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.15");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.15");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.16");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.16");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.16");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.17");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.17");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.17");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.18");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.18");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.18");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.20");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.20");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.20");
            }
            // This block has 6 suffixes, giving 18 identifiers.
            if (hrDeviceType == "1.3.6.1.4.1.253.8.52.2.102")
            {
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.10");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.10");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.10");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.11");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.11");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.11");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.12");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.17");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.17");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.17");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.20");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.20");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.20");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.22");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.22");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.22");
            }
            // Both type identifiers share this list of 3 suffixes, giving 9 identifiers.
            if (hrDeviceType == "1.3.6.1.4.1.253.8.52.2.118" || hrDeviceType == "1.3.6.1.4.1.253.8.52.2.119")
            {
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.12");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.12");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.13");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.13");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.13");
                oidList.Add(xcmHrDevDetailsUnit + hrDeviceIndex + ".20.18");
                oidList.Add(xcmHrDevDetailsInteger + hrDeviceIndex + ".20.18");
                oidList.Add(XcmHrDevDettailsString + hrDeviceIndex + ".20.18");
            }
            // Order is fixed by the code. Callers reading results by position get three entries
            // per suffix, in the order the suffixes are listed.
            return oidList;
        }
    }
}
