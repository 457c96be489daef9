using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// Defaults Database
    /// </summary>
    public class DefaultDB
    {
        /// <summary>
        /// Gets the default by ID.
        /// </summary>
        /// <param name="defaultID">The default ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetByID(Guid defaultID, string dsn)
        {
            // Every GetXxxByID below returns an open SqlDataReader. The caller owns it and must
            // close or dispose it once the rows are read.
            SqlCommand cmd = new SqlCommand();
            // The brackets quote the procedure name, and CommandType.StoredProcedure makes ADO.NET
            // call it by name. Each parameter name added below must match the procedure's declared
            // parameter.
            cmd.CommandText = "[NewCSDefault_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            // Guids go in as UniqueIdentifier. No conversion or format check happens on this side.
            cmd.Parameters.Add("@DefaultID", SqlDbType.UniqueIdentifier).Value = defaultID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Addupdates the specified default ID.
        /// </summary>
        /// <param name="defaultID">The default ID.</param>
        /// <param name="frontPanelID">The pront panel ID.</param>
        /// <param name="timeID">The time ID.</param>
        /// <param name="featureID">The feature ID.</param>
        /// <param name="capabilityID">The capability ID.</param>
        /// <param name="multinationalID">The multinational ID.</param>
        /// <param name="dsn">The DSN.</param>
        public static void AddUpdate(Guid defaultID, Guid frontPanelID, Guid timeID, Guid featureID, Guid capabilityID, Guid multinationalID, string dsn)
        {
            // The procedure name says one call both inserts and updates, so callers do not check
            // for an existing row first. The five child IDs refer to rows saved through the
            // matching AddUpdate methods further down.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefault_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            // The order of these Add calls does not matter, because parameters to a stored
            // procedure are bound by name, not by position.
            cmd.Parameters.Add("@DefaultID", SqlDbType.UniqueIdentifier).Value = defaultID;
            cmd.Parameters.Add("@FrontPanelID", SqlDbType.UniqueIdentifier).Value = frontPanelID;
            cmd.Parameters.Add("@TimeID", SqlDbType.UniqueIdentifier).Value = timeID;
            cmd.Parameters.Add("@FeatureID", SqlDbType.UniqueIdentifier).Value = featureID;
            cmd.Parameters.Add("@CapabilityID", SqlDbType.UniqueIdentifier).Value = capabilityID;
            cmd.Parameters.Add("@MultinationalID", SqlDbType.UniqueIdentifier).Value = multinationalID;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the capability by ID.
        /// </summary>
        /// <param name="capabilityID">The capability ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetCapabilityByID(Guid capabilityID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultCapability_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CapabilityID", SqlDbType.UniqueIdentifier).Value = capabilityID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Capabilities the add update.
        /// </summary>
        /// <param name="capabilityXML">The capability XML.</param>
        /// <param name="dsn">The DSN.</param>
        public static void CapabilityAddUpdate(Guid capabilityID, string capabilityXML, string dsn)
        {
            // The whole capability document travels as one string. Its XML is not parsed or
            // validated here, so malformed content first shows up inside the procedure.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultCapability_InsertXMLAddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CapabilityID", SqlDbType.UniqueIdentifier).Value = capabilityID;
            // SqlDbType.Text carries the XML with no length limit on the client side. If the
            // string is null, ADO.NET does not send the parameter at all, so the procedure's
            // default applies or the call fails.
            cmd.Parameters.Add("@CapabilityXML", SqlDbType.Text).Value = capabilityXML;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the finishing by ID.
        /// </summary>
        /// <param name="finishingID">The finishing ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetFinishingByID(Guid finishingID, string dsn)
        {
            // Finishing has a read method only in this class. No matching AddUpdate is declared
            // here.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultCapabilityFinishing_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@FinishingID", SqlDbType.UniqueIdentifier).Value = finishingID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Gets the feature by ID.
        /// </summary>
        /// <param name="featureID">The feature ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetFeatureByID(Guid featureID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultFeature_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@FeatureID", SqlDbType.UniqueIdentifier).Value = featureID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Features the add update.
        /// </summary>
        /// <param name="featureID">The feature ID.</param>
        /// <param name="featureXML">The feature XML.</param>
        /// <param name="dsn">The DSN.</param>
        public static void FeatureAddUpdate(Guid featureID, string featureXML, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            // This works like CapabilityAddUpdate: the feature XML is stored whole under featureID
            // through a single procedure call.
            cmd.CommandText = "[NewCSDefaultFeature_InsertXMLAddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@FeatureID", SqlDbType.UniqueIdentifier).Value = featureID;
            cmd.Parameters.Add("@FeatureXML", SqlDbType.Text).Value = featureXML;
            // Any failure from the call leaves this method as an exception, and nothing is written
            // on this side when that happens.
            try
            {
                DBManager.ExecuteNonQuery(cmd, dsn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the front panel by ID.
        /// </summary>
        /// <param name="frontPanelID">The front panel ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetFrontPanelByID(Guid frontPanelID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultFrontPanel_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@FrontPanelID", SqlDbType.UniqueIdentifier).Value = frontPanelID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Fronts the panel add update.
        /// </summary>
        /// <param name="frontPanelID">The front panel ID.</param>
        /// <param name="expiresEnabled">if set to <c>true</c> [expires enabled].</param>
        /// <param name="expiresDate">The expires date.</param>
        /// <param name="frontPanelEnabled">if set to <c>true</c> [front panel enabled].</param>
        /// <param name="frontPanelOverrideEnabled">if set to <c>true</c> [front panel override enabled].</param>
        /// <param name="frontPanelOverride">The front panel override.</param>
        /// <param name="dsn">The DSN.</param>
        public static void FrontPanelAddUpdate(Guid frontPanelID, bool expiresEnabled, DateTime expiresDate, bool frontPanelEnabled, bool frontPanelOverrideEnabled, string frontPanelOverride, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultFrontPanel_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@FrontPanelID", SqlDbType.UniqueIdentifier).Value = frontPanelID;
            cmd.Parameters.Add("@ExpiresEnabled", SqlDbType.Bit).Value = expiresEnabled;
            // SQL datetime cannot hold dates before 1753-01-01, and ADO.NET throws
            // SqlTypeException for such values. Anything at or below SqlDateTime.MinValue is
            // therefore sent as that minimum instead. For example, an unset default(DateTime) of
            // 0001-01-01 is stored as 1753-01-01 00:00:00. Readers of this column should treat
            // that value as "no date", not as a real expiry.
            cmd.Parameters.Add("@ExpiresDate", SqlDbType.DateTime).Value = (expiresDate <= SqlDateTime.MinValue.Value) ? SqlDateTime.MinValue.Value : expiresDate;
            cmd.Parameters.Add("@FrontPanelEnabled", SqlDbType.Bit).Value = frontPanelEnabled;
            cmd.Parameters.Add("@FrontPanelOverrideEnabled", SqlDbType.Bit).Value = frontPanelOverrideEnabled;
            // No size is given, so ADO.NET takes the NVarChar size from the string's length. A
            // null override string means the parameter is omitted rather than sent as DBNull.
            cmd.Parameters.Add("@FrontPanelOverride", SqlDbType.NVarChar).Value = frontPanelOverride;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the multinational by ID.
        /// </summary>
        /// <param name="multinationalID">The multinational ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetMultinationalByID(Guid multinationalID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultMultinational_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@MultinationalID", SqlDbType.UniqueIdentifier).Value = multinationalID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Multinationals the add update.
        /// </summary>
        /// <param name="multinationalID">The multinational ID.</param>
        /// <param name="consoleLanguageEnabled">if set to <c>true</c> [console language enabled].</param>
        /// <param name="consoleLanguageValue">The console language value.</param>
        /// <param name="printerMibLanguageEnabled">if set to <c>true</c> [printer mib language enabled].</param>
        /// <param name="printerMibLanguageValue">The printer mib language value.</param>
        /// <param name="dsn">The DSN.</param>
        public static void MultinationalAddUpdate(Guid multinationalID, bool consoleLanguageEnabled, int consoleLanguageValue, bool printerMibLanguageEnabled, int printerMibLanguageValue, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultMultinational_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@MultinationalID", SqlDbType.UniqueIdentifier).Value = multinationalID;
            // Each Enabled flag is stored alongside its value. The value is written even when its
            // flag is false.
            cmd.Parameters.Add("@ConsoleLanguageEnabled", SqlDbType.Bit).Value = consoleLanguageEnabled;
            // Language values are plain ints passed through unchanged. Their meaning is decided by
            // the procedure and its callers.
            cmd.Parameters.Add("@ConsoleLanguageValue", SqlDbType.Int).Value = consoleLanguageValue;
            cmd.Parameters.Add("@PrinterMibLanguageEnabled", SqlDbType.Bit).Value = printerMibLanguageEnabled;
            cmd.Parameters.Add("@PrinterMibLanguageValue", SqlDbType.Int).Value = printerMibLanguageValue;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the time by ID.
        /// </summary>
        /// <param name="timeID">The time ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetTimeByID(Guid timeID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultTime_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@TimeID", SqlDbType.UniqueIdentifier).Value = timeID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Times the add update.
        /// </summary>
        /// <param name="timeID">The time ID.</param>
        /// <param name="deviceTimeZoneID">The device time zone ID.</param>
        /// <param name="dstOn">if set to <c>true</c> [DST on].</param>
        /// <param name="timeSourceEnabled">if set to <c>true</c> [time source enabled].</param>
        /// <param name="internalClockEnabled">if set to <c>true</c> [internal clock enabled].</param>
        /// <param name="primaryServer">The primary server.</param>
        /// <param name="secondaryServer">The secondary server.</param>
        /// <param name="syncTimeZoneEnabled">if set to <c>true</c> [sync time zone enabled].</param>
        /// <param name="dsn">The DSN.</param>
        public static void TimeAddUpdate(Guid timeID, int deviceTimeZoneID, bool dstOn, bool timeSourceEnabled, bool internalClockEnabled, string primaryServer, string secondaryServer, bool syncTimeZoneEnabled, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSDefaultTime_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@TimeID", SqlDbType.UniqueIdentifier).Value = timeID;
            // The time zone is an int ID passed through unchanged. No range is checked here.
            cmd.Parameters.Add("@DeviceTimeZoneID", SqlDbType.Int).Value = deviceTimeZoneID;
            cmd.Parameters.Add("@DSTOn", SqlDbType.Bit).Value = dstOn;
            cmd.Parameters.Add("@TimeSourceEnabled", SqlDbType.Bit).Value = timeSourceEnabled;
            cmd.Parameters.Add("@InternalClockEnabled", SqlDbType.Bit).Value = internalClockEnabled;
            // Server names are NVarChar with a size inferred from the value. A null primary or
            // secondary server string is not sent to the procedure at all.
            cmd.Parameters.Add("@PrimaryServer", SqlDbType.NVarChar).Value = primaryServer;
            cmd.Parameters.Add("@SecondaryServer", SqlDbType.NVarChar).Value = secondaryServer;
            cmd.Parameters.Add("@SyncTimeZoneEnabled", SqlDbType.Bit).Value = syncTimeZoneEnabled;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }
    }
}
