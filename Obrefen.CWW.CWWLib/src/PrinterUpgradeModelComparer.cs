using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// All three fields must match. The hash XORs the same three fields so it agrees with Equals. A
    /// null SysObjectID or Model throws.
    /// </summary>
    public class PrinterUpgradeModelComparer : IEqualityComparer<PrinterUpgradeModel>
    {
        public bool Equals(PrinterUpgradeModel a, PrinterUpgradeModel b)
        {
            if (a.SysObjectID.Equals(b.SysObjectID) &&
                a.Model.Equals(b.Model))
            {
                return a.PutID.Equals(b.PutID);
            }
            else
            {
                return false;
            }
        }

        public int GetHashCode(PrinterUpgradeModel pum)
        {
            return pum.SysObjectID.GetHashCode() ^ pum.Model.GetHashCode() ^ pum.PutID.GetHashCode();
        }
    }
}
