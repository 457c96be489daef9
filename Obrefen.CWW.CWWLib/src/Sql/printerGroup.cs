using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.Sql
{
	internal class printerGroup : BaseDB, IprinterGroup
	{
		public printerGroup(string Dsn)
			: base(Dsn)
		{
		}

		public bool printerExistsInGroup( int iGroupID, int iPrinterID)
		{
			using (SqlConnection cn = new SqlConnection(Dsn))
			{
				using (SqlCommand cmd = new SqlCommand("printerGroup_Exists", cn))
				{
					cmd.Parameters.Add( "@pg_groupID", iGroupID);
					cmd.Parameters.Add( "@pg_printerID", iPrinterID );

					SqlParameter spRetval = new SqlParameter();
					spRetval.Direction = System.Data.ParameterDirection.Output;
					spRetval.ParameterName = "@retval";
					spRetval.SqlDbType =  System.Data.SqlDbType.Bit;
					spRetval.Value = false;
					cmd.Parameters.Add(spRetval);

					cmd.CommandTimeout = 30;
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();

					// The procedure may leave @retval unset, which reads back as DBNull. That case
					// counts as not a member.
					if( Convert.IsDBNull(spRetval.Value) )
						return false;

					return (bool)spRetval.Value;
				}
			}

		}

		/// <summary>
		/// Returns true only if every listed printer is in the group. The check stops at the first
		/// printer that is not, and an empty list gives true. Each id costs one database round
		/// trip. Convert.ToInt32 throws on text that is not numeric, and a null entry becomes 0.
		/// </summary>
		public bool AllPrintersAreStaticGroupMembers(int iGroupID, string[] strSplitPrinterIDList)
		{
			for(int i=0;i<strSplitPrinterIDList.Length; i++)
			{

				if(!(printerExistsInGroup(iGroupID, Convert.ToInt32(strSplitPrinterIDList[i]))))
				{  //if one printer does not exists then we return false
					return false;

				}
			}
			//if we have made it through the whole array and each printer is a member of the group an its true
			return true;


		}

		public void AssignDomainGroup(Guid DomainGroupID, int PrinterGroupID)
		{
			SqlConnection testConn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("PrinterGroup_AssignDomainGroup", testConn);
			cmd.Parameters.Add("@PrinterGroupID", PrinterGroupID);
			cmd.Parameters.Add("@DomainGroupID",DomainGroupID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}
		}

		public void UnassignDomainGroup(int PrinterGroupID)
		{
			SqlConnection testConn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("PrinterGroup_DeleteDomainGroup", testConn);
			cmd.Parameters.Add("@PrinterGroupID", PrinterGroupID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			try
			{
				cmd.ExecuteNonQuery();
			}
			finally
			{
				cmd.Connection.Close();
			}
		}

		public ArrayList GetAssignedDomainGroupIDs(int groupID)
		{
			SqlConnection testConn = new SqlConnection(Dsn);
			SqlCommand cmd = new SqlCommand("PrinterGroup_GetAssignedDomianGroupIDs", testConn);
			cmd.Parameters.Add("@PrinterGroupID", groupID);
			cmd.CommandTimeout = 90;
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Connection.Open();
			ArrayList ids = new ArrayList();
			try
			{
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{                 
						// Rows whose first column does not validate as a Guid are skipped
						// silently, so the list may hold fewer ids than there are rows.
						if(MimeZo.SecurityProvider.SecurityCommonDb.ValidateDatabaseValue(out Guid assignedID, reader[0].ToString()))
						{
							ids.Add(assignedID);
						}
					}
				}
			}
			finally
			{
				cmd.Connection.Close();
			}
			return ids;
		}
	}
}
