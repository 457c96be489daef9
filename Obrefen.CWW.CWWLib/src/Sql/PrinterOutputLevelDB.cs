using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// This class contains methods for creating, updating and deleting
    /// a row in the PrtMonPrintOutputLevels table.  
    /// </summary>
    internal class PrinterOutputLevelDB : SqlCe.PrinterOutputLevelDB, IPrinterOutputLevelDB
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Dsn">DataConnectionString</param>
        public PrinterOutputLevelDB(string Dsn) : base(Dsn)
        {
        }
    }
}
