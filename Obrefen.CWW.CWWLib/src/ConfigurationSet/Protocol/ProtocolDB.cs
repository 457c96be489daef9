using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
	/// <summary>
	/// Data access for the network protocol section of a configuration set: a parent row plus child
	/// sections stored as XML.
	/// </summary>
	public class ProtocolDB
	{

		/// <summary>
		/// Retrieves the details for the given Protocol.
		/// </summary>
		/// <param name="protocolID">The ID of the required Protocol</param>
		public static SqlDataReader GetByID(Guid protocolID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocol_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ProtocolID", SqlDbType.UniqueIdentifier).Value = protocolID;
			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// Saves only the parent row that links the five child sections by ID. The children are
		/// written separately through their own AddUpdate methods.
		/// </summary>
		public static void AddUpdate(Guid protocolID, Guid ipNetworkID, Guid otherNetworkID
			, Guid printID, Guid emailServerID, Guid externalServerID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocol_AddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ProtocolID", SqlDbType.UniqueIdentifier).Value = protocolID;
			
			cmd.Parameters.Add("@IPNetworkID", SqlDbType.UniqueIdentifier).Value = ipNetworkID;
			cmd.Parameters.Add("@OtherNetworkID", SqlDbType.UniqueIdentifier).Value = otherNetworkID;
			cmd.Parameters.Add("@PrintID", SqlDbType.UniqueIdentifier).Value = printID;
			cmd.Parameters.Add("@EmailServerID", SqlDbType.UniqueIdentifier).Value = emailServerID;
			cmd.Parameters.Add("@ExternalServerID", SqlDbType.UniqueIdentifier).Value = externalServerID;	
			DBManager.ExecuteNonQuery(cmd,dsn);

		}

		public static SqlDataReader GetIPNetworkByID(Guid ipNetworkID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolIPNetwork_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@IPNetworkID", SqlDbType.UniqueIdentifier).Value = ipNetworkID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// Passes the IP network XML to the procedure unchanged; parsing and the choice between
		/// insert and update happen in the database.
		/// </summary>
		public static void IPNetworkAddUpdate(Guid ipNetworkID, string ipNetworkXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolIPNetwork_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@IPNetworkID", SqlDbType.UniqueIdentifier).Value = ipNetworkID;
			// Stored as Text, the same large non-Unicode type used for every XML fragment in this
			// layer.
			cmd.Parameters.Add("@IPNetworkXML", SqlDbType.Text).Value = ipNetworkXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}


		public static SqlDataReader GetOtherNetworkByID(Guid otherNetworkID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolOtherNetwork_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@OtherNetworkID", SqlDbType.UniqueIdentifier).Value = otherNetworkID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void OtherNetworkAddUpdate(Guid otherNetworkID, string otherNetworkXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolOtherNetwork_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@OtherNetworkID", SqlDbType.UniqueIdentifier).Value = otherNetworkID;
			cmd.Parameters.Add("@OtherNetworkXML", SqlDbType.Text).Value = otherNetworkXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetPrintByID(Guid printID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolPrint_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@PrintID", SqlDbType.UniqueIdentifier).Value = printID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void PrintAddUpdate(Guid printID, string printXML , string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolPrint_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@PrintID", SqlDbType.UniqueIdentifier).Value = printID;
			cmd.Parameters.Add("@PrintXML", SqlDbType.Text).Value = printXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}


		/// <summary>
		/// Like every GetByID here, this returns an open reader that the caller must close.
		/// </summary>
		public static SqlDataReader GetExternalServerByID(Guid externalServerID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolExternalServer_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ExternalServerID", SqlDbType.UniqueIdentifier).Value = externalServerID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void ExternalServerAddUpdate(Guid externalServerID, string externalServerXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolExternalServer_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ExternalServerID", SqlDbType.UniqueIdentifier).Value = externalServerID;
			cmd.Parameters.Add("@ExternalServerXML", SqlDbType.Text).Value = externalServerXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetEmailServerByID(Guid emailServerID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolEmailServer_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EmailServerID", SqlDbType.UniqueIdentifier).Value = emailServerID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void EmailServerAddUpdate(Guid emailServerID, string emailServerXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSProtocolEmailServer_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EmailServerID", SqlDbType.UniqueIdentifier).Value = emailServerID;
			cmd.Parameters.Add("@EmailServerXML", SqlDbType.Text).Value = emailServerXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

	}
}
