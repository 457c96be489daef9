namespace Obrefen.CWW.CWWLib.Data.Conversion
{
    using System.Collections.Generic;

    /// <summary>
    /// Conversions of collections to lists and strings
    /// </summary>
    public class Collections
    {
        /// <summary>
        /// A null or empty collection gives an empty list, never null; the order follows the
        /// collection's own enumeration.
        /// </summary>
        public static List<T> ToListOf<T>(ICollection<T> collection)
        {
            List<T> list = new List<T>();
            if (collection == null || collection.Count <= 0)
                return list;

            foreach (T member in collection)
            {
                list.Add(member);
            }
            return list;
        }

        public static string ToStringOf<T>(ICollection<T> collection, string separator)
        {
            // Null members become empty text, so separators still appear around them.
            return ToStringOf<T>(collection, separator, Lists.MemberDefaultToStringOf<T>);
        }

        public static string ToStringOf<T>(ICollection<T> collection, string separator, Lists.MemberToStringOf<T> memberToStringDelegate)
        {
            return Lists.ToStringOf<T>(ToListOf<T>(collection), separator, memberToStringDelegate);
        }
    }
}
