using System;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade.DataAccess
{
    /// <summary>
    /// Reads the certificate paths and passwords stored for the fleet.
    /// </summary>
    public class FleetOrchDataAccess : FirmwareUpgradeBase
    {
        /// <summary>
        /// Gets the SSL certificate and password
        /// </summary>
        /// <param name="sslPath">Out parameter -SSL path</param>
        /// <param name="sslPassword">Out parameter -SSL password </param>
        public static void GetSSLCertificate(out string sslPath, out string sslPassword)
        {

            // The outputs start empty, so callers get empty strings when no row exists or a caught
            // exception occurs.
            FleetOrchDB FleetOrchObj = new FleetOrchDB(GS.Dsn);
            sslPath = string.Empty;
            sslPassword = string.Empty;

            try
            {
                using (System.Data.IDataReader drSSLCertificateData = FleetOrchObj.GetSSLCertificates())
                {
                    // Every row overwrites the outputs, so with several rows the last one read
                    // wins.
                    while (drSSLCertificateData.Read())
                    {
                        // fleet_Id is read but not used; converting it can still throw, and that
                        // leaves the earlier values in place.
                        int fleetId = System.Convert.ToInt32(drSSLCertificateData["fleet_Id"]);
                        sslPath = System.Convert.ToString(drSSLCertificateData["ssl_Path"]);
                        sslPassword = System.Convert.ToString(drSSLCertificateData["ssl_Password"]);
                    }
                }
            }
            catch (InvalidCastException castException)
            {
                // Each caught exception is logged and swallowed; the caller cannot tell a failure
                // from an empty result.
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate. ", castException);
                
            }
            catch (ObjectDisposedException disposedException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate. ", disposedException);
               
            }
            catch (FormatException formattingException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate ", formattingException);
                 
            }
            catch (OverflowException overflowException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate. ", overflowException);
                 
            }
            catch (System.IO.IOException ioException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate. ", ioException);
              
            }
            catch (InvalidOperationException invalidOpException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate ", invalidOpException);
                 
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get SSL Certificates via GetSSLCertificate. ", sqlException);

            }

        }

        /// <summary>
        /// Gets the root certificate and password
        /// </summary>
        /// <param name="rootPath">Out parameter -root path</param>
        /// <param name="rootPassword">Out parameter -root password</param>
        public static void GetRootCertificate(out string rootPath, out string rootPassword)
        {

            // The outputs start empty, so callers get empty strings when no row exists or a caught
            // exception occurs.
            FleetOrchDB FleetOrchObj = new FleetOrchDB(GS.Dsn);
            rootPath = string.Empty;
            rootPassword = string.Empty;

            try
            {
                using (System.Data.IDataReader drRootCertificateData = FleetOrchObj.GetRootCertificate())
                {
                    // The last row read wins, the same as in GetSSLCertificate.
                    while (drRootCertificateData.Read())
                    {
                        int fleetId = System.Convert.ToInt32(drRootCertificateData["fleet_Id"]);
                        rootPath = System.Convert.ToString(drRootCertificateData["root_Path"]);
                        rootPassword = System.Convert.ToString(drRootCertificateData["root_Password"]);
                    }
                }
            }
            catch (InvalidCastException castException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate. ", castException);
                
            }
            catch (ObjectDisposedException disposedException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate. ", disposedException);
               
            }
            catch (FormatException formattingException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate ", formattingException);
                 
            }
            catch (OverflowException overflowException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate. ", overflowException);
                 
            }
            catch (System.IO.IOException ioException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate. ", ioException);
                 
            }
            catch (InvalidOperationException invalidOpException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate ", invalidOpException);
                 
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                ErrorLog.getInstance().logError("Unhandled exception occurred while attempting to get root Certificates via GetRootCertificate. ", sqlException);

            }
        }
    }
}
