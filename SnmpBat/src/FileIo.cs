using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace SnmpBat
{
    /// <summary>
    /// File IO mechanism, used for input files and, otional output
    /// csv style readable files.
    /// </summary>
    public class FileIO
    {
        /// <summary>
        /// This limit counts characters per input line before the added newline. A 256-character
        /// line throws.
        /// </summary>
        public const int MAX_FILELINECHARCOUNT = 256;

        /// <summary>
        /// Reads the input file and returns its lines
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>collection of input lines</returns>
        public static StringCollection ReadInputFile(string fileName)
        {
            // this is a collection of string from each input line, represents an address
            // and all the oids that go with this address.
            StringCollection lines = new StringCollection();

            using (StreamReader file = new StreamReader(fileName))
            {
                string inputLine;
                // Each line that is kept ends in '\n'. This means the final comma field carries a
                // trailing newline into the parsed values.
                while ((inputLine = GetFileContentLineByLine(file, MAX_FILELINECHARCOUNT)) != null)
                {
                    lines.Add(inputLine);
                }

                file.Close();
            }

            // contains all the lines in the input file, each line is index'ed up in the stringcollection.
            return lines;
        }

        /// <summary>
        /// writes the results as supplied in the stringCollection into a csv format
        ///  suitable for re-reading into processs-object and clean up.
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="outFileName"></param>
        /// <param name="unicode"></param>
        public static void WriteResults(StringCollection lines, string outFileName, bool unicode)
        {
            StreamWriter file;
            // The default StreamWriter writes UTF-8 without a BOM. The unicode option writes
            // UTF-16LE with a BOM.
            if (unicode)
            {
                file = new StreamWriter(outFileName, false, Encoding.Unicode);
            }
            else
            {
                file = new StreamWriter(outFileName);
            }

            foreach (string line in lines)
            {
                file.WriteLine(line);
                // Every result line is also echoed to the console.
                System.Console.WriteLine(line);
            }

            file.Flush();
            file.Close();
        }

        /// <summary>
        /// This procedure reads a file line by line
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        /// <remarks>
        /// A newline character is appended to each non-empty returned string.
        /// </remarks>
        public static string GetFileContentLineByLine(TextReader reader, int limit)
        {
            int ich;
            StringBuilder sb = new StringBuilder();

            // skip line breaks left over from the previous line and blank lines
            while (reader.Peek() == '\n' || reader.Peek() == '\r')
                reader.Read();

            //Read a character until we reach a '\n' char or EOF
            while ((ich = reader.Read()) != -1 && ((char)ich) != '\n' && ((char)ich) != '\r')
            {
                char ch = (char)ich;

                // skip Unicode descriptor
                if ((sb.Length != 0) || (ch != 0xfeff /*BOM*/))
                    sb.Append(ch);

                if (sb.Length >= limit)
                {
                    // This condition SHOULD never happen as we will be always reading a
                    // configuration file.
                    // This will be useful while reading the data files when the exact format
                    // of the data file is not known. polled devices
                    throw new System.ArgumentException(
                        "SC.GetFileContentLineByLine: Input too long !!!" +
                        " str.Length=" + sb.Length +
                        ", limit=" + limit
                        );
                }
            }

            if (sb.Length > 0)
                sb.Append('\n');

            //Returns null => EOF
            return (sb.Length > 0) ? sb.ToString() : null;
        }
    }
}
