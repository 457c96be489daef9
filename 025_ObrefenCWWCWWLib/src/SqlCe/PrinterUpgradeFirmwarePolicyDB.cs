using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IPrinterUpgradeFirmwarePolicyDB is served by BaseDB.
    /// </summary>
    class PrinterUpgradeFirmwarePolicyDB : BaseDB, IPrinterUpgradeFirmwarePolicyDB
    {
        public PrinterUpgradeFirmwarePolicyDB(string Dsn) : base(Dsn) { }
    }
}
