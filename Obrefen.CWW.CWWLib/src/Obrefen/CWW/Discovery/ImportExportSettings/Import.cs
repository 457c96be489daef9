// Import: the import helpers of the discovery engine's settings import/export (Obrefen.CWW.Discovery.ImportExportSettings),
// which is not among the files; written from its callers (customer, group and job accounting imports).
using System;
using System.Collections.Generic;
using System.Text;

namespace Obrefen.CWW.Discovery.ImportExportSettings
{
    public class Import
    {
        /// <summary>
        /// Splits one line of a delimited file into its fields. A field may be quoted ("..."): the delimiter inside
        /// quotes is kept, a doubled quote stands for one quote, and the quotes themselves are dropped. Line breaks at
        /// the end of the line are not part of the last field.
        /// </summary>
        public static string[] ParseCsvLine(string line, char delimiter)
        {
            List<string> fields = new List<string>();
            if (line == null)
                return fields.ToArray();
            string text = line.TrimEnd('\r', '\n');
            StringBuilder field = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuotes)
                {
                    if (c == '"')
                    {
                        if (i + 1 < text.Length && text[i + 1] == '"')
                        {
                            field.Append('"');
                            i++;
                        }
                        else
                            inQuotes = false;
                    }
                    else
                        field.Append(c);
                }
                else if (c == '"')
                    inQuotes = true;
                else if (c == delimiter)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                    field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
