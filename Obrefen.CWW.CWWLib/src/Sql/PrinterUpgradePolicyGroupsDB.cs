using System;
using System.Data;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	#region PrinterUpgradePolicyGroupsDB
	/// <summary>
	/// Summary description for PrinterUpgradePolicyGroupsDB.
	/// </summary>
	internal class PrinterUpgradePolicyGroupsDB : BaseDB, IPrinterUpgradePolicyGroupsDB
	{
		#region Constructor

		public PrinterUpgradePolicyGroupsDB(string Dsn) : base( Dsn )
		{

		}

		#endregion

		#region GetByPolicyId
		// Gets and Returns the Policy Groups List.
		public List<int> GetByPolicyId(int policyId)
		{
			List<int> policyGroupsList = new List<int>();
			using (SqlCommand cmd = new SqlCommand())
			{
				// Disposing the command does not dispose this connection. CloseConnection on the
				// reader is what closes it.
				cmd.Connection = new SqlConnection(this.Dsn);  
				try
				{
					cmd.CommandText = "[printerUpgradePolicyGroups_GetByPolicyId]";
					cmd.CommandType = CommandType.StoredProcedure; 
					cmd.Parameters.Add("@pupg_policyId", SqlDbType.Int).Value = policyId;
					cmd.Connection.Open();
					using (SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
					{
						while (reader.Read())
						{
							int groupId = Convert.ToInt32(reader["pupg_groupId"].ToString());
							policyGroupsList.Add(groupId);
						}
					}
					return policyGroupsList;
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
		}
		#endregion
	}
	#endregion
}
