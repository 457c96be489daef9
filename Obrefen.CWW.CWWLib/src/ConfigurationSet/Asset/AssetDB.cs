using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Asset Configurations Database
    /// </summary>
    public class AssetDB
    {
        /// <summary>
        /// Gets the by ID.
        /// </summary>
        /// <param name="assetID">The asset ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetByID(Guid assetID, string dsn)
        {
            // The caller must dispose the returned reader. The asset row links to three child rows
            // by the IDs saved in AddUpdate.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAsset_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@AssetID", SqlDbType.UniqueIdentifier).Value = assetID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Addupdates the specified asset ID.
        /// </summary>
        /// <param name="assetID">The asset ID.</param>
        /// <param name="customPropertiesID">The custom properties ID.</param>
        /// <param name="printerInfoID">The printer info ID.</param>
        /// <param name="usageStatisticID">The usage statistic ID.</param>
        /// <param name="dsn">The DSN.</param>
        public static void AddUpdate(Guid assetID, Guid customPropertiesID, Guid printerInfoID, Guid usageStatisticID, string dsn)
        {
            // One call inserts or updates the asset row. The child IDs should point to rows
            // written through the AddUpdate methods below.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAsset_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@AssetID", SqlDbType.UniqueIdentifier).Value = assetID;
            cmd.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = customPropertiesID;
            cmd.Parameters.Add("@PrinterInfoID", SqlDbType.UniqueIdentifier).Value = printerInfoID;
            cmd.Parameters.Add("@UsageStatisticID", SqlDbType.UniqueIdentifier).Value = usageStatisticID;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the custom properties by ID.
        /// </summary>
        /// <param name="customPropertiesID">The custom properties ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetCustomPropertiesByID(Guid customPropertiesID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetCustomProperties_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = customPropertiesID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Customs the properties add update.
        /// </summary>
        /// <param name="customPropertiesID">The custom properties ID.</param>
        /// <param name="customPropertiesXML">The custom properties XML.</param>
        /// <param name="dsn">The DSN.</param>
        public static void CustomPropertiesAddUpdate(Guid customPropertiesID, string customPropertiesXML, string dsn)
        {
            // The custom properties XML is passed whole as Text. No parsing or validation happens
            // on this side.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetCustomProperties_InsertXMLAddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@CustomPropertiesID", SqlDbType.UniqueIdentifier).Value = customPropertiesID;
            cmd.Parameters.Add("@CustomPropertiesXML", SqlDbType.Text).Value = customPropertiesXML;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the printer info by ID.
        /// </summary>
        /// <param name="printerInfoID">The printer info ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetPrinterInfoByID(Guid printerInfoID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetPrinterInfo_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@PrinterInfoID", SqlDbType.UniqueIdentifier).Value = printerInfoID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Printers the info add update.
        /// </summary>
        /// <param name="printerInfoID">The printer info ID.</param>
        /// <param name="printerLocationEnabled">if set to <c>true</c> [printer location enabled].</param>
        /// <param name="printerLocationValue">The printer location value.</param>
        /// <param name="systemContactEnabled">if set to <c>true</c> [system contact enabled].</param>
        /// <param name="systemContactValue">The system contact value.</param>
        /// <param name="dsn">The DSN.</param>
        public static void PrinterInfoAddUpdate(Guid printerInfoID, bool printerLocationEnabled, string printerLocationValue, bool systemContactEnabled, string systemContactValue, string dsn)
        {
            // Location and contact each come as a flag plus a value, and both parts are stored
            // together. A null value string is omitted as a parameter instead of being sent as
            // DBNull.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetPrinterInfo_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@PrinterInfoID", SqlDbType.UniqueIdentifier).Value = printerInfoID;
            cmd.Parameters.Add("@PrinterLocationEnabled", SqlDbType.Bit).Value = printerLocationEnabled;
            cmd.Parameters.Add("@PrinterLocationValue", SqlDbType.NVarChar).Value = printerLocationValue;
            cmd.Parameters.Add("@SystemContactEnabled", SqlDbType.Bit).Value = systemContactEnabled;
            cmd.Parameters.Add("@SystemContactValue", SqlDbType.NVarChar).Value = systemContactValue;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }

        /// <summary>
        /// Gets the usage statistic by ID.
        /// </summary>
        /// <param name="usageStatisticID">The usage statistic ID.</param>
        /// <param name="dsn">The DSN.</param>
        /// <returns></returns>
        public static SqlDataReader GetUsageStatisticByID(Guid usageStatisticID, string dsn)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetUsageStatistic_GetByID]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@UsageStatisticID", SqlDbType.UniqueIdentifier).Value = usageStatisticID;
            return DBManager.ExecuteDataReader(cmd, dsn);
        }

        /// <summary>
        /// Usages the statistic add update.
        /// </summary>
        /// <param name="usageStatisticID">The usage statistic ID.</param>
        /// <param name="targetVolumeEnabled">if set to <c>true</c> [target volume enabled].</param>
        /// <param name="targetVolumeValue">The target volume value.</param>
        /// <param name="dsn">The DSN.</param>
        public static void UsageStatisticAddUpdate(Guid usageStatisticID, bool targetVolumeEnabled, string targetVolumeValue, string dsn)
        {
            // Target volume is taken and stored as a string (NVarChar), not a number. No numeric
            // check happens here, so any text reaches the procedure.
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "[NewCSAssetUsageStatistic_AddUpdate]";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@UsageStatisticID", SqlDbType.UniqueIdentifier).Value = usageStatisticID;
            cmd.Parameters.Add("@TargetVolumeEnabled", SqlDbType.Bit).Value = targetVolumeEnabled;
            cmd.Parameters.Add("@TargetVolumeValue", SqlDbType.NVarChar).Value = targetVolumeValue;
            DBManager.ExecuteNonQuery(cmd, dsn);
        }
    }
}
