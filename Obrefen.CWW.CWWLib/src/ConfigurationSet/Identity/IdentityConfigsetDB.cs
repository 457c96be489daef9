using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Identity
{
	/// <summary>
	/// Data access for the device identity section of a configuration set. Unlike the other
	/// sections, it stores plain fields rather than XML.
	/// </summary>
	public class IdentityConfigsetDB
	{
		/// <summary>
		/// Retrieves the details for the given Identity
		/// </summary>
		/// <param name="IdentityID">The ID of the Required Identity</param>
		public static SqlDataReader GetByID(Guid IdentityID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSIdentity_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = IdentityID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// Each NVarChar parameter gets no explicit size, so the size is inferred from the string's
		/// length. Passing a null string leaves the parameter unset instead of sending DBNull, and
		/// the call then fails unless the procedure gives that parameter a default.
		/// </summary>
		public static void AddUpdate(Guid identityID,  string name, string ownerName, string ownerUrl, string ownerEmail,string ownerLocation, string ownerPhone, string comment,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSIdentity_AddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@IdentityID", SqlDbType.UniqueIdentifier).Value = identityID;
			cmd.Parameters.Add("@Name", SqlDbType.NVarChar).Value = name;
			cmd.Parameters.Add("@OwnerName", SqlDbType.NVarChar).Value = ownerName;
			cmd.Parameters.Add("@OwnerUrl", SqlDbType.NVarChar).Value = ownerUrl;
			cmd.Parameters.Add("@OwnerEmail", SqlDbType.NVarChar).Value = ownerEmail;
			cmd.Parameters.Add("@OwnerLocation", SqlDbType.NVarChar).Value = ownerLocation;
			cmd.Parameters.Add("@OwnerPhone", SqlDbType.NVarChar).Value = ownerPhone;
			cmd.Parameters.Add("@Comment", SqlDbType.NVarChar).Value = comment;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

	
	}
}
