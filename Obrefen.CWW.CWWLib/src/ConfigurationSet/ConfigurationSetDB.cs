using System;
using System.Data.SqlClient;
using System.Data;
namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    public class ConfigurationSetDB
    {

        /// <summary>
        /// Runs the stored procedure with no parameters against the connection string that is
        /// passed in.
        /// </summary>
        public static DataTable GetList(string dsn)
        {
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "[NewConfigSet_GetList]";
            myCommand.CommandType = CommandType.StoredProcedure;
            return (DBManager.ExecuteDataTable(myCommand, dsn));
        }


        /// <summary>
        /// The caller must dispose of the returned reader to release the connection.
        /// </summary>
        public static SqlDataReader GetByID(Guid configsetID, string dsn)
        {
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "[NewConfigSet_GetByID]";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@ConfigSetID", SqlDbType.UniqueIdentifier).Value = configsetID;
            return (DBManager.ExecuteDataReader(myCommand, dsn));
        }

        #region Methods

        /// <summary>
        /// All nine IDs are sent as uniqueidentifier values; whether an insert or an update happens
        /// is decided inside the stored procedure.
        /// </summary>
        public static void AddUpdate(Guid configsetID, Guid identityID, Guid assetID, Guid defaultID, Guid protocolID, Guid scanServicesID, Guid securityID, Guid jobAccountingID, Guid otherID, string dsn)
        {
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "[NewConfigurationSet_AddUpdate]";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@ConfigSetID", SqlDbType.UniqueIdentifier).Value = configsetID;
            myCommand.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = identityID;
            myCommand.Parameters.Add("@AssetID", SqlDbType.UniqueIdentifier).Value = assetID;
            myCommand.Parameters.Add("@DefaultID", SqlDbType.UniqueIdentifier).Value = defaultID;
            myCommand.Parameters.Add("@ProtocolID", SqlDbType.UniqueIdentifier).Value = protocolID;
            myCommand.Parameters.Add("@ScanServicesID", SqlDbType.UniqueIdentifier).Value = scanServicesID;
            myCommand.Parameters.Add("@SecurityID", SqlDbType.UniqueIdentifier).Value = securityID;
            myCommand.Parameters.Add("@JobAccountingID", SqlDbType.UniqueIdentifier).Value = jobAccountingID;
            myCommand.Parameters.Add("@OtherID", SqlDbType.UniqueIdentifier).Value = otherID;
            DBManager.ExecuteNonQuery(myCommand, dsn);
        }




        /// <summary>
        /// Takes an integer ID, while the other methods here use Guid keys; DeleteByConfSetUID
        /// removes by Guid.
        /// </summary>
        public static void Delete(int configsetID, string dsn)
        {
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "[NewConfigurationSet_Delete]";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@ConfigSetID", SqlDbType.Int).Value = configsetID;
            DBManager.ExecuteNonQuery(myCommand, dsn);
        }

        /// <summary>
        /// Removes by the configuration set's Guid through a separate stored procedure.
        /// </summary>
        public static void DeleteByConfSetUID(Guid configsetID, string dsn)
        {
            SqlCommand myCommand = new SqlCommand();
            myCommand.CommandText = "[NewConfigurationSet_DeleteByConfSetUID]";
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.Add("@ConfigSetID", SqlDbType.UniqueIdentifier).Value = configsetID;
            DBManager.ExecuteNonQuery(myCommand, dsn);
        }

        #endregion Methods

    }
}
