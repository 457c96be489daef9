using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IPrinterPolicyCompliance is served by BaseDB.
    /// </summary>
    class PrinterPolicyCompliance : BaseDB, IPrinterPolicyCompliance
    {
        public PrinterPolicyCompliance(string Dsn) : base(Dsn) { }
    }
}
