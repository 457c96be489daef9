using MimeZo.Domain.Interfaces;
using MimeZo.Repository;
using MimeZo.Models;

using Obrefen.CWW;


namespace MimeZo.Domain
{
    /// <summary>
    /// Holds only the database DSN given at construction; no members read it here.
    /// </summary>
    public class PrinterInfo : IPrinterInfo
    {
        private string m_Dsn;

        #region Constructors & Destructor
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="dsn">Database dsn</param>
        /// <returns>n/a</returns>
        public PrinterInfo(string dsn)
        {
            // Stored as given, with no check for null or empty.
            m_Dsn = dsn;
        }

        #endregion
    }
}
