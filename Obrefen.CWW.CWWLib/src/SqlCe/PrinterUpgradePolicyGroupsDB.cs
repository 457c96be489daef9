using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.SqlCe
{
    class PrinterUpgradePolicyGroupsDB : BaseDB, IPrinterUpgradePolicyGroupsDB
    {
        public PrinterUpgradePolicyGroupsDB(string Dsn) : base(Dsn) { }


        /// <summary>
        /// Throws instead of returning an empty list, so callers cannot read the result as "no
        /// groups".
        /// </summary>
        public List<int> GetByPolicyId(int policyId)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
