using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IPrinterUpgradeFirmwarePolicyDB is served by the Sql class it derives from.
    /// </summary>
    class PrinterUpgradeFirmwarePolicyDB : Sql.PrinterUpgradeFirmwarePolicyDB, IPrinterUpgradeFirmwarePolicyDB
    {
        public PrinterUpgradeFirmwarePolicyDB(string Dsn) : base(Dsn) { }
    }
}
