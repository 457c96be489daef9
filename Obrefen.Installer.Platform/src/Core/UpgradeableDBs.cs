using System;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    public class UpgradeableDBs
    {
        public string[] ValidDatabaseNames;
        public string[] ValidDatabaseVersions;
        public Version DbDeltaVersionNumber;
        public int Count;

        /// <summary>
        /// Returns an empty string when the name is not found. Null arrays are caught, and in that
        /// case the result is also empty.
        /// </summary>
        public string GetDatabaseVersion(string DatabaseName)
        {
            Logging.Output("[GetDatabaseVersion]");
            Logging.Output("DatabaseName: " + DatabaseName);
            string returnVal = string.Empty;
            try
            {
                for (int count = 0; count < ValidDatabaseNames.Length; count++)
                {
                    // Names are compared ignoring case, while dbList keys in GetValidDatabases are
                    // case-sensitive, so the first case-insensitive match is the one returned.
                    if (string.Equals(ValidDatabaseNames[count], DatabaseName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Logging.Output("Returning version: " + ValidDatabaseVersions[count]);
                        return ValidDatabaseVersions[count];
                    }
                }
            }
            catch (Exception)
            {
                Logging.Output("[GetDatabaseVersion]exception: ");
            }
            return returnVal;
        }
    }
}
