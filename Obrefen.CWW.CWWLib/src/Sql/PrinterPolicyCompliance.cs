using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Entities;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.interfaces;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    /// <summary>
    /// Reads per-printer policy compliance rows through a stored procedure; each row maps to one
    /// PrinterPolicyComplianceMap.
    /// </summary>
    internal class PrinterPolicyCompliance : BaseDB, IPrinterPolicyCompliance
    {
        #region Constructor

        public PrinterPolicyCompliance(string Dsn) : base(Dsn)
        {

        }

        #endregion

        #region IPrinterPolicyCompliance Implementation

        /// <summary>
        /// Returns an empty list, never null, when the printer has no rows. The casts throw if a
        /// column comes back as DBNull or with another SQL type.
        /// </summary>
        public IList<PrinterPolicyComplianceMap> GetAllPolicyComplianceForPrinter(int printerID)
        {
            IList<PrinterPolicyComplianceMap>  ppMaps = new List<PrinterPolicyComplianceMap>();

            SqlParameter p1 = new SqlParameter("@printerid", printerID);
            using (SqlDataReader r = SqlHelper.ExecuteReader(Dsn, CommandType.StoredProcedure, "GetAll_PolicyComplianceForPrinter", p1))
            {
                // Guards against a null reader so the method still returns the empty list.
                if (r != null)
                {
                    while (r.Read())
                    {
                        var p = new PrinterPolicyComplianceMap()
                        {
                            PolicyName = (string)r["PolicyName"],
                            CompliancePercent = (int)r["PolicyCompliancePercent"],
                            ColorCode = (string)r["ColorCode"]
                        };
                        ppMaps.Add(p);
                    }
                }
            }

            return ppMaps;
        }

        #endregion
    }
}
