using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DSN = Obrefen.CWW.CWWLib.DBManager;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
	/// <summary>
	/// Data access layer for ConfigurationSet Security policies.
	/// </summary>
	public class SecurityConfigSetDB
	{
		/// <summary>
		/// Returns an open SqlDataReader. The caller must read it and dispose it, since the command
		/// here is never disposed.
		/// </summary>
		public static SqlDataReader GetByID(Guid securityID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurity_GetByID]";
			// No CommandTimeout is set in this class, so the SqlCommand default of 30 seconds
			// applies to every call.
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@SecurityID", SqlDbType.UniqueIdentifier).Value = securityID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        /// <summary>
        /// Links a security policy to its six sub-setting records by ID. Each sub-setting is saved
        /// through its own AddUpdate method and keyed by the same ID passed here.
        /// </summary>
        public static void AddUpdate(Guid securityID, Guid adminAccessID, Guid snmpID, Guid disableServiceID, Guid authID, Guid accessControlID, Guid diskOverwriteID, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurity_AddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@SecurityID", SqlDbType.UniqueIdentifier).Value = securityID;
            command.Parameters.Add("@AdminAccessID", SqlDbType.UniqueIdentifier).Value = adminAccessID;
            command.Parameters.Add("@SNMPID", SqlDbType.UniqueIdentifier).Value = snmpID;
            command.Parameters.Add("@DisableServiceID", SqlDbType.UniqueIdentifier).Value = disableServiceID;
            command.Parameters.Add("@AuthenticationID", SqlDbType.UniqueIdentifier).Value = authID;
            command.Parameters.Add("@AccessControlID", SqlDbType.UniqueIdentifier).Value = accessControlID;
            command.Parameters.Add("@DiskOverwriteID", SqlDbType.UniqueIdentifier).Value = diskOverwriteID;

            DSN.ExecuteNonQuery(command, dsn);
        }

        public static SqlDataReader GetAdminAccessGetByID(Guid adminAccessID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurityAdminAccess_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AdminAccessID", SqlDbType.UniqueIdentifier).Value = adminAccessID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        /// <summary>
        /// Saves admin access settings. A null password or current password is sent as SQL NULL, so
        /// the procedure can tell "not supplied" from an empty string.
        /// </summary>
        public static void AdminAccessAddUpdate(Guid adminAccessID, int userAccessMode, string adminUsername, string adminPass, string currentadminPass, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityAdminAccess_AddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AdminAccessID", SqlDbType.UniqueIdentifier).Value = adminAccessID;
            command.Parameters.Add("@UserAccessMode", SqlDbType.Int).Value = userAccessMode;
            // The user name has no null mapping. A null user name is not converted to DBNull here
            // and fails when the command runs.
            command.Parameters.Add("@AdminUserName", SqlDbType.NVarChar).Value = adminUsername;
            // The cast to object is needed because the two branches of the conditional are string
            // and DBNull, which have no common type otherwise.
            command.Parameters.Add("@AdminPassword", SqlDbType.NVarChar).Value = (adminPass != null) ? adminPass : (object)DBNull.Value;
            command.Parameters.Add("@CurrentAdminPassword", SqlDbType.NVarChar).Value = (currentadminPass != null) ? currentadminPass : (object)DBNull.Value;

            DSN.ExecuteNonQuery(command, dsn);
        }

        public static SqlDataReader GetSNMPByID(Guid snmpID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecuritySNMP_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@SNMPID", SqlDbType.UniqueIdentifier).Value = snmpID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        /// <summary>
        /// The SNMP settings are stored as XML text. SqlDbType.Text maps to the non-Unicode text
        /// type, so characters outside the server code page may not survive the round trip.
        /// </summary>
        public static void SNMPAddUpdate(Guid snmpID, string snmpXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecuritySNMP_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@SNMPID", SqlDbType.UniqueIdentifier).Value = snmpID;
            command.Parameters.Add("@SNMPXML", SqlDbType.Text).Value = snmpXML;

            DSN.ExecuteNonQuery(command, dsn);
        }

        public static SqlDataReader GetDisableServiceByID(Guid disableServiceID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurityDisableService_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@DisableServiceID", SqlDbType.UniqueIdentifier).Value = disableServiceID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        /// <summary>
        /// Same pattern as SNMPAddUpdate: the ID plus an XML payload sent as Text, with insert or
        /// update decided by the procedure.
        /// </summary>
        public static void DisableServiceAddUpdate(Guid disableServiceID, string disableServiceXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityDisableService_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@DisableServiceID", SqlDbType.UniqueIdentifier).Value = disableServiceID;
            command.Parameters.Add("@DisableServiceXML", SqlDbType.Text).Value = disableServiceXML;

            DSN.ExecuteNonQuery(command, dsn);
        }

        public static SqlDataReader GetAuthenticationByID(Guid authenticationID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurityAuthentication_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AuthenticationID", SqlDbType.UniqueIdentifier).Value = authenticationID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        public static void AuthenticationAddUpdate(Guid authenticationID, string authenticationXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityAuthentication_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AuthenticationID", SqlDbType.UniqueIdentifier).Value = authenticationID;
            command.Parameters.Add("@AuthenticationXML", SqlDbType.Text).Value = authenticationXML;

            DSN.ExecuteNonQuery(command, dsn);
        }

        /// <summary>
        /// Authentication server settings have no ID slot in AddUpdate, so they are stored and
        /// loaded only by their own ID.
        /// </summary>
        public static SqlDataReader GetAuthServerByID(Guid authServerID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurityAuthServer_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AuthServerID", SqlDbType.UniqueIdentifier).Value = authServerID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        public static void AuthServerAddUpdate(Guid authServerID, string authServerXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityAuthServer_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AuthServerID", SqlDbType.UniqueIdentifier).Value = authServerID;
            command.Parameters.Add("@AuthServerXML", SqlDbType.Text).Value = authServerXML;

            DSN.ExecuteNonQuery(command, dsn);
        }

        /// <summary>
        /// The parameter is named authServerID but is sent as the access control ID. Callers must
        /// pass the access control record's ID here.
        /// </summary>
        public static SqlDataReader GetAccessControlByID(Guid authServerID, string dsn)
		{
			SqlCommand command = new SqlCommand();
			command.CommandText = "[NewCSSecurityAccessControl_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
			command.Parameters.Add("@AccessControlID", SqlDbType.UniqueIdentifier).Value = authServerID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        public static void AccessControlAddUpdate(Guid accessControlID, string accessControlXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityAccessControl_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@AccessControlID", SqlDbType.UniqueIdentifier).Value = accessControlID;
            command.Parameters.Add("@AccessControlXML", SqlDbType.Text).Value = accessControlXML;

            DSN.ExecuteNonQuery(command, dsn);
        }

        public static SqlDataReader GetDiskOverwriteByID(Guid diskOverwriteID, string dsn)
		{
			SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityDiskOverwrite_GetByID]";
			command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@DiskOverwriteID", SqlDbType.UniqueIdentifier).Value = diskOverwriteID;
            
            return DSN.ExecuteDataReader(command, dsn);
		}

        /// <summary>
        /// The disk overwrite settings XML is stored as Text under the disk overwrite ID that
        /// AddUpdate links to the security policy.
        /// </summary>
        public static void DiskOverwriteAddUpdate(Guid diskOverwriteID, string diskOverwriteXML, string dsn)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = "[NewCSSecurityDiskOverwrite_InsertXMLAddUpdate]";
            command.CommandType = System.Data.CommandType.StoredProcedure;
            command.Parameters.Add("@DiskOverwriteID", SqlDbType.UniqueIdentifier).Value = diskOverwriteID;
            command.Parameters.Add("@DiskOverwriteXML", SqlDbType.Text).Value = diskOverwriteXML;

            DSN.ExecuteNonQuery(command, dsn);
        }
    }
}
