// Stand-in for the Encoder class of Microsoft's AntiXSS library (AntiXssLibrary.dll, not served):
// white-list encoding of text for URLs, HTML and HTML attributes.
using System.Text;

namespace Microsoft.Security.Application
{
    public static class Encoder
    {
        /// <summary>Every character but A-Z, a-z, 0-9, '-', '.', '_' and '~' becomes %XX of its UTF-8 bytes.</summary>
        public static string UrlEncode(string input)
        {
            if (string.IsNullOrEmpty(input)) return input;
            StringBuilder sb = new StringBuilder(input.Length * 2);
            foreach (byte b in Encoding.UTF8.GetBytes(input))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>&lt; &gt; &amp; &quot; as named entities, the apostrophe and any character outside printable ASCII as &amp;#N;.</summary>
        public static string HtmlEncode(string input)
        {
            return Encode(input, false);
        }

        /// <summary>As HtmlEncode, and the space as &amp;#32; too, so that an unquoted attribute value stays one value.</summary>
        public static string HtmlAttributeEncode(string input)
        {
            return Encode(input, true);
        }

        private static string Encode(string input, bool attribute)
        {
            if (string.IsNullOrEmpty(input)) return input;
            StringBuilder sb = new StringBuilder(input.Length * 2);
            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                switch (c)
                {
                    case '<': sb.Append("&lt;"); break;
                    case '>': sb.Append("&gt;"); break;
                    case '&': sb.Append("&amp;"); break;
                    case '"': sb.Append("&quot;"); break;
                    case '\'': sb.Append("&#39;"); break;
                    default:
                        if (char.IsHighSurrogate(c) && i + 1 < input.Length && char.IsLowSurrogate(input[i + 1]))
                        {
                            sb.Append("&#").Append(char.ConvertToUtf32(c, input[i + 1])).Append(';');
                            i++;
                        }
                        else if (c < 0x20 || c > 0x7E || (attribute && c == ' '))
                            sb.Append("&#").Append((int)c).Append(';');
                        else
                            sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
