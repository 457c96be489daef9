using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.Sql
{
    internal class PrinterExtendedSecurityDB : BaseDB, IPrinterExtendedSecurityDB
    {
        public PrinterExtendedSecurityDB(string Dsn) : base(Dsn)
        {
        }

        /// <summary>
        /// Writes one printer's full security reading as a single batch. It inserts a row when none
        /// exists for the printer and otherwise overwrites every column of the existing row. A
        /// column cannot be left unchanged; each call replaces all of them.
        /// </summary>
        public void updateExtendedSecurityDetail(int printerId, DateTime lastAttempt, DateTime lastSuccess, int httpPort, int httpStatus, int httpsPort, int httpsStatus, bool popEnabled, string pop3HostnameOrIpAddress, string authentication, int imageOverwriteImmediate, int imageOverwriteStandard, int imageOverwriteFull, int imageOverwriteDayOfMonth, string imageOverwriteFrequency, string imageOverwriteDayOfWeek, DateTime imageOverwriteTime, int? dynamicSMTP, int? rearUSBPortsPair, int? frontUSBPorts, int? rearUSBPort1, int? rearUSBPort2, int? frontMainUSBPort, int? frontAuxiliaryUSBPort, DateTime? httpsCertificateExpirationDate, int httpsCertificateType, bool isDotOneXEnabled, DateTime? dotOneXCertificateExpirationDate, int dotOneXCertificateType, bool? isDotOneXSecure)
        {
            StringBuilder sb = new StringBuilder();

            // The existence check and the insert run as separate statements with no lock hint. Two
            // calls for the same new printer at the same moment can therefore both reach the
            // insert branch.
            sb.AppendLine("if not exists(select pss_printerID from dbo.PrtSecurityStatus where pss_printerID = @printerID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.PrtSecurityStatus (");
            sb.AppendLine("pss_printerID,");
            sb.AppendLine("pss_lastAttempt,");
            sb.AppendLine("pss_lastSuccess,");
            sb.AppendLine("pss_httpPort,");
            sb.AppendLine("pss_httpStatus,");
            sb.AppendLine("pss_httpsPort,");
            sb.AppendLine("pss_httpsStatus,");
            sb.AppendLine("pss_pop3Enabled,");
            sb.AppendLine("pss_pop3HostnameOrIpAddress,");
            sb.AppendLine("pss_imageOverwriteFull,");
            sb.AppendLine("pss_imageOverwriteImmediate,");
            sb.AppendLine("pss_imageOverwriteStandard,");
            sb.AppendLine("pss_imageOverwriteDayOfMonth,");
            sb.AppendLine("pss_imageOverwriteDayOfWeek,");
            sb.AppendLine("pss_imageOverwriteTime,");
            sb.AppendLine("pss_scheduledImageOverwriteFrequency,");
            sb.AppendLine("pss_authentication,");
            sb.AppendLine("pss_dynamicSMTP,");
            sb.AppendLine("pss_rearUSBPortsPair,");
            sb.AppendLine("pss_frontUSBPorts,");
            sb.AppendLine("pss_rearUSBPort1,");
            sb.AppendLine("pss_rearUSBPort2,");
            sb.AppendLine("pss_frontMainUSBPort,");
            sb.AppendLine("pss_frontAuxiliaryUSBPort,");
            sb.AppendLine("pss_httpsCertificateExpirationDate,");
            sb.AppendLine("pss_httpsCertificateType,");
            sb.AppendLine("pss_802DotOneXEnabled,");
            sb.AppendLine("pss_802DotOneXCertificateExpirationDate,");
            sb.AppendLine("pss_802DotOneXCertificateType,");
            // The column list and the value list below must stay in the same order. SQL Server
            // pairs them by position, not by name, so a swapped line stores a value in the wrong
            // column without any error.
            sb.AppendLine("pss_is802DotOneXSecure");
            sb.AppendLine(") values (");
            sb.AppendLine("@printerID,");
            sb.AppendLine("@lastAttempt,");
            sb.AppendLine("@lastSuccess,");
            sb.AppendLine("@httpPort,");
            sb.AppendLine("@httpStatus,");
            sb.AppendLine("@httpsPort,");
            sb.AppendLine("@httpsStatus,");
            sb.AppendLine("@pop3Enabled,");
            sb.AppendLine("@pop3HostnameOrIpAddress,");
            sb.AppendLine("@imageOverwriteFull,");
            sb.AppendLine("@imageOverwriteImmediate,");
            sb.AppendLine("@imageOverwriteStandard,");
            sb.AppendLine("@imageOverwriteDayOfMonth,");
            sb.AppendLine("@imageOverwriteDayOfWeek,");
            sb.AppendLine("@imageOverwriteTime,");
            sb.AppendLine("@scheduledImageOverwriteFrequency,");
            sb.AppendLine("@authentication,");
            sb.AppendLine("@dynamicSMTP,");
            sb.AppendLine("@rearUSBPortsPair,");
            sb.AppendLine("@frontUSBPorts,");
            sb.AppendLine("@rearUSBPort1,");
            sb.AppendLine("@rearUSBPort2,");
            sb.AppendLine("@frontMainUSBPort,");
            sb.AppendLine("@frontAuxiliaryUSBPort,");
            sb.AppendLine("@httpsCertificateExpirationDate, ");
            sb.AppendLine("@httpsCertificateType, ");
            // Parameter names that start with a digit after the @ are accepted by SQL Server. The
            // names added to the command must match this text exactly.
            sb.AppendLine("@802DotOneXEnabled, ");
            sb.AppendLine("@802DotOneXCertificateExpirationDate, ");
            sb.AppendLine("@802DotOneXCertificateType, ");
            sb.AppendLine("@is802DotOneXSecure");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            // The update sets the same columns as the insert, apart from pss_printerID. A new
            // column needs a line here as well as in both insert lists.
            sb.AppendLine("UPDATE dbo.PrtSecurityStatus SET ");
            sb.AppendLine("pss_lastAttempt = @lastAttempt,");
            sb.AppendLine("pss_lastSuccess = @lastSuccess,");
            sb.AppendLine("pss_httpPort = @httpPort,");
            sb.AppendLine("pss_httpStatus = @httpStatus,");
            sb.AppendLine("pss_httpsPort = @httpsPort,");
            sb.AppendLine("pss_httpsStatus = @httpsStatus,");
            sb.AppendLine("pss_pop3Enabled = @pop3Enabled,");
            sb.AppendLine("pss_pop3HostnameOrIpAddress = @pop3HostnameOrIpAddress,");
            sb.AppendLine("pss_imageOverwriteFull = @imageOverwriteFull,");
            sb.AppendLine("pss_imageOverwriteImmediate = @imageOverwriteImmediate,");
            sb.AppendLine("pss_imageOverwriteStandard = @imageOverwriteStandard,");
            sb.AppendLine("pss_imageOverwriteDayOfMonth = @imageOverwriteDayOfMonth,");
            sb.AppendLine("pss_imageOverwriteDayOfWeek = @imageOverwriteDayOfWeek,");
            sb.AppendLine("pss_imageOverwriteTime = @imageOverwriteTime,");
            sb.AppendLine("pss_scheduledImageOverwriteFrequency = @scheduledImageOverwriteFrequency,");
            sb.AppendLine("pss_authentication = @authentication,");
            sb.AppendLine("pss_dynamicSMTP = @dynamicSMTP,");
            sb.AppendLine("pss_rearUSBPortsPair = @rearUSBPortsPair,");
            sb.AppendLine("pss_frontUSBPorts = @frontUSBPorts,");
            sb.AppendLine("pss_rearUSBPort1 = @rearUSBPort1,");
            sb.AppendLine("pss_rearUSBPort2 = @rearUSBPort2,");
            sb.AppendLine("pss_frontMainUSBPort = @frontMainUSBPort,");
            sb.AppendLine("pss_frontAuxiliaryUSBPort = @frontAuxiliaryUSBPort,");
            sb.AppendLine("pss_httpsCertificateExpirationDate = @httpsCertificateExpirationDate,");
            sb.AppendLine("pss_httpsCertificateType = @httpsCertificateType,");
            sb.AppendLine("pss_802DotOneXEnabled = @802DotOneXEnabled,");
            sb.AppendLine("pss_802DotOneXCertificateExpirationDate = @802DotOneXCertificateExpirationDate,");
            sb.AppendLine("pss_802DotOneXCertificateType = @802DotOneXCertificateType,");
            sb.AppendLine("pss_is802DotOneXSecure = @is802DotOneXSecure");
            sb.AppendLine("WHERE");
            sb.AppendLine("	pss_printerID = @printerID");
            sb.AppendLine("END");

            string iso88591AccentTable = "";
            // The finished SQL text goes through SecurityCommonDb.FormatString, and the command
            // runs the text that comes back in the out variable, not the original builder text.
            SecurityCommonDb.FormatString(out iso88591AccentTable, sb.ToString(), true);
            // The connection has its own using block, because disposing the command does not
            // close or dispose its connection.
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            using (SqlCommand command = new SqlCommand(iso88591AccentTable, sqlConn))
            {
                command.CommandType = CommandType.Text;
                command.Parameters.Add(new SqlParameter("@printerID", SqlDbType.Int)).Value = printerId;
                command.Parameters.Add(new SqlParameter("@lastAttempt", SqlDbType.DateTime)).Value = lastAttempt;
                command.Parameters.Add(new SqlParameter("@lastSuccess", SqlDbType.DateTime)).Value = lastSuccess;
                command.Parameters.Add(new SqlParameter("@httpPort", SqlDbType.Int)).Value = httpPort;
                command.Parameters.Add(new SqlParameter("@httpStatus", SqlDbType.Int)).Value = httpStatus;
                command.Parameters.Add(new SqlParameter("@httpsPort", SqlDbType.Int)).Value = httpsPort;
                command.Parameters.Add(new SqlParameter("@httpsStatus", SqlDbType.Int)).Value = httpsStatus;
                command.Parameters.Add(new SqlParameter("@pop3Enabled", SqlDbType.Bit)).Value = popEnabled;
                // The VarChar parameters are given no size, so the length comes from the string
                // value. A null string here is not turned into DBNull.
                command.Parameters.Add(new SqlParameter("@pop3HostnameOrIpAddress", SqlDbType.VarChar)).Value = pop3HostnameOrIpAddress;
                command.Parameters.Add(new SqlParameter("@imageOverwriteFull", SqlDbType.Int)).Value = imageOverwriteFull;
                command.Parameters.Add(new SqlParameter("@imageOverwriteImmediate", SqlDbType.Int)).Value = imageOverwriteImmediate;
                command.Parameters.Add(new SqlParameter("@imageOverwriteStandard", SqlDbType.Int)).Value = imageOverwriteStandard;
                command.Parameters.Add(new SqlParameter("@imageOverwriteDayOfMonth", SqlDbType.Int)).Value = imageOverwriteDayOfMonth;
                command.Parameters.Add(new SqlParameter("@imageOverwriteDayOfWeek", SqlDbType.VarChar)).Value = imageOverwriteDayOfWeek;
                command.Parameters.Add(new SqlParameter("@imageOverwriteTime", SqlDbType.DateTime)).Value = imageOverwriteTime;
                // The frequency argument is bound to the scheduledImageOverwriteFrequency
                // parameter, which fills pss_scheduledImageOverwriteFrequency. The column name
                // differs from the argument name.
                command.Parameters.Add(new SqlParameter("@scheduledImageOverwriteFrequency", SqlDbType.VarChar)).Value = imageOverwriteFrequency;
                command.Parameters.Add(new SqlParameter("@authentication", SqlDbType.VarChar)).Value = authentication;
                // Nullable arguments become DBNull when they have no value, so an unknown USB or
                // SMTP setting is stored as NULL rather than as 0.
                command.Parameters.Add(new SqlParameter("@dynamicSMTP", SqlDbType.Int)).Value = dynamicSMTP ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@rearUSBPortsPair", SqlDbType.Int)).Value = rearUSBPortsPair ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@frontUSBPorts", SqlDbType.Int)).Value = frontUSBPorts ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@rearUSBPort1", SqlDbType.Int)).Value = rearUSBPort1 ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@rearUSBPort2", SqlDbType.Int)).Value = rearUSBPort2 ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@frontMainUSBPort", SqlDbType.Int)).Value = frontMainUSBPort ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@frontAuxiliaryUSBPort", SqlDbType.Int)).Value = frontAuxiliaryUSBPort ?? (object)DBNull.Value;
                // A missing certificate expiry date is stored as NULL. The certificate type next
                // to it is a plain int, so it is always written.
                command.Parameters.Add(new SqlParameter("@httpsCertificateExpirationDate", SqlDbType.DateTime)).Value = httpsCertificateExpirationDate ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@httpsCertificateType", SqlDbType.Int)).Value = httpsCertificateType;
                command.Parameters.Add(new SqlParameter("@802DotOneXEnabled", SqlDbType.Bit)).Value = isDotOneXEnabled;
                command.Parameters.Add(new SqlParameter("@802DotOneXCertificateExpirationDate", SqlDbType.DateTime)).Value = dotOneXCertificateExpirationDate ?? (object)DBNull.Value;
                command.Parameters.Add(new SqlParameter("@802DotOneXCertificateType", SqlDbType.Int)).Value = dotOneXCertificateType;
                // Nullable so that an unknown 802.1X security result stays NULL, apart from the
                // separate enabled flag, which is always written.
                command.Parameters.Add(new SqlParameter("@is802DotOneXSecure", SqlDbType.Bit)).Value = isDotOneXSecure ?? (object)DBNull.Value;

                // Open and Close are called on the command's connection, which is the sqlConn
                // created above.
                command.Connection.Open();
                command.ExecuteNonQuery();
                command.Connection.Close();
            }
        }

        /// <summary>
        /// Records only a contact attempt for a printer that did not answer. A new row gets just
        /// the printer ID and attempt time, and every other column takes its database default. An
        /// existing row keeps all its stored security values, so the last good reading survives a
        /// failed contact.
        /// </summary>
        public void updateExtendedSecurityDetailInactive(int printerId, DateTime lastAttempt)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("if not exists(select pss_printerID from dbo.PrtSecurityStatus where pss_printerID = @printerID)");
            sb.AppendLine("BEGIN");
            sb.AppendLine("  INSERT INTO dbo.PrtSecurityStatus (");
            sb.AppendLine("pss_printerID,");
            sb.AppendLine("pss_lastAttempt");
            sb.AppendLine(") values (");
            sb.AppendLine("@printerID,");
            sb.AppendLine("@lastAttempt");
            sb.AppendLine(")");
            sb.AppendLine("END");
            sb.AppendLine("ELSE");
            sb.AppendLine("BEGIN");
            sb.AppendLine("UPDATE dbo.PrtSecurityStatus SET ");
            sb.AppendLine("pss_lastAttempt = @lastAttempt");
            sb.AppendLine("WHERE");
            sb.AppendLine("	pss_printerID = @printerID");
            sb.AppendLine("END");

            string iso88591AccentTable = "";
            SecurityCommonDb.FormatString(out iso88591AccentTable, sb.ToString(), true);
            using (SqlConnection sqlConn = new SqlConnection(Dsn))
            using (SqlCommand command = new SqlCommand(iso88591AccentTable, sqlConn))
            {
                command.CommandType = CommandType.Text;
                command.Parameters.Add(new SqlParameter("@printerID", SqlDbType.Int)).Value = printerId;
                // The stored attempt time is the current clock time, not the lastAttempt argument,
                // so a caller cannot choose the recorded time here.
                command.Parameters.Add(new SqlParameter("@lastAttempt", SqlDbType.DateTime)).Value = (SqlDateTime)DateTime.Now;
                command.Connection.Open();
                command.ExecuteNonQuery();
                command.Connection.Close();
            }
        }
    }
}
