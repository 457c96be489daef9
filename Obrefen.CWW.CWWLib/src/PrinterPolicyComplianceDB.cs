using System.Collections.Generic;

using Obrefen.CWW.CWWLib.Sql;
using Obrefen.CWW.CWWLib.SqlCe;
using Obrefen.CWW.CWWLib.interfaces;
using Obrefen.CWW.CWWLib.Entities;

namespace Obrefen.CWW.CWWLib
{
    // class that exposes the IPrinterPolicyCompliance data to the app

    public class PrinterPolicyComplianceDB : BaseDB, IPrinterPolicyCompliance
    {
        /// <summary>
        /// Forwards to the Sql or SqlCe backend chosen at construction.
        /// </summary>
        private IPrinterPolicyCompliance printerPolicyComplianceDB;

        public PrinterPolicyComplianceDB(string Dsn)
            : base(Dsn)
        {
            printerPolicyComplianceDB = CreateDatabaseObject(typeof(Sql.PrinterPolicyCompliance), typeof(SqlCe.PrinterPolicyCompliance), null) as IPrinterPolicyCompliance;
        }

        /// <summary>
        /// Returns every compliance mapping for one printer.
        /// </summary>
        public IList<Entities.PrinterPolicyComplianceMap> GetAllPolicyComplianceForPrinter(int printerID)
        {
            return printerPolicyComplianceDB.GetAllPolicyComplianceForPrinter(printerID);
        }
    }
}
