using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Two models are equal when SysObjectID matches, whatever Model and PutID hold. A null
    /// argument or a null SysObjectID throws.
    /// </summary>
    public class PrinterUpgradeModelKeyComparer : IEqualityComparer<PrinterUpgradeModel>
    {
        public bool Equals(PrinterUpgradeModel a, PrinterUpgradeModel b)
        {
            return a.SysObjectID == b.SysObjectID;
        }

        public int GetHashCode(PrinterUpgradeModel pum)
        {
            return pum.SysObjectID.GetHashCode();
        }
    }
}
