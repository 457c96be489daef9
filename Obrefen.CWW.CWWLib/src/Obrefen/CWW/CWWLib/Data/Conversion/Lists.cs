namespace Obrefen.CWW.CWWLib.Data.Conversion
{
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Conversions of lists to strings
    /// </summary>
    public class Lists
    {
        public delegate string MemberToStringOf<T>(T member);

        public static string ToStringOf<T>(IList<T> list, string separator)
        {
            return ToStringOf<T>(list, separator, MemberDefaultToStringOf<T>);
        }

        public static string ToStringOf<T>(IList<T> list, string separator, MemberToStringOf<T> memberToStringDelegate)
        {
            StringBuilder builder = new StringBuilder();
            if (list == null || list.Count <= 0)
                return builder.ToString();

            if (separator == null)
                separator = "";

            // The separator goes after every member and the final one is cut off below; for
            // example [a, b] with ", " gives "a, b".
            string format = "{0}" + separator;
            for (int i = 0; i < list.Count; i++)
            {
                builder.AppendFormat(format, memberToStringDelegate(list[i]));
            }

            // Remove the trailing separator
            if (builder.Length > 0)
                builder.Length = builder.Length - separator.Length;

            return builder.ToString();
        }

        public static string MemberDefaultToStringOf<T>(T member)
        {
            // For value types, this comparison with null is always false.
            if (member == null)
                return string.Empty;
            return member.ToString();
        }
    }
}
