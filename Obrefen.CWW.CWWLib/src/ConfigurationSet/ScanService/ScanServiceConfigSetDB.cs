using System;
using System.Data;
using System.Data.SqlClient;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
	/// <summary>
	/// Data access for the scan service section of a configuration set. Every member is static and
	/// builds a fresh command per call, so the class holds no state between calls.
	/// </summary>
	public class ScanServiceConfigSetDB
	{
		/// <summary>
		/// Retrieves the details for the given Scan Service
		/// </summary>
		/// <param name="scanServiceID">The ID of the required Scan Service</param>
		public static SqlDataReader GetByID(Guid scanServiceID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanService_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanServiceID", SqlDbType.UniqueIdentifier).Value = scanServiceID;

			// The returned reader is still open against the database; the caller must read and
			// dispose it before the connection behind it can be released.
			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// Stores only the links from a scan service to its five child sections. The child rows are
		/// saved through their own AddUpdate methods, and each ID passed here should match the one
		/// used there.
		/// </summary>
		public static void AddUpdate(Guid scanServiceID, Guid internetFaxID, Guid scanTemplateID, Guid scanToEmailID, Guid scanTofaxID, Guid scanToFileID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanService_AddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanServiceID", SqlDbType.UniqueIdentifier).Value = scanServiceID;
			cmd.Parameters.Add("@InternetFaxID", SqlDbType.UniqueIdentifier).Value = internetFaxID;
			cmd.Parameters.Add("@ScanTemplateID", SqlDbType.UniqueIdentifier).Value = scanTemplateID;
			cmd.Parameters.Add("@ScanToEmailID", SqlDbType.UniqueIdentifier).Value = scanToEmailID;
			// The parameter name differs in case from the argument, but only the parameter name
			// given here has to match the stored procedure.
			cmd.Parameters.Add("@ScanToFaxID", SqlDbType.UniqueIdentifier).Value = scanTofaxID;
			cmd.Parameters.Add("@ScanToFileID", SqlDbType.UniqueIdentifier).Value = scanToFileID;
			
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetInternetFaxByID(Guid internetFaxID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceInternetFax_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@InternetFaxID", SqlDbType.UniqueIdentifier).Value = internetFaxID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// The XML goes to the procedure as one Text value with no check or parsing here; a
		/// malformed fragment fails inside the procedure, not in this method.
		/// </summary>
		public static void InternetFaxAddUpdate(Guid internetFaxID, string internetFaxXML,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceInternetFax_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@InternetFaxID", SqlDbType.UniqueIdentifier).Value = internetFaxID;
			// Text is the legacy non-Unicode large type, so characters outside the server code
			// page may not survive. Any change to NText or Xml must match the stored procedure
			// parameter type.
			cmd.Parameters.Add("@InternetFaxXML", SqlDbType.Text).Value = internetFaxXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}


		public static SqlDataReader GetScanToEmailByID(Guid scanToEmailID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToEmail_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToEmailID", SqlDbType.UniqueIdentifier).Value = scanToEmailID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void ScanToEmailAddUpdate(Guid scanToEmailID, string scanToEmailXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToEmail_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToEmailID", SqlDbType.UniqueIdentifier).Value = scanToEmailID;
			cmd.Parameters.Add("@ScanToEmailXML", SqlDbType.Text).Value = scanToEmailXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetScanTemplateByID(Guid scanTemplateID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanTemplate_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanTemplateID", SqlDbType.UniqueIdentifier).Value = scanTemplateID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void ScanTemplateAddUpdate(Guid scanTemplateID, string scanTemplateXML , string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanTemplate_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanTemplateID", SqlDbType.UniqueIdentifier).Value = scanTemplateID;
			cmd.Parameters.Add("@ScanTemplateXML", SqlDbType.Text).Value = scanTemplateXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetScanToFileByID(Guid scanToFileID,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToFile_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToFileID", SqlDbType.UniqueIdentifier).Value = scanToFileID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void ScanToFileAddUpdate(Guid scanToFileID, string scanToFileXML,string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToFile_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToFileID", SqlDbType.UniqueIdentifier).Value = scanToFileID;
			cmd.Parameters.Add("@ScanToFileXML", SqlDbType.Text).Value = scanToFileXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetScanToFaxByID(Guid scanToFaxID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToFax_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToFaxID", SqlDbType.UniqueIdentifier).Value = scanToFaxID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// Unlike the other fax and template sections, scan-to-fax is stored as links to a fax
		/// server and an image setting, not as an XML fragment.
		/// </summary>
		public static void ScanToFaxAddUpdate(Guid scanToFaxID, Guid faxServerID, Guid imageSettingID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceScanToFax_AddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ScanToFaxID", SqlDbType.UniqueIdentifier).Value = scanToFaxID;
			cmd.Parameters.Add("@FaxServerID", SqlDbType.UniqueIdentifier).Value = faxServerID;
			cmd.Parameters.Add("@ImageSettingID", SqlDbType.UniqueIdentifier).Value = imageSettingID;
		
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetImageSetingByID(Guid imageSettingID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceImageSetting_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ImageSettingID", SqlDbType.UniqueIdentifier).Value = imageSettingID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void ImageSettingAddUpdate(Guid imageSettingID, string imageSettingXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceImageSetting_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@ImageSettingID", SqlDbType.UniqueIdentifier).Value = imageSettingID;
			cmd.Parameters.Add("@ImageSettingXML", SqlDbType.Text).Value = imageSettingXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetFileShareByID(Guid fileshareID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceFileShare_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@FileShareID", SqlDbType.UniqueIdentifier).Value = fileshareID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		/// <summary>
		/// fileShareType is passed through unchanged as an integer; which values are valid is
		/// decided by the stored procedure.
		/// </summary>
		public static DataSet GetFileShareByEntityIDandType(Guid entityID, int fileShareType, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceFileShare_GetByEntityIDandType]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = entityID;
			cmd.Parameters.Add("@FileShareType", SqlDbType.Int).Value = fileShareType;

			// Returns a DataSet rather than a reader because one entity can own several file
			// shares, and a DataSet is fully loaded before it is returned.
			return DBManager.ExecuteDataSet(cmd,dsn);
		}

		/// <summary>
		/// Looks up by an integer policy ID rather than a Guid, through a procedure under a
		/// separate Policy naming scheme.
		/// </summary>
		public static DataSet GetFileShareByPolicyIDandType(int policyID, int fileShareType, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[Policy_Get_NewCSScanServiceFileShareByPolicyIDAndFileShareType]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
			cmd.Parameters.Add("@FileShareType", SqlDbType.Int).Value = fileShareType;

			return DBManager.ExecuteDataSet(cmd,dsn);
		}
		public static void FileShareAddUpdate(Guid fileShareID, string fileShareXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceFileShare_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@FileShareID", SqlDbType.UniqueIdentifier).Value = fileShareID;
			cmd.Parameters.Add("@FileShareXML", SqlDbType.Text).Value = fileShareXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		/// <summary>
		/// Uses inline SQL rather than a stored procedure. The ID is still sent as a parameter, so
		/// no value is pasted into the statement text. Deleting an ID that does not exist changes
		/// no rows and raises no error.
		/// </summary>
		public static void DeleteFileShareByID(Guid fileshareID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "DELETE FROM dbo.NewCSScanServiceFileShare WHERE FileShareID = @fileShareID";
			cmd.Parameters.Add("@fileShareID", SqlDbType.UniqueIdentifier).Value = fileshareID;
			// CommandType is set after the parameter is added. The order does not matter, because
			// the type is only read when the command runs.
			cmd.CommandType = CommandType.Text;
			DBManager.ExecuteNonQuery(cmd, dsn);
		}

		public static SqlDataReader GetEmailSettingByID(Guid emailSettingID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceEmailSetting_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EmailSettingID", SqlDbType.UniqueIdentifier).Value = emailSettingID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static void EmailSettingAddUpdate(Guid emailSettingID, string emailSettingXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceEmailSetting_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EmailSettingID", SqlDbType.UniqueIdentifier).Value = emailSettingID;
			cmd.Parameters.Add("@EmailSettingXML", SqlDbType.Text).Value = emailSettingXML;
			DBManager.ExecuteNonQuery(cmd,dsn);
		}

		public static SqlDataReader GetDocManagementByID(Guid docManagementID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceDocManagement_GetByID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@DocManagementID", SqlDbType.UniqueIdentifier).Value = docManagementID;

			return DBManager.ExecuteDataReader(cmd,dsn);
		}

		public static DataSet GetDocManagementByEntityID(Guid entityID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceDocManagement_GetByEntityID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@EntityID", SqlDbType.UniqueIdentifier).Value = entityID;

			return DBManager.ExecuteDataSet(cmd,dsn);
		}


		/// <summary>
		/// Returns every document management row linked to the policy, loaded into a DataSet.
		/// </summary>
		public static DataSet GetDocManagementByPolicyID(int policyID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceDocManagement_GetByPolicyID]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = policyID;
			return DBManager.ExecuteDataSet(cmd, dsn);
		}

		public static void DocManagementAddUpdate(Guid docManagementID, string docManagmentXML, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "[NewCSScanServiceDocManagement_InsertXMLAddUpdate]";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.Parameters.Add("@DocManagementID", SqlDbType.UniqueIdentifier).Value = docManagementID;
			cmd.Parameters.Add("@DocManagementXML", SqlDbType.Text).Value = docManagmentXML;
			DBManager.ExecuteNonQuery(cmd, dsn);
		}

		/// <summary>
		/// Same inline delete pattern as DeleteFileShareByID, and an unknown ID is a no-op.
		/// </summary>
		public static void DeleteDocManagementByID(Guid docManagementID, string dsn)
		{
			SqlCommand cmd = new SqlCommand();
			cmd.CommandText = "DELETE FROM dbo.NewCSScanServiceDocManagement WHERE DocManagementID = @docManagementID";
            // AddWithValue would infer the type from the Guid anyway; setting SqlDbType afterwards
            // makes the type explicit, matching the other methods.
            cmd.Parameters.AddWithValue("@docManagementID", docManagementID).SqlDbType = SqlDbType.UniqueIdentifier;
			cmd.CommandType = CommandType.Text;
			DBManager.ExecuteNonQuery(cmd, dsn);
		}
		
	}
}
