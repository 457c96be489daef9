using System;
using System.Collections.Generic;
using System.Text;

namespace Obrefen.Workplace.JobContentModifier
{
    public class JobContentUserFilter:JobContentModifierBaseStream
    {
        /// <summary>
        /// Returns the rest of the first line matching one of the search strings, lower-cased and
        /// trimmed; the search strings are tried in list order and the first hit wins.
        /// </summary>
        public static string GetUserFromContent(System.IO.Stream fileStream,List<string> jobOwnerSearchStrings, int fileSearchSizeInBytes)
        {
            try
            {
                string jobOwner = string.Empty;
                if (jobOwnerSearchStrings != null && jobOwnerSearchStrings.Count > 0)
                {
                    // Seeks to the start, so the stream must be seekable; only the first
                    // fileSearchSizeInBytes bytes are searched.
                    fileStream.Seek(0, System.IO.SeekOrigin.Begin);
                    byte[] byteArray = new byte[fileSearchSizeInBytes];
                    int bytesRead = fileStream.Read(byteArray, 0, byteArray.Length);
                    var xml = System.Text.Encoding.UTF8.GetString(byteArray, 0, bytesRead);
                    int pos = -1;
                    string searchStr = string.Empty;
                    foreach (var item in jobOwnerSearchStrings)
                    {
                        if (!String.IsNullOrWhiteSpace(item))
                        {
                            searchStr = item.ToLower();
                            int tempPos = xml.IndexOf(searchStr, System.StringComparison.InvariantCultureIgnoreCase);
                            if (tempPos != -1)
                            {
                                pos = tempPos;
                                int lineEnd = xml.IndexOf('\n', pos);
                                int length = (lineEnd == -1 ? xml.Length : lineEnd) - pos;
                                jobOwner = xml.Substring(pos, length);
                                jobOwner = jobOwner.ToLower().Trim();
                                // The search text is removed by exact lower-case match, so it must
                                // appear in the line the same way after lower-casing; "user: bob"
                                // with "USER:" gives "bob".
                                jobOwner = jobOwner.Replace(searchStr, string.Empty);
                                jobOwner = jobOwner.ToLower().Trim();
                                break;
                            }
                        }
                    }
                }
                return jobOwner;
            }
            catch (Exception ex)
            {
                // Wraps any failure, including a negative buffer size, into one exception that
                // keeps the original as inner exception.
                throw new Exception("Error in User Extraction using Content Stream. "+ ex.Message, ex);
            }
        }

        public static string CleanUserFromSearchString(string input, char[] charactersToCheck)
        {
            ProcessString(ref input, charactersToCheck);
            // Sum of three indexes: -1 means absent, so the sum is positive only in some
            // combinations, e.g. a ")" at index 2 with no quotes gives 0 and no second pass.
            if (input.IndexOf(')') + input.IndexOf('"') + input.IndexOf('\'') > 0)
            {
                ProcessString(ref input, charactersToCheck);
            }
            return input.Trim();
        }

        /// <summary>
        /// Removes at most one character per call: the first listed character that occurs, at its
        /// first position.
        /// </summary>
        private static void ProcessString(ref string input, char[] charactersToCheck)
        {
            foreach (var item in charactersToCheck)
            {
                int charPos = input.IndexOf(item);
                if (charPos >= 0)
                {
                    input = input.Remove(charPos, 1);
                    return;
                }
            }
        }
    }
}
