using System;
using System.Globalization;
using System.Linq;
using System.Text;


namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// JSON utilities
    /// </summary>
    public class JsonUtil
    {
        /// <summary>
        /// JSON encode a string
        /// </summary>
        /// <param name="input">the string to encode</param>
        /// <returns>JSON encoded string</returns>
        public static String JsonEncode(object input)
        {
            // A null input returns an empty string rather than the JSON literal null. The result
            // never carries surrounding quotes, so the caller must add them.
            if (input == null) return String.Empty;
            string unescaped = input.ToString();
            char ch;
            int i;
            int len = unescaped.Length;
            // The input length is only a starting capacity. Each escape adds at least one
            // character, so the builder grows as needed.
            StringBuilder escaped = new StringBuilder(len);

            for (i = 0; i < len; ++i)
            {
                ch = unescaped[i];
                switch (ch)
                {
                    case '\\':
                    case '"':
                        escaped.Append('\\');
                        escaped.Append(ch);
                        break;

                    case '>':
                        escaped.Append("\\u003E");
                        break;

                    case '\b':
                        escaped.Append("\\b");
                        break;

                    case '\t':
                        escaped.Append("\\t");
                        break;

                    case '\n':
                        escaped.Append("\\n");
                        break;

                    case '\f':
                        escaped.Append("\\f");
                        break;

                    case '\r':
                        escaped.Append("\\r");
                        break;

                    default:
                        // Only the remaining characters below U+0020 are escaped here. Everything
                        // else, including non-ASCII, is copied unchanged.
                        if (ch < ' ')
                        {
                            string t = "000" + ((int)ch).ToString("X", CultureInfo.InvariantCulture);
                            escaped.Append("\\u" + t.Substring(t.Length - 4));
                        }
                        else
                        {
                            escaped.Append(ch);
                        }
                        break;
                }
            }
            return escaped.ToString();

        }

    }
}
