using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.interfaces;

namespace Obrefen.CWW.CWWLib.Sql
{
    #region SubCategory: Plugin Data Upload to SQL Database

    /// <summary>
    /// Plugin Data Upload to SQL Database
    /// </summary>
    internal class PluginDataRetrievalDB : BaseDB, IPluginDataRetrieval
    {
        /// <summary>
        /// Plugin Data Upload to SQL Database
        /// </summary>
        /// <param name="Dsn">Connection string.</param>
        public PluginDataRetrievalDB(string Dsn)
            : base(Dsn)
        {
        }

        /// <summary>
        /// The caller must dispose the returned reader; CloseConnection closes the connection with
        /// it.
        /// </summary>
        public IDataReader GetVersalinkNextWaveDevices()
        {
            SqlConnection connection = new SqlConnection(Dsn);
            SqlCommand command = new SqlCommand("GetVersalinkNextWaveDevices", connection);
            command.CommandTimeout = 30;
            command.CommandType = CommandType.StoredProcedure;
            connection.Open();
            
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public void UpdatePluginDetails(DataTable plugins)
        {
            SqlConnection connection = new SqlConnection(Dsn);
            try
            {
                connection.Open();
                SqlCommand command = new SqlCommand("UpdatePluginDetails", connection);
                command.CommandTimeout = 30;
                command.CommandType = CommandType.StoredProcedure;
                // The DataTable's columns must match PrinterPluginDetailUDT in order and type, or
                // the call fails on the server.
                SqlParameter param = command.Parameters.AddWithValue("@DevicePluginDetail", plugins);
                param.SqlDbType = SqlDbType.Structured;
                param.TypeName = "PrinterPluginDetailUDT";
                command.ExecuteNonQuery();
            }
            catch (Exception exe)
            {
                // Rethrowing with "throw exe" resets the stack trace to this line.
                throw exe;
            }
            finally
            {
                // Closing in finally returns the connection to the pool whether or not the
                // procedure failed.
                if (connection.State != ConnectionState.Closed)
                {
                    connection.Close();
                }
            }
        }
    }
    #endregion
}
