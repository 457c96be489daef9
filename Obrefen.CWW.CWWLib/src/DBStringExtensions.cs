namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Contains DB string-related extension methods.  These should not
    /// be obfuscated to maintain compatibility with the customer 
    /// report generator.
    /// </summary>
    public static class DBStringExtensions
    {
        /// <summary>
        /// Truncates a string to a specified max length.  If the 
        /// string is shorter than the max length or is empty,
        /// the input string is returned.
        /// </summary>
        /// <param name="str">The string to truncate</param>
        /// <param name="maxLength">The max string length</param>
        /// <returns>The truncated string</returns>
        public static string Truncate(this string str, int maxLength)
        {
            // null is returned as null, and "" as "".
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }

            var dataString = str;

            // For example, "abcdef" with maxLength 3 becomes "abc". A negative maxLength makes
            // Substring throw. A surrogate pair can be split at the cut.
            if (str.Length > maxLength)
            {
                dataString = str.Substring(0, maxLength);
            }

            return dataString;
        }
    }
}
