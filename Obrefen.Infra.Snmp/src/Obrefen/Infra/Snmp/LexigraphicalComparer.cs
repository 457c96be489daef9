namespace Obrefen.Infra.Snmp
{
    using System;
    using System.Collections;

    /// <summary>
    /// Class to compare the OidCollections in order to get lexicographical order.
    /// </summary>
    public class LexigraphicalComparer : IComparer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LexigraphicalComparer"/> class.
        /// </summary>
        public LexigraphicalComparer()
        {
        }

        /// <summary>
        /// Compares the Oids in the OidCollection.
        /// </summary>
        /// <param name="x">OidCollection.</param>
        /// <param name="y">OidCollection.</param>
        /// <returns>The returns int.</returns>
        public int Compare(object x, object y)
        {
            // The same reference, or two nulls, compare as equal.
            if (x == y)
            {
                return 0;
            }

            if (x is string && y is string)
            {
                string xStr = x as string;
                string yStr = y as string;
                if (xStr == yStr)
                {
                    return 0;
                }

                // Compares OIDs part by part as numbers, so "1.10" sorts after "1.9"; when one OID
                // is a prefix of the other, the shorter one sorts first.
                if (!string.IsNullOrEmpty(xStr) && !string.IsNullOrEmpty(yStr))
                {
                    uint[] xInt = OidCollection.ConvertOidStringIntoIntArray(xStr);
                    uint[] yInt = OidCollection.ConvertOidStringIntoIntArray(yStr);
                    for (int i = 0; i < xInt.Length && i < yInt.Length; i++)
                    {
                        int res = xInt[i].CompareTo(yInt[i]);
                        if (res != 0)
                        {
                            return res;
                        }
                    }

                    if (xInt.Length < yInt.Length)
                    {
                        return -1;
                    }
                    else if (xInt.Length > yInt.Length)
                    {
                        return 1;
                    }

                    return 0;
                }
            }

            // Null or empty strings and non-strings use their own CompareTo; x must not be null at
            // this point.
            return ((IComparable)x).CompareTo(y);
        }
    }
}
