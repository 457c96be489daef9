using System;
using System.Data.SqlClient;
using System.Data;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace Obrefen.CWW.CWWLib.Sql
{
    class PrintControlJobLimtisAnalysisDB : BaseDB, IPrintControlJobLimitsAnalysisDB
    {
        public PrintControlJobLimtisAnalysisDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Returns the console language for the printer with this IP, or an empty string when
        /// nothing matches or a listed error occurs. The errors are logged at info level.
        /// </summary>
        public string GetLanguageAssociatedWithPrinter(string printerIP)
        {
            string sLang = "";
            try
            {
                // A null IP is sent as NULL. "= NULL" matches no row, so the result is an empty
                // string.
                SqlParameter ipPar = new SqlParameter("@IpAddress", (object)printerIP ?? DBNull.Value);
                IDataReader printerLanguageReader = SqlHelper.ExecuteReader(this.Dsn, CommandType.Text, "SELECT p_prtConsoleLang, p_prtConsoleCountry " +
                                                                            "FROM dbo.printer WHERE p_ipAddress = @IpAddress", ipPar);
                using (printerLanguageReader)
                {
                    // The result of Read is not checked. When there is no row, the indexer throws
                    // InvalidOperationException, which is caught below and gives the empty
                    // default.
                    printerLanguageReader.Read();
                    sLang = (string)printerLanguageReader["p_prtConsoleLang"];
                }
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);

            }
            catch (ObjectDisposedException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);

            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);

            }
            catch (InvalidCastException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);

            }
            catch (SqlException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);

            }
            catch (System.Configuration.ConfigurationErrorsException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (System.IO.IOException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            return sLang;
        }
    }
}
