using System.Collections.Generic;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib
{
    #region Interface IPrinterAdminDB
    /// <summary>
    /// Each member looks up a printer's stored credentials.
    /// </summary>
    internal interface IPrinterAdminDB
    {
        /// <summary>
        /// Retrieve a username from the database.
        /// </summary>
        /// <param name="ipAddress">IP address of the printer</param>
        /// <returns>Username from the database</returns>
        string getUserName(string ipAddress);
        /// <summary>
        /// Retrieve a code word from the database.
        /// </summary>
        /// <param name="ipAddress">IP address of the printer</param>
        /// <returns>Code word from the database</returns>
        string getCodeWord(string ipAddress);

        /// <summary>
        /// Keyed by printer id, unlike the other lookups, which take an IP address.
        /// </summary>
        List<string> getPreviousCodeWords(int printerId);
    }
    #endregion
}
