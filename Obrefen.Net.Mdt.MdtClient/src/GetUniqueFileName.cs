namespace Obrefen.Net.Mdt.MdtClient
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Ensures a file name is unique by removing characters that are not valid for a file name
    /// and adding a value to the file name.
    /// </summary>
    internal static class GetUniqueFileName
    {
        /// <summary>
        /// The character used to make a duplicate file name unique.
        /// </summary>
        private static readonly string JoiningChar = "_";

        /// <summary>
        /// Gets a unique file name.
        /// </summary>
        /// <param name="proposedName"> A proposed name for a file. </param>
        /// <param name="existingNames"> A collection of existing names. </param>
        /// <returns> A unique name. </returns>
        public static string Get(string proposedName, IEnumerable<string> existingNames)
        {
            if (proposedName == null)
            {
                throw new ArgumentNullException("proposedName");
            }

            if (proposedName.Length <= 0)
            {
                throw new ArgumentException("A zero-length value was specified.", "proposedName");
            }

            // Cleaning comes before the duplicate check, so names that differ only in removed
            // characters collide, e.g. "a b.xml" and "ab.xml".
            var uniqueName = CleanName(proposedName);
            // A null list means no names are reserved, so the cleaned name is returned as is.
            if (existingNames == null)
            {
                return uniqueName;
            }

            var names = existingNames as IList<string> ?? existingNames.ToList();
           

            // Comparison is ordinal and case-sensitive, so "A.xml" and "a.xml" count as different.
            if (!names.Any(name => name == uniqueName))
            {
                return uniqueName;
            }

            // The suffix goes between base name and extension, e.g. "Log.xml" taken gives
            // "Log1.xml", then "Log2.xml".
            var baseName = Path.GetFileNameWithoutExtension(uniqueName);
            var extension = Path.GetExtension(uniqueName) ?? string.Empty;

            // Up to 9999 numbered names are tried before falling back to a random suffix.
            for (int index = 1; index <= 9999; index++)
            {
                 uniqueName = string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}{1}{2}", baseName, index, extension);

               if (!names.Any(name => name == uniqueName))
               {
                   return uniqueName;
               }
            }

            // could get here if everyone one of the 9999 appended names is already in use.
            // In this case just append a random number.
            var random = new Random();

            // name no longer unique, use random based naming.
            uniqueName = string.Format(
                CultureInfo.InvariantCulture,
                "{0}{1}{2}", baseName, random.Next(10000, 10000000), extension);

            // use a random name - even though it is not unique.
            return uniqueName;
        }

        /// <summary>
        /// Cleans the name of a filename removing invalid characters.
        /// </summary>
        /// <param name="name"> The proposed file name. </param>
        /// <returns> A cleaned name. </returns>
        [SuppressMessage("Microsoft.Performance", "CA1807:AvoidUnnecessaryStringCreation", Justification = "Using the same joining character for the proposed name.")]
        private static string CleanName(string name)
        {
            // Only ASCII letters, digits, underscore, dot and hyphen are kept; a name made only of
            // other characters becomes empty and is not rejected.
            string cleanName = Regex.Replace(name, "[^a-zA-Z0-9_\\.\\-]+", string.Empty, RegexOptions.Compiled);
            // Leading underscores are trimmed, e.g. "__x.xml" becomes "x.xml".
            return cleanName.TrimStart(JoiningChar.ToCharArray());
        }

    }
}
