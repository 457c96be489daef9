using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib.Objects.Accounting;


namespace Obrefen.CWW.CWWLib.Sql
{
	/// <summary>
	/// Reads and writes the per-configset device accounting settings; Add and Update send the same
	/// 23 parameters and differ only in procedure.
	/// </summary>
	internal class ConfigSetDeviceAccountingConfDB : BaseDB , IConfigSetDeviceAccountingConfDB
	{
		public ConfigSetDeviceAccountingConfDB(string Dsn) : base(Dsn) {}

		public void Add(CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf configSet)
		{
			// The using block closes the connection even when the command throws.
			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("ConfigSetDeviceAccountingConf_Add", conn)
				{					
					Parameters = 
					{
						{"@csac_ConfigSetId", configSet.ConfigSetID},
						{"@csac_setPrintActype", configSet.SetPrintActype},
						{"@csac_PrintActype", configSet.PrintActype},
						{"@csac_setWalkuptype", configSet.SetWalkupType},
						{"@csac_Walkuptype", configSet.WalkupType},
						{"@csac_IsThisValidationServer", configSet.IsThisValidationServer},
						{"@csac_SetProtocol", configSet.SetProtocol},
						{"@csac_CommunicationProtocol", configSet.CommunicationProtocol},
						{"@csac_CommunicationPort", configSet.CommunicationPort},
						{"@csac_ValidationModeType", configSet.ValidationModeType},
						{"@csac_SetValidationMode", configSet.SetValidationMode},
						{"@csac_SetVAlidationScope", configSet.SetValidationScope},
						{"@csac_ValidateWalkupUsersOnly", configSet.ValidateWalkupUsersOnly},
						{"@csac_OffboxServerDnsAddressing", configSet.OffboxServerDnsAddressing},
						{"@csac_SetVAlidationFailurePolicy", configSet.SetValidationFailurePolicy},
						{"@csac_OffboxValidationFailurePolicyAcceptJob", configSet.OffboxValidationFailurePolicyAcceptJob},
						{"@csac_SetValidationUsers", configSet.SetValidationUsers},
						{"@csac_EFIConnTimeOut", configSet.EFIConnTimeOut},
						{"@csac_EFIEncryptOn", configSet.EFIEncryptOn},
						{"@csac_IsEFIDevice", configSet.IsEFIDevice},
						{"@csac_SetDocuSPProtocol", configSet.SetDocuSPProtocol},
						{"@csac_DocuSPProtocol", configSet.DocuSPProtocol},
						{"@csac_DocuSPPort", configSet.DocuSPPort}
					},
					CommandTimeout = 30,
					CommandType = CommandType.StoredProcedure
				};
				
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
		}

		public void Update(CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf configSet)
		{
			using(SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand cmd = new SqlCommand("ConfigSetDeviceAccountingConf_Update", conn)
				{
					Parameters = 
					{
						{"@csac_ConfigSetId", configSet.ConfigSetID},
						{"@csac_setPrintActype", configSet.SetPrintActype},
						{"@csac_PrintActype", configSet.PrintActype},
						{"@csac_setWalkuptype", configSet.SetWalkupType},
						{"@csac_Walkuptype", configSet.WalkupType},
						{"@csac_IsThisValidationServer", configSet.IsThisValidationServer},
						{"@csac_SetProtocol", configSet.SetProtocol},
						{"@csac_CommunicationProtocol", configSet.CommunicationProtocol},
						{"@csac_CommunicationPort", configSet.CommunicationPort},
						{"@csac_ValidationModeType", configSet.ValidationModeType},
						{"@csac_SetValidationMode", configSet.SetValidationMode},
						{"@csac_SetVAlidationScope", configSet.SetValidationScope},
						{"@csac_ValidateWalkupUsersOnly", configSet.ValidateWalkupUsersOnly},
						{"@csac_OffboxServerDnsAddressing", configSet.OffboxServerDnsAddressing},
						{"@csac_SetVAlidationFailurePolicy", configSet.SetValidationFailurePolicy},
						{"@csac_OffboxValidationFailurePolicyAcceptJob", configSet.OffboxValidationFailurePolicyAcceptJob},
						{"@csac_SetValidationUsers", configSet.SetValidationUsers},
						{"@csac_EFIConnTimeOut", configSet.EFIConnTimeOut},
						{"@csac_EFIEncryptOn", configSet.EFIEncryptOn},
						{"@csac_IsEFIDevice", configSet.IsEFIDevice},
						{"@csac_SetDocuSPProtocol", configSet.SetDocuSPProtocol},
						{"@csac_DocuSPProtocol", configSet.DocuSPProtocol},
						{"@csac_DocuSPPort", configSet.DocuSPPort}
					},
					CommandTimeout = 30,
					CommandType = CommandType.StoredProcedure
				};
				
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();
			}
		}

		public CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf Get(int configSetId)
		{
			// Created up front, so a configset with no stored row gets a default object, never
			// null.
			CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf returnValue = 
				new CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf();

			using (SqlConnection conn = new SqlConnection(Dsn))
			{
				SqlCommand sqlCommand = new SqlCommand("ConfigSetDeviceAccountingConf_Get", conn)
				{
					CommandTimeout = 30,
					CommandType = CommandType.StoredProcedure,
					Parameters =
					{
						{"@csac_ConfigSetId", configSetId}
					}
				};
			
				sqlCommand.Connection.Open();

				// CloseConnection hands the connection's lifetime to the reader; the outer using
				// still disposes it.
				using (IDataReader reader = sqlCommand.ExecuteReader(CommandBehavior.CloseConnection))
				{
					// Only the first row is read; any further rows are ignored.
					if (reader.Read())
					{
						returnValue.ConfigSetID = (int)reader["csac_ConfigSetId"];
						returnValue.SetPrintActype = (bool)reader["csac_SetPrintActype"];
						// Enum casts unbox the stored value directly, so the column type must
						// match the enum's underlying type (int by default) or the cast throws; a
						// NULL in any column also throws here.
						returnValue.PrintActype = (DeviceAccountingConf.ePrintAccouningType)reader["csac_PrintActype"];
						returnValue.SetWalkupType = (bool)reader["csac_SetWalkuptype"];
						returnValue.WalkupType = (DeviceAccountingConf.eWalkupAccountingType)reader["csac_Walkuptype"];
						returnValue.IsThisValidationServer = (bool)reader["csac_IsThisValidationServer"];
						returnValue.SetProtocol = (bool)reader["csac_SetProtocol"];
						returnValue.CommunicationProtocol = (DeviceAccountingConf.eCommunicationProtocolType)reader["csac_CommunicationProtocol"];
						returnValue.CommunicationPort = (int)reader["csac_CommunicationPort"];
						returnValue.ValidationModeType = 
							(Obrefen.CWW.CWWLib.Objects.ConfigSet.ConfigSetDeviceAccountingConf.eValidationModeType)reader["csac_ValidationModeType"];
						returnValue.SetValidationMode = (bool)reader["csac_SetValidationMode"];
						// Column names differ in casing from the parameter names; the reader looks
						// them up without case if no exact match exists.
						returnValue.SetValidationScope = (bool)reader["csac_SetVAlidationScope"];
						returnValue.ValidateWalkupUsersOnly = 
							(DeviceAccountingConf.ePrintAuthorizationBypass)reader["csac_ValidateWalkupUsersOnly"];
						returnValue.OffboxServerDnsAddressing = (bool)reader["csac_OffboxServerDnsAddressing"];
						returnValue.SetValidationFailurePolicy = (bool)reader["csac_SetValidationFailurePolicy"];
						returnValue.OffboxValidationFailurePolicyAcceptJob = (bool)reader["csac_OffboxValidationFailurePolicyAcceptJob"];
						returnValue.SetValidationUsers = (bool)reader["csac_SetValidationUsers"];
						returnValue.EFIConnTimeOut = (int)reader["csac_EFIConnTimeOut"];
						returnValue.EFIEncryptOn = (bool)reader["csac_EFIEncryptOn"];
						returnValue.IsEFIDevice = (bool)reader["csac_IsEFIDevice"];
						returnValue.SetDocuSPProtocol = (bool)reader["csac_SetDocuSPProtocol"];
						returnValue.DocuSPProtocol = 
							(Discovery.ConfigSet.DocuSPCommunicationProtocol)reader["csac_DocuSPProtocol"];
						returnValue.DocuSPPort = (int)reader["csac_DocuSPPort"];
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Always returns true and touches no database.
		/// </summary>
		public bool TestMe()
		{
			return true;
		}
	}

}
