using System;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Every lookup throws; no user name or code word is read through this class.
    /// </summary>
    class PrinterAdminDB : BaseDB, IPrinterAdminDB
    {
        public PrinterAdminDB(string Dsn) : base(Dsn) { }

        public string getUserName(string ipAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public string getCodeWord(string ipAddress)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws instead of returning an empty list, so callers cannot treat the result as "no
        /// previous code words".
        /// </summary>
        public List<string> getPreviousCodeWords(int printerId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
