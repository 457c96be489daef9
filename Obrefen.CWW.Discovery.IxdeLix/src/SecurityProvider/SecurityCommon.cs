using System;
using System.Text;
using System.IO;

namespace Obrefen.CWW.Discovery.IxdeLix.SecurityProvider
{
    public class SecurityCommon
    {
        /// <summary>
        /// Obtains the content of the file through the buffer provided. This function is recommended to be used for
        /// reading small files only.
        /// </summary>
        public static string GetFileContent(TextReader reader)
        {
            StringBuilder sb = new StringBuilder();
            char[] buf = null;
            // Peek returns -1 at end of input, so an empty reader yields an empty string.
            while (reader.Peek() >= 0)
            {
                // A fresh buffer each pass, because the previous one may have been shrunk by
                // Array.Resize and is already handed to the builder.
                buf = new char[1000];
                int len = reader.Read(buf, 0, buf.Length);
                if (len < 1000)
                {
                    // Trims the buffer to the characters actually read so Append(char[]) does not
                    // add leftover null characters, e.g. a 1500-char file gives 1000 then 500.
                    Array.Resize(ref buf, len);
                }
                sb.Append(buf);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads a single line of the file through the buffer provided. Char by char read to avoid in memory overhead
        /// on a huge line.
        /// </summary>
        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            Int32 c = 0;
            StringBuilder sb = new StringBuilder();
            // Line breaks left over from the previous line and blank lines are skipped first.
            while (reader.Peek() == '\n' || reader.Peek() == '\r')
                reader.Read();
            // Stops at the first '\n' or '\r'.
            while ((c = reader.Read()) != -1 && ((c != '\n') && (c != '\r')))
            {
                // A byte-order mark is skipped only as the first character of the line; later ones
                // are kept.
                if (sb.Length != 0 || (Char)c != '\uFEFF')
                {
                    sb.Append((Char)c);
                }
                // Throws once the line reaches limit characters without a line break, so the
                // returned text is at most limit characters plus the appended '\n'.
                if (sb.Length >= limit)
                {
                    //No \r & \n till we read the limit
                    throw new ArgumentException("SC.GetFileContentLineByLine: Input too long !!! " +
                                                "str.Length=" + sb.Length + ", limit=" + limit);
                }
            }
            if (sb.Length > 0)
            {
                sb.Append('\n'); //Add the delimitor if any char was read
            }
            // Null, not an empty string, signals end of input.
            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            else
            {
                return null;
            }
        }
    }
}
