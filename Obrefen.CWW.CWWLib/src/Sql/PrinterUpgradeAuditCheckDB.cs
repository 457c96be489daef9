using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Summary description for PrinterUpgradeAuditCheckDB.
	/// </summary>
	internal class PrinterUpgradeAuditCheckDB : BaseDB, IPrinterUpgradeAuditCheckDB
	{
		public PrinterUpgradeAuditCheckDB( string Dsn ) : base( Dsn )
		{
		}

		/// <summary>
		/// The caller owns the returned reader and must dispose it, because the connection stays
		/// open until it does.
		/// </summary>
		public IDataReader GetByPolicyId( int policyId )
		{
			SqlParameter p = new SqlParameter( "@puac_pufpID", policyId );

			return SqlHelper.ExecuteReader( this.Dsn, CommandType.StoredProcedure, "printerUpgradeAuditCheck_GetByPolicyId", p ); 
		}

		public void DeleteByPolicyId( int policyId )
		{
            // The using block disposes the connection even if ExecuteNonQuery throws, so the
            // explicit Close only matters on success.
            using ( SqlConnection con = new SqlConnection( this.Dsn ) )
			{
				SqlCommand cmd = new SqlCommand( "printerUpgradeAuditCheck_DeleteByPolicyId", con );
				cmd.Parameters.AddWithValue( "@puacPufpId", policyId );
				cmd.CommandType = CommandType.StoredProcedure;
				// A 60 second timeout allows a larger delete than the 30 second default would.
				cmd.CommandTimeout = 60;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close(); 
			}
		}        

		/// <summary>
		/// Updates one audit row by its id. A null deviceFirmware or patch version given to
		/// AddWithValue leaves the parameter without a value, which SQL Server treats as not
		/// supplied.
		/// </summary>
		public void SetDeviceStatus( int puac_id, string deviceFirmware, bool inCompliance, string deviceFirmwarePatchVersion )
		{
			using ( SqlConnection con = new SqlConnection( this.Dsn ) )
			{
				SqlCommand cmd = new SqlCommand( "PrinterUpgradeAuditCheck_SetDeviceStatus", con );
				cmd.Parameters.AddWithValue( "@puac_id", 
					puac_id );
				cmd.Parameters.AddWithValue( "@puac_deviceFirmware",
					 deviceFirmware );
				cmd.Parameters.AddWithValue(  "@puac_inCompliance",
					inCompliance );
				cmd.Parameters.AddWithValue(  "@puac_deviceFirmwarePatchVersion",
					deviceFirmwarePatchVersion );
				cmd.CommandTimeout = 90;
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
				cmd.Connection.Close(); 
			}
		}

        /// <summary>
        /// Inserts one audit row. The connection is not in a using block, so the finally block is
        /// the only thing that closes it.
        /// </summary>
        public void Save(AuditCheck model)
        {
            SqlCommand p = new SqlCommand();
            p.Connection = new SqlConnection( Dsn );  // database connection object
            p.CommandText = "[printerUpgradeAuditCheck_Insert]";
            p.CommandType = CommandType.StoredProcedure;
            p.Parameters.Add("@puac_printerId", SqlDbType.Int).Value = model.PrinterId;
            p.Parameters.Add("@puac_Incompliance", SqlDbType.Bit).Value = model.InCompliance;
            p.Parameters.Add("@puac_pufpID", SqlDbType.Int).Value = model.PrinterUpgradeFirmwarePolicyId;
            p.Parameters.Add("@puac_deviceFirmware", SqlDbType.NVarChar).Value = model.DeviceFirmware;
            // DateTime is a value type, so the null test is always false; only DateTime.MinValue
            // selects the null branch. MinValue would also fall outside the SQL datetime range,
            // which starts at 1753.
            if (model.TransactionDate == null || model.TransactionDate == DateTime.MinValue)
            {
                // A CLR null value makes the parameter count as not supplied, so the procedure's
                // default applies instead of an explicit NULL.
                p.Parameters.Add("@puac_TransactionDate", SqlDbType.DateTime).Value = null;
            }
            else
            {
                p.Parameters.Add("@puac_TransactionDate", SqlDbType.DateTime).Value = model.TransactionDate;
            }

            p.Connection.Open();
            try
            {
                p.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                if (p.Connection.State == ConnectionState.Open)
                    p.Connection.Close();
            }
        }
	}
}
