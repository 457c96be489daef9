using System.Data.SqlClient;
using Obrefen.GARDETRA.XDM.Utils;

using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class PrinterAlertsPreviousDB :
    BaseDB, IPrinterAlertsPreviousDB
    {
        #region Constructors
        public PrinterAlertsPreviousDB(string Dsn)
            : base(Dsn)
        {
        }
        #endregion


        #region IPrinterAlertsPreviousDB Members

        public void MoveAlertsFromPrinterAlert(int printerID)
        {
            // The move is done entirely by the stored procedure for the given printer.
            SqlHelper.ExecuteNonQuery(Dsn, "PrinterAlertPrevious_MoveFromPrinterAlert", printerID);            
        }


        public bool IsPreviousCompleteAlertFilterTrue(int PrinterID, int ProfileID)
        {
            using (SqlDataReader reader =
                            SqlHelper.ExecuteReader(Dsn, "printerAlertPrevious_GetByAlertFilterExpression", PrinterID, ProfileID))
            {
                // True when the procedure returns at least one row; only existence matters, not
                // the content.
                if (reader.Read())
                {
                    return true;
                }

            }
            return false;
        }

        public string GetAlertFilterExpression(int profileID)
        {
            // Always throws, so callers must not rely on this member.
            throw new DMException("The method or operation is not implemented.");
        }

        #endregion
    }
}
