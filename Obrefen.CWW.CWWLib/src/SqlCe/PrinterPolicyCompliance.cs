using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    /// <summary>
    /// Adds only the constructor; IPrinterPolicyCompliance is served by the Sql class it derives from.
    /// </summary>
    class PrinterPolicyCompliance : Sql.PrinterPolicyCompliance, IPrinterPolicyCompliance
    {
        public PrinterPolicyCompliance(string Dsn) : base(Dsn) { }
    }
}
