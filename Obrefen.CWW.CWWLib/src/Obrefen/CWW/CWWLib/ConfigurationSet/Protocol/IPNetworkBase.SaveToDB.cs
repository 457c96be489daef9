using System.Security;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Text;
namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
	public partial class IPNetworkBase : ConfigSetBase, IIPNetworkBase
    {
		#region DBSave

		/// <summary>
		/// Saves one IPNetworkBase record to [NewCSProtocolIPNetwork], keyed by IPNetworkID. If a
		/// row with that ID already exists it is updated; otherwise a new row is inserted. Every
		/// setting column is written on each call, so a save always overwrites the whole row.
		/// </summary>
		protected internal static void SaveToDB(Obrefen.CWW.CWWLib.ConfigurationSet.Protocol.IPNetworkBase ipnetworkbase)
		{
			System.Data.Common.DbProviderFactory cwwFactory = Common.GetFactoryProvider();
			string connect_argument = Common.getDSN();
			bool isPresent = false;
			// The provider is recognised by comparing its type name as a string. SQL Server
			// Compact cannot run the IF/BEGIN/ELSE batch used on the other path, so this path
			// checks for the row first with a separate query. This test must match the one further
			// down. If they differ, isPresent is ignored or a batch reaches a provider that cannot
			// parse it.
			if (cwwFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				using (IDbConnection cwwDbIConnection = cwwFactory.CreateConnection())
				{
					cwwDbIConnection.ConnectionString = connect_argument;
					using (IDbCommand cmd = cwwDbIConnection.CreateCommand())
					{
						// COUNT always returns exactly one row, even when nothing matches. A count
						// of 0 leaves isPresent false, which selects the INSERT.
						cmd.CommandText = "select COUNT([IPNetworkID]) As CNT" +
							" from [NewCSProtocolIPNetwork] where [IPNetworkID] = @IPNetworkID";
						cmd.CommandType = CommandType.Text;
						IDbDataParameter param = cmd.CreateParameter();
						param.ParameterName = "@IPNetworkID";
   param.Value = ipnetworkbase.IPNetworkID;
   cmd.Parameters.Add(param);
						// This connection is used only for the existence check. The write below
						// opens its own connection.
						cmd.Connection.Open();
						using (IDataReader reader = cmd.ExecuteReader()) {
							// The loop runs once because COUNT yields a single row. Any count
							// above zero, including duplicates of the same ID, counts as present.
							while (reader.Read())
								if (System.Convert.ToInt32(reader["CNT"]) > 0)
									isPresent = true;
						}
						cmd.Connection.Close();
					}
				}
			}
			// The INSERT and UPDATE texts are built in full for both providers. The provider test
			// below then picks one of them or wraps both.
			StringBuilder cmdInsert = new StringBuilder();
			StringBuilder cmdUpdate = new StringBuilder();
			StringBuilder cmdExecuteEx = new StringBuilder();

			// Columns are matched to values by position. This list and the values list that starts
			// after ") values (" must keep the same order and the same count. Any column added
			// here needs a matching @parameter below and a bound parameter further down.
			cmdInsert.AppendLine("INSERT INTO [NewCSProtocolIPNetwork] (");
			cmdInsert.AppendLine("[IPNetworkID],");
			cmdInsert.AppendLine("[TCPIPEnabled],");
			cmdInsert.AppendLine("[TCPIPValue],");
			cmdInsert.AppendLine("[SourceEnabled],");
			cmdInsert.AppendLine("[SourceValue],");
			cmdInsert.AppendLine("[SubnetMaskEnabled],");
			cmdInsert.AppendLine("[SubnetMaskValue],");
			cmdInsert.AppendLine("[IPDefaultGatewayEnabled],");
			cmdInsert.AppendLine("[IPDefaultGatewayValue],");
			cmdInsert.AppendLine("[IPV4ShowHideEnabled],");
			cmdInsert.AppendLine("[IPV4ShowHideValue],");
			cmdInsert.AppendLine("[DNSDomainNameEnabled],");
			cmdInsert.AppendLine("[DNSDomainNameValue],");
			cmdInsert.AppendLine("[HostNameEnabled],");
			cmdInsert.AppendLine("[HostNameValue],");
			// ModifierValue has no Enabled column paired with it. It is the only value in this
			// list without its own flag.
			cmdInsert.AppendLine("[ModifierValue],");
			cmdInsert.AppendLine("[DNSDynamicRegistrationEnabled],");
			cmdInsert.AppendLine("[DNSDynamicRegistrationValue],");
			cmdInsert.AppendLine("[DNSHostNameEnabled],");
			cmdInsert.AppendLine("[DNSHostNameValue],");
			cmdInsert.AppendLine("[PreferredDNSServerEnabled],");
			cmdInsert.AppendLine("[PreferredDNSServerValue],");
			cmdInsert.AppendLine("[AlternateDNSServer1Enabled],");
			cmdInsert.AppendLine("[AlternateDNSServer1Value],");
			cmdInsert.AppendLine("[AlternateDNSServer2Enabled],");
			cmdInsert.AppendLine("[AlternateDNSServer2Value],");
			cmdInsert.AppendLine("[IPV4DNSConnectionTimeoutEnabled],");
			cmdInsert.AppendLine("[IPV4DNSConnectionTimeoutValue],");
			cmdInsert.AppendLine("[HttpEnabled],");
			cmdInsert.AppendLine("[HttpValue],");
			cmdInsert.AppendLine("[HttpPortEnabled],");
			cmdInsert.AppendLine("[HttpPortValue],");
			cmdInsert.AppendLine("[HttpsPortEnabled],");
			cmdInsert.AppendLine("[HttpsPortValue],");
			cmdInsert.AppendLine("[MandateHttpsEnabled],");
			cmdInsert.AppendLine("[MandateHttpsValue],");
			cmdInsert.AppendLine("[HttpsEncryptionStrengthEnabled],");
			cmdInsert.AppendLine("[HttpsEncryptionStrengthValue],");
			cmdInsert.AppendLine("[SLPEnabled],");
			cmdInsert.AppendLine("[SLPValue],");
			cmdInsert.AppendLine("[DirectoryAgentEnabled],");
			cmdInsert.AppendLine("[DirectoryAgentValue],");
			cmdInsert.AppendLine("[SLPPortEnabled],");
			cmdInsert.AppendLine("[SLPPortValue],");
			cmdInsert.AppendLine("[Scope1Enabled],");
			cmdInsert.AppendLine("[Scope1Value],");
			cmdInsert.AppendLine("[Scope2Enabled],");
			cmdInsert.AppendLine("[Scope2Value],");
			cmdInsert.AppendLine("[Scope3Enabled],");
			cmdInsert.AppendLine("[Scope3Value],");
			cmdInsert.AppendLine("[MulticastEnabled],");
			cmdInsert.AppendLine("[MulticastValue],");
			cmdInsert.AppendLine("[MulticastRadiusEnabled],");
			cmdInsert.AppendLine("[MulticastRadiusValue],");
			cmdInsert.AppendLine("[MulticastMTUEnabled],");
			cmdInsert.AppendLine("[MulticastMTUValue],");
			cmdInsert.AppendLine("[UPnPEnabled],");
			cmdInsert.AppendLine("[UPnPValue],");
			cmdInsert.AppendLine("[CacheControlEnabled],");
			cmdInsert.AppendLine("[CacheControlValue],");
			cmdInsert.AppendLine("[TimeToLiveEnabled],");
			cmdInsert.AppendLine("[TimeToLiveValue],");
			cmdInsert.AppendLine("[IPv6Enabled],");
			cmdInsert.AppendLine("[IPv6Value],");
			cmdInsert.AppendLine("[DHCPIPv6PolicyEnabled],");
			cmdInsert.AppendLine("[DHCPIPv6PolicyValue],");
			cmdInsert.AppendLine("[ManualAddressEnableEnabled],");
			cmdInsert.AppendLine("[ManualAddressEnableValue],");
			cmdInsert.AppendLine("[ManualAddressEnabled],");
			cmdInsert.AppendLine("[ManualAddressValue],");
			cmdInsert.AppendLine("[PrefixLengthEnabled],");
			cmdInsert.AppendLine("[PrefixLengthValue],");
			cmdInsert.AppendLine("[IPv6DomainNameEnabled],");
			cmdInsert.AppendLine("[IPv6DomainNameValue],");
			cmdInsert.AppendLine("[IPv6PreferredDNSServerEnabled],");
			cmdInsert.AppendLine("[IPv6PreferredDNSServerValue],");
			cmdInsert.AppendLine("[IPv6AlternateDNSServer1Enabled],");
			cmdInsert.AppendLine("[IPv6AlternateDNSServer1Value],");
			cmdInsert.AppendLine("[IPv6AlternateDNSServer2Enabled],");
			cmdInsert.AppendLine("[IPv6AlternateDNSServer2Value],");
			cmdInsert.AppendLine("[IPV6DNSConnectionTimeoutEnabled],");
			cmdInsert.AppendLine("[IPV6DNSConnectionTimeoutValue],");
			cmdInsert.AppendLine("[mDNSBonjourEnabled],");
			cmdInsert.AppendLine("[mDNSBonjourValue],");
			cmdInsert.AppendLine("[BonjourServiceNameEnabled],");
			cmdInsert.AppendLine("[BonjourServiceNameValue],");
			cmdInsert.AppendLine("[TelnetEnabled],");
			cmdInsert.AppendLine("[TelnetValue],");
			cmdInsert.AppendLine("[FtpEnabled],");
			cmdInsert.AppendLine("[FtpValue],");
			cmdInsert.AppendLine("[SelfAssignedAddressEnabled],");
			cmdInsert.AppendLine("[SelfAssignedAddressValue],");
			cmdInsert.AppendLine("[DHCPDDNSReleaseRegistrationEnabled],");
			cmdInsert.AppendLine("[DHCPDDNSReleaseRegistrationValue],");
			cmdInsert.AppendLine("[AppendDeviceDomainEnabled],");
			cmdInsert.AppendLine("[AppendDeviceDomainValue],");
			cmdInsert.AppendLine("[AppendParentDomainsEnabled],");
			cmdInsert.AppendLine("[AppendParentDomainsValue],");
			// One Enabled flag covers three value columns, AdditionalSearchDomainValue1 to
			// AdditionalSearchDomainValue3.
			cmdInsert.AppendLine("[AdditionalSearchDomainsEnabled],");
			cmdInsert.AppendLine("[AdditionalSearchDomainValue1],");
			cmdInsert.AppendLine("[AdditionalSearchDomainValue2],");
			cmdInsert.AppendLine("[AdditionalSearchDomainValue3],");
			cmdInsert.AppendLine("[MulticastDNSEnabled],");
			cmdInsert.AppendLine("[MulticastDNSValue],");
			cmdInsert.AppendLine("[IPv6AutomaticAddressingEnabled],");
			cmdInsert.AppendLine("[IPv6AutomaticAddressingValue],");
			cmdInsert.AppendLine("[IPv6DefaultGatewayEnabled],");
			cmdInsert.AppendLine("[IPv6DefaultGatewayValue],");
			cmdInsert.AppendLine("[IPv6HostNameEnabled],");
			cmdInsert.AppendLine("[IPv6HostNameValue],");
			cmdInsert.AppendLine("[IPv6ResolutionPreferenceEnabled],");
			cmdInsert.AppendLine("[IPv6ResolutionPreferenceValue],");
			cmdInsert.AppendLine("[HttpSSLEnabled],");
			cmdInsert.AppendLine("[HttpSSLValue],");
			cmdInsert.AppendLine("[HttpSSLEncryptStrengthEnabled],");
			cmdInsert.AppendLine("[HttpSSLEncryptStrengthValue],");
			cmdInsert.AppendLine("[KeepAliveTimeEnabled],");
			cmdInsert.AppendLine("[KeepAliveTimeValue],");
			cmdInsert.AppendLine("[BroadcastEnabled],");
			cmdInsert.AppendLine("[BroadcastValue],");
			cmdInsert.AppendLine("[WifiDirectEnabled],");
			cmdInsert.AppendLine("[WifiDirectValue],");
			cmdInsert.AppendLine("[WiFiDirectIPV4AddPrefixEnabled],");
			cmdInsert.AppendLine("[WiFiDirectIPV4AddPrefixValue],");
			cmdInsert.AppendLine("[WifiDirectDisplayPswdEnabled],");
			cmdInsert.AppendLine("[WifiDirectDisplayPswdValue],");
			cmdInsert.AppendLine("[WirelessEnabled],");
			cmdInsert.AppendLine("[WirelessValue],");
			cmdInsert.AppendLine("[WirelessNameSSIDEnabled],");
			cmdInsert.AppendLine("[WirelessNameSSIDValue],");
			cmdInsert.AppendLine("[WirelessNetworkBandEnabled],");
			cmdInsert.AppendLine("[WirelessNetworkBandValue],");
			cmdInsert.AppendLine("[WirelessNetworkTypeEnabled],");
			cmdInsert.AppendLine("[WirelessNetworkTypeValue],");
			cmdInsert.AppendLine("[EthernetRatedSpeedEnabled],");
			cmdInsert.AppendLine("[EthernetRatedSpeedValue],");
			cmdInsert.AppendLine("[WirelessSecurityModeEnabled],");
			cmdInsert.AppendLine("[WirelessSecurityModeValue],");
			cmdInsert.AppendLine("[WEPSettingsEnabled],");
			cmdInsert.AppendLine("[WEPSettingsValue],");
			cmdInsert.AppendLine("[WEPStringTypeEnabled],");
			cmdInsert.AppendLine("[WEPStringTypeValue],");
			cmdInsert.AppendLine("[WEPKeyEnabled],");
			cmdInsert.AppendLine("[WEPKeyValue],");
			cmdInsert.AppendLine("[WPAEncryptionAlgorithmEnabled],");
			cmdInsert.AppendLine("[WPAEncryptionAlgorithmValue],");
			cmdInsert.AppendLine("[WPAPasscodeEnabled],");
			cmdInsert.AppendLine("[WPAPasscodeValue],");
			cmdInsert.AppendLine("[WPAWPA22AuthMethodEnabled],");
			cmdInsert.AppendLine("[WPAWPA22AuthMethodValue],");
			cmdInsert.AppendLine("[WPAWPA2ServerValidationEnabled],");
			cmdInsert.AppendLine("[WPAWPA2ServerValidationValue],");
			cmdInsert.AppendLine("[WPAWPA2EAPIdentityEnabled],");
			cmdInsert.AppendLine("[WPAWPA2EAPIdentityValue],");
			cmdInsert.AppendLine("[WPAWPA2EAPLoginNameEnabled],");
			cmdInsert.AppendLine("[WPAWPA2EAPLoginNameValue],");
			cmdInsert.AppendLine("[WPAWPA2EAPPasswordEnabled],");
			cmdInsert.AppendLine("[WPAWPA2EAPPasswordValue],");
			cmdInsert.AppendLine("[WPAWPA2DeviceCertificationEnabled],");
			// The last column has no trailing comma. Adding a column after it means putting the
			// comma back on this line.
			cmdInsert.AppendLine("[WPAWPA2DeviceCertificationValue]");
			// From here the parameter names follow the column list above, one for one.
			cmdInsert.AppendLine(") values (");
			cmdInsert.AppendLine("@IPNetworkID,");
			cmdInsert.AppendLine("@TCPIPEnabled,");
			cmdInsert.AppendLine("@TCPIPValue,");
			cmdInsert.AppendLine("@SourceEnabled,");
			cmdInsert.AppendLine("@SourceValue,");
			cmdInsert.AppendLine("@SubnetMaskEnabled,");
			cmdInsert.AppendLine("@SubnetMaskValue,");
			cmdInsert.AppendLine("@IPDefaultGatewayEnabled,");
			cmdInsert.AppendLine("@IPDefaultGatewayValue,");
			cmdInsert.AppendLine("@IPV4ShowHideEnabled,");
			cmdInsert.AppendLine("@IPV4ShowHideValue,");
			cmdInsert.AppendLine("@DNSDomainNameEnabled,");
			cmdInsert.AppendLine("@DNSDomainNameValue,");
			cmdInsert.AppendLine("@HostNameEnabled,");
			cmdInsert.AppendLine("@HostNameValue,");
			cmdInsert.AppendLine("@ModifierValue,");
			cmdInsert.AppendLine("@DNSDynamicRegistrationEnabled,");
			cmdInsert.AppendLine("@DNSDynamicRegistrationValue,");
			cmdInsert.AppendLine("@DNSHostNameEnabled,");
			cmdInsert.AppendLine("@DNSHostNameValue,");
			cmdInsert.AppendLine("@PreferredDNSServerEnabled,");
			cmdInsert.AppendLine("@PreferredDNSServerValue,");
			cmdInsert.AppendLine("@AlternateDNSServer1Enabled,");
			cmdInsert.AppendLine("@AlternateDNSServer1Value,");
			cmdInsert.AppendLine("@AlternateDNSServer2Enabled,");
			cmdInsert.AppendLine("@AlternateDNSServer2Value,");
			cmdInsert.AppendLine("@IPV4DNSConnectionTimeoutEnabled,");
			cmdInsert.AppendLine("@IPV4DNSConnectionTimeoutValue,");
			cmdInsert.AppendLine("@HttpEnabled,");
			cmdInsert.AppendLine("@HttpValue,");
			cmdInsert.AppendLine("@HttpPortEnabled,");
			cmdInsert.AppendLine("@HttpPortValue,");
			cmdInsert.AppendLine("@HttpsPortEnabled,");
			cmdInsert.AppendLine("@HttpsPortValue,");
			cmdInsert.AppendLine("@MandateHttpsEnabled,");
			cmdInsert.AppendLine("@MandateHttpsValue,");
			cmdInsert.AppendLine("@HttpsEncryptionStrengthEnabled,");
			cmdInsert.AppendLine("@HttpsEncryptionStrengthValue,");
			cmdInsert.AppendLine("@SLPEnabled,");
			cmdInsert.AppendLine("@SLPValue,");
			cmdInsert.AppendLine("@DirectoryAgentEnabled,");
			cmdInsert.AppendLine("@DirectoryAgentValue,");
			cmdInsert.AppendLine("@SLPPortEnabled,");
			cmdInsert.AppendLine("@SLPPortValue,");
			cmdInsert.AppendLine("@Scope1Enabled,");
			cmdInsert.AppendLine("@Scope1Value,");
			cmdInsert.AppendLine("@Scope2Enabled,");
			cmdInsert.AppendLine("@Scope2Value,");
			cmdInsert.AppendLine("@Scope3Enabled,");
			cmdInsert.AppendLine("@Scope3Value,");
			cmdInsert.AppendLine("@MulticastEnabled,");
			cmdInsert.AppendLine("@MulticastValue,");
			cmdInsert.AppendLine("@MulticastRadiusEnabled,");
			cmdInsert.AppendLine("@MulticastRadiusValue,");
			cmdInsert.AppendLine("@MulticastMTUEnabled,");
			cmdInsert.AppendLine("@MulticastMTUValue,");
			cmdInsert.AppendLine("@UPnPEnabled,");
			cmdInsert.AppendLine("@UPnPValue,");
			cmdInsert.AppendLine("@CacheControlEnabled,");
			cmdInsert.AppendLine("@CacheControlValue,");
			cmdInsert.AppendLine("@TimeToLiveEnabled,");
			cmdInsert.AppendLine("@TimeToLiveValue,");
			cmdInsert.AppendLine("@IPv6Enabled,");
			cmdInsert.AppendLine("@IPv6Value,");
			cmdInsert.AppendLine("@DHCPIPv6PolicyEnabled,");
			cmdInsert.AppendLine("@DHCPIPv6PolicyValue,");
			cmdInsert.AppendLine("@ManualAddressEnableEnabled,");
			cmdInsert.AppendLine("@ManualAddressEnableValue,");
			cmdInsert.AppendLine("@ManualAddressEnabled,");
			cmdInsert.AppendLine("@ManualAddressValue,");
			cmdInsert.AppendLine("@PrefixLengthEnabled,");
			cmdInsert.AppendLine("@PrefixLengthValue,");
			cmdInsert.AppendLine("@IPv6DomainNameEnabled,");
			cmdInsert.AppendLine("@IPv6DomainNameValue,");
			cmdInsert.AppendLine("@IPv6PreferredDNSServerEnabled,");
			cmdInsert.AppendLine("@IPv6PreferredDNSServerValue,");
			cmdInsert.AppendLine("@IPv6AlternateDNSServer1Enabled,");
			cmdInsert.AppendLine("@IPv6AlternateDNSServer1Value,");
			cmdInsert.AppendLine("@IPv6AlternateDNSServer2Enabled,");
			cmdInsert.AppendLine("@IPv6AlternateDNSServer2Value,");
			cmdInsert.AppendLine("@IPV6DNSConnectionTimeoutEnabled,");
			cmdInsert.AppendLine("@IPV6DNSConnectionTimeoutValue,");
			cmdInsert.AppendLine("@mDNSBonjourEnabled,");
			cmdInsert.AppendLine("@mDNSBonjourValue,");
			cmdInsert.AppendLine("@BonjourServiceNameEnabled,");
			cmdInsert.AppendLine("@BonjourServiceNameValue,");
			cmdInsert.AppendLine("@TelnetEnabled,");
			cmdInsert.AppendLine("@TelnetValue,");
			cmdInsert.AppendLine("@FtpEnabled,");
			cmdInsert.AppendLine("@FtpValue,");
			cmdInsert.AppendLine("@SelfAssignedAddressEnabled,");
			cmdInsert.AppendLine("@SelfAssignedAddressValue,");
			cmdInsert.AppendLine("@DHCPDDNSReleaseRegistrationEnabled,");
			cmdInsert.AppendLine("@DHCPDDNSReleaseRegistrationValue,");
			cmdInsert.AppendLine("@AppendDeviceDomainEnabled,");
			cmdInsert.AppendLine("@AppendDeviceDomainValue,");
			cmdInsert.AppendLine("@AppendParentDomainsEnabled,");
			cmdInsert.AppendLine("@AppendParentDomainsValue,");
			cmdInsert.AppendLine("@AdditionalSearchDomainsEnabled,");
			cmdInsert.AppendLine("@AdditionalSearchDomainValue1,");
			cmdInsert.AppendLine("@AdditionalSearchDomainValue2,");
			cmdInsert.AppendLine("@AdditionalSearchDomainValue3,");
			cmdInsert.AppendLine("@MulticastDNSEnabled,");
			cmdInsert.AppendLine("@MulticastDNSValue,");
			cmdInsert.AppendLine("@IPv6AutomaticAddressingEnabled,");
			cmdInsert.AppendLine("@IPv6AutomaticAddressingValue,");
			cmdInsert.AppendLine("@IPv6DefaultGatewayEnabled,");
			cmdInsert.AppendLine("@IPv6DefaultGatewayValue,");
			cmdInsert.AppendLine("@IPv6HostNameEnabled,");
			cmdInsert.AppendLine("@IPv6HostNameValue,");
			cmdInsert.AppendLine("@IPv6ResolutionPreferenceEnabled,");
			cmdInsert.AppendLine("@IPv6ResolutionPreferenceValue,");
			cmdInsert.AppendLine("@HttpSSLEnabled,");
			cmdInsert.AppendLine("@HttpSSLValue,");
			cmdInsert.AppendLine("@HttpSSLEncryptStrengthEnabled,");
			cmdInsert.AppendLine("@HttpSSLEncryptStrengthValue,");
			cmdInsert.AppendLine("@KeepAliveTimeEnabled,");
			cmdInsert.AppendLine("@KeepAliveTimeValue,");
			cmdInsert.AppendLine("@BroadcastEnabled,");
			cmdInsert.AppendLine("@BroadcastValue,");
			cmdInsert.AppendLine("@WifiDirectEnabled,");
			cmdInsert.AppendLine("@WifiDirectValue,");
			cmdInsert.AppendLine("@WiFiDirectIPV4AddPrefixEnabled,");
			cmdInsert.AppendLine("@WiFiDirectIPV4AddPrefixValue,");
			cmdInsert.AppendLine("@WifiDirectDisplayPswdEnabled,");
			cmdInsert.AppendLine("@WifiDirectDisplayPswdValue,");
			cmdInsert.AppendLine("@WirelessEnabled,");
			cmdInsert.AppendLine("@WirelessValue,");
			cmdInsert.AppendLine("@WirelessNameSSIDEnabled,");
			cmdInsert.AppendLine("@WirelessNameSSIDValue,");
			cmdInsert.AppendLine("@WirelessNetworkBandEnabled,");
			cmdInsert.AppendLine("@WirelessNetworkBandValue,");
			cmdInsert.AppendLine("@WirelessNetworkTypeEnabled,");
			cmdInsert.AppendLine("@WirelessNetworkTypeValue,");
			cmdInsert.AppendLine("@EthernetRatedSpeedEnabled,");
			cmdInsert.AppendLine("@EthernetRatedSpeedValue,");
			cmdInsert.AppendLine("@WirelessSecurityModeEnabled,");
			cmdInsert.AppendLine("@WirelessSecurityModeValue,");
			cmdInsert.AppendLine("@WEPSettingsEnabled,");
			cmdInsert.AppendLine("@WEPSettingsValue,");
			cmdInsert.AppendLine("@WEPStringTypeEnabled,");
			cmdInsert.AppendLine("@WEPStringTypeValue,");
			cmdInsert.AppendLine("@WEPKeyEnabled,");
			cmdInsert.AppendLine("@WEPKeyValue,");
			cmdInsert.AppendLine("@WPAEncryptionAlgorithmEnabled,");
			cmdInsert.AppendLine("@WPAEncryptionAlgorithmValue,");
			cmdInsert.AppendLine("@WPAPasscodeEnabled,");
			cmdInsert.AppendLine("@WPAPasscodeValue,");
			cmdInsert.AppendLine("@WPAWPA22AuthMethodEnabled,");
			cmdInsert.AppendLine("@WPAWPA22AuthMethodValue,");
			cmdInsert.AppendLine("@WPAWPA2ServerValidationEnabled,");
			cmdInsert.AppendLine("@WPAWPA2ServerValidationValue,");
			cmdInsert.AppendLine("@WPAWPA2EAPIdentityEnabled,");
			cmdInsert.AppendLine("@WPAWPA2EAPIdentityValue,");
			cmdInsert.AppendLine("@WPAWPA2EAPLoginNameEnabled,");
			cmdInsert.AppendLine("@WPAWPA2EAPLoginNameValue,");
			cmdInsert.AppendLine("@WPAWPA2EAPPasswordEnabled,");
			cmdInsert.AppendLine("@WPAWPA2EAPPasswordValue,");
			cmdInsert.AppendLine("@WPAWPA2DeviceCertificationEnabled,");
			// The last value has no trailing comma, mirroring the column list.
			cmdInsert.AppendLine("@WPAWPA2DeviceCertificationValue");
			cmdInsert.AppendLine(")");

			// The SET list also assigns IPNetworkID from the same parameter used in the WHERE
			// clause, so the key keeps its value.
			cmdUpdate.AppendLine("UPDATE [NewCSProtocolIPNetwork] SET ");
			cmdUpdate.AppendLine("[IPNetworkID] = @IPNetworkID,");
			cmdUpdate.AppendLine("[TCPIPEnabled] = @TCPIPEnabled,");
			cmdUpdate.AppendLine("[TCPIPValue] = @TCPIPValue,");
			cmdUpdate.AppendLine("[SourceEnabled] = @SourceEnabled,");
			cmdUpdate.AppendLine("[SourceValue] = @SourceValue,");
			cmdUpdate.AppendLine("[SubnetMaskEnabled] = @SubnetMaskEnabled,");
			cmdUpdate.AppendLine("[SubnetMaskValue] = @SubnetMaskValue,");
			cmdUpdate.AppendLine("[IPDefaultGatewayEnabled] = @IPDefaultGatewayEnabled,");
			cmdUpdate.AppendLine("[IPDefaultGatewayValue] = @IPDefaultGatewayValue,");
			cmdUpdate.AppendLine("[IPV4ShowHideEnabled] = @IPV4ShowHideEnabled,");
			cmdUpdate.AppendLine("[IPV4ShowHideValue] = @IPV4ShowHideValue,");
			cmdUpdate.AppendLine("[DNSDomainNameEnabled] = @DNSDomainNameEnabled,");
			cmdUpdate.AppendLine("[DNSDomainNameValue] = @DNSDomainNameValue,");
			cmdUpdate.AppendLine("[HostNameEnabled] = @HostNameEnabled,");
			cmdUpdate.AppendLine("[HostNameValue] = @HostNameValue,");
			cmdUpdate.AppendLine("[ModifierValue] = @ModifierValue,");
			cmdUpdate.AppendLine("[DNSDynamicRegistrationEnabled] = @DNSDynamicRegistrationEnabled,");
			cmdUpdate.AppendLine("[DNSDynamicRegistrationValue] = @DNSDynamicRegistrationValue,");
			cmdUpdate.AppendLine("[DNSHostNameEnabled] = @DNSHostNameEnabled,");
			cmdUpdate.AppendLine("[DNSHostNameValue] = @DNSHostNameValue,");
			cmdUpdate.AppendLine("[PreferredDNSServerEnabled] = @PreferredDNSServerEnabled,");
			cmdUpdate.AppendLine("[PreferredDNSServerValue] = @PreferredDNSServerValue,");
			cmdUpdate.AppendLine("[AlternateDNSServer1Enabled] = @AlternateDNSServer1Enabled,");
			cmdUpdate.AppendLine("[AlternateDNSServer1Value] = @AlternateDNSServer1Value,");
			cmdUpdate.AppendLine("[AlternateDNSServer2Enabled] = @AlternateDNSServer2Enabled,");
			cmdUpdate.AppendLine("[AlternateDNSServer2Value] = @AlternateDNSServer2Value,");
			cmdUpdate.AppendLine("[IPV4DNSConnectionTimeoutEnabled] = @IPV4DNSConnectionTimeoutEnabled,");
			cmdUpdate.AppendLine("[IPV4DNSConnectionTimeoutValue] = @IPV4DNSConnectionTimeoutValue,");
			cmdUpdate.AppendLine("[HttpEnabled] = @HttpEnabled,");
			cmdUpdate.AppendLine("[HttpValue] = @HttpValue,");
			cmdUpdate.AppendLine("[HttpPortEnabled] = @HttpPortEnabled,");
			cmdUpdate.AppendLine("[HttpPortValue] = @HttpPortValue,");
			cmdUpdate.AppendLine("[HttpsPortEnabled] = @HttpsPortEnabled,");
			cmdUpdate.AppendLine("[HttpsPortValue] = @HttpsPortValue,");
			cmdUpdate.AppendLine("[MandateHttpsEnabled] = @MandateHttpsEnabled,");
			cmdUpdate.AppendLine("[MandateHttpsValue] = @MandateHttpsValue,");
			cmdUpdate.AppendLine("[HttpsEncryptionStrengthEnabled] = @HttpsEncryptionStrengthEnabled,");
			cmdUpdate.AppendLine("[HttpsEncryptionStrengthValue] = @HttpsEncryptionStrengthValue,");
			cmdUpdate.AppendLine("[SLPEnabled] = @SLPEnabled,");
			cmdUpdate.AppendLine("[SLPValue] = @SLPValue,");
			cmdUpdate.AppendLine("[DirectoryAgentEnabled] = @DirectoryAgentEnabled,");
			cmdUpdate.AppendLine("[DirectoryAgentValue] = @DirectoryAgentValue,");
			cmdUpdate.AppendLine("[SLPPortEnabled] = @SLPPortEnabled,");
			cmdUpdate.AppendLine("[SLPPortValue] = @SLPPortValue,");
			cmdUpdate.AppendLine("[Scope1Enabled] = @Scope1Enabled,");
			cmdUpdate.AppendLine("[Scope1Value] = @Scope1Value,");
			cmdUpdate.AppendLine("[Scope2Enabled] = @Scope2Enabled,");
			cmdUpdate.AppendLine("[Scope2Value] = @Scope2Value,");
			cmdUpdate.AppendLine("[Scope3Enabled] = @Scope3Enabled,");
			cmdUpdate.AppendLine("[Scope3Value] = @Scope3Value,");
			cmdUpdate.AppendLine("[MulticastEnabled] = @MulticastEnabled,");
			cmdUpdate.AppendLine("[MulticastValue] = @MulticastValue,");
			cmdUpdate.AppendLine("[MulticastRadiusEnabled] = @MulticastRadiusEnabled,");
			cmdUpdate.AppendLine("[MulticastRadiusValue] = @MulticastRadiusValue,");
			cmdUpdate.AppendLine("[MulticastMTUEnabled] = @MulticastMTUEnabled,");
			cmdUpdate.AppendLine("[MulticastMTUValue] = @MulticastMTUValue,");
			cmdUpdate.AppendLine("[UPnPEnabled] = @UPnPEnabled,");
			cmdUpdate.AppendLine("[UPnPValue] = @UPnPValue,");
			cmdUpdate.AppendLine("[CacheControlEnabled] = @CacheControlEnabled,");
			cmdUpdate.AppendLine("[CacheControlValue] = @CacheControlValue,");
			cmdUpdate.AppendLine("[TimeToLiveEnabled] = @TimeToLiveEnabled,");
			cmdUpdate.AppendLine("[TimeToLiveValue] = @TimeToLiveValue,");
			cmdUpdate.AppendLine("[IPv6Enabled] = @IPv6Enabled,");
			cmdUpdate.AppendLine("[IPv6Value] = @IPv6Value,");
			cmdUpdate.AppendLine("[DHCPIPv6PolicyEnabled] = @DHCPIPv6PolicyEnabled,");
			cmdUpdate.AppendLine("[DHCPIPv6PolicyValue] = @DHCPIPv6PolicyValue,");
			cmdUpdate.AppendLine("[ManualAddressEnableEnabled] = @ManualAddressEnableEnabled,");
			cmdUpdate.AppendLine("[ManualAddressEnableValue] = @ManualAddressEnableValue,");
			cmdUpdate.AppendLine("[ManualAddressEnabled] = @ManualAddressEnabled,");
			cmdUpdate.AppendLine("[ManualAddressValue] = @ManualAddressValue,");
			cmdUpdate.AppendLine("[PrefixLengthEnabled] = @PrefixLengthEnabled,");
			cmdUpdate.AppendLine("[PrefixLengthValue] = @PrefixLengthValue,");
			cmdUpdate.AppendLine("[IPv6DomainNameEnabled] = @IPv6DomainNameEnabled,");
			cmdUpdate.AppendLine("[IPv6DomainNameValue] = @IPv6DomainNameValue,");
			cmdUpdate.AppendLine("[IPv6PreferredDNSServerEnabled] = @IPv6PreferredDNSServerEnabled,");
			cmdUpdate.AppendLine("[IPv6PreferredDNSServerValue] = @IPv6PreferredDNSServerValue,");
			cmdUpdate.AppendLine("[IPv6AlternateDNSServer1Enabled] = @IPv6AlternateDNSServer1Enabled,");
			cmdUpdate.AppendLine("[IPv6AlternateDNSServer1Value] = @IPv6AlternateDNSServer1Value,");
			cmdUpdate.AppendLine("[IPv6AlternateDNSServer2Enabled] = @IPv6AlternateDNSServer2Enabled,");
			cmdUpdate.AppendLine("[IPv6AlternateDNSServer2Value] = @IPv6AlternateDNSServer2Value,");
			cmdUpdate.AppendLine("[IPV6DNSConnectionTimeoutEnabled] = @IPV6DNSConnectionTimeoutEnabled,");
			cmdUpdate.AppendLine("[IPV6DNSConnectionTimeoutValue] = @IPV6DNSConnectionTimeoutValue,");
			cmdUpdate.AppendLine("[mDNSBonjourEnabled] = @mDNSBonjourEnabled,");
			cmdUpdate.AppendLine("[mDNSBonjourValue] = @mDNSBonjourValue,");
			cmdUpdate.AppendLine("[BonjourServiceNameEnabled] = @BonjourServiceNameEnabled,");
			cmdUpdate.AppendLine("[BonjourServiceNameValue] = @BonjourServiceNameValue,");
			cmdUpdate.AppendLine("[TelnetEnabled] = @TelnetEnabled,");
			cmdUpdate.AppendLine("[TelnetValue] = @TelnetValue,");
			cmdUpdate.AppendLine("[FtpEnabled] = @FtpEnabled,");
			cmdUpdate.AppendLine("[FtpValue] = @FtpValue,");
			cmdUpdate.AppendLine("[SelfAssignedAddressEnabled] = @SelfAssignedAddressEnabled,");
			cmdUpdate.AppendLine("[SelfAssignedAddressValue] = @SelfAssignedAddressValue,");
			cmdUpdate.AppendLine("[DHCPDDNSReleaseRegistrationEnabled] = @DHCPDDNSReleaseRegistrationEnabled,");
			cmdUpdate.AppendLine("[DHCPDDNSReleaseRegistrationValue] = @DHCPDDNSReleaseRegistrationValue,");
			cmdUpdate.AppendLine("[AppendDeviceDomainEnabled] = @AppendDeviceDomainEnabled,");
			cmdUpdate.AppendLine("[AppendDeviceDomainValue] = @AppendDeviceDomainValue,");
			cmdUpdate.AppendLine("[AppendParentDomainsEnabled] = @AppendParentDomainsEnabled,");
			cmdUpdate.AppendLine("[AppendParentDomainsValue] = @AppendParentDomainsValue,");
			cmdUpdate.AppendLine("[AdditionalSearchDomainsEnabled] = @AdditionalSearchDomainsEnabled,");
			cmdUpdate.AppendLine("[AdditionalSearchDomainValue1] = @AdditionalSearchDomainValue1,");
			cmdUpdate.AppendLine("[AdditionalSearchDomainValue2] = @AdditionalSearchDomainValue2,");
			cmdUpdate.AppendLine("[AdditionalSearchDomainValue3] = @AdditionalSearchDomainValue3,");
			cmdUpdate.AppendLine("[MulticastDNSEnabled] = @MulticastDNSEnabled,");
			cmdUpdate.AppendLine("[MulticastDNSValue] = @MulticastDNSValue,");
			cmdUpdate.AppendLine("[IPv6AutomaticAddressingEnabled] = @IPv6AutomaticAddressingEnabled,");
			cmdUpdate.AppendLine("[IPv6AutomaticAddressingValue] = @IPv6AutomaticAddressingValue,");
			cmdUpdate.AppendLine("[IPv6DefaultGatewayEnabled] = @IPv6DefaultGatewayEnabled,");
			cmdUpdate.AppendLine("[IPv6DefaultGatewayValue] = @IPv6DefaultGatewayValue,");
			cmdUpdate.AppendLine("[IPv6HostNameEnabled] = @IPv6HostNameEnabled,");
			cmdUpdate.AppendLine("[IPv6HostNameValue] = @IPv6HostNameValue,");
			cmdUpdate.AppendLine("[IPv6ResolutionPreferenceEnabled] = @IPv6ResolutionPreferenceEnabled,");
			cmdUpdate.AppendLine("[IPv6ResolutionPreferenceValue] = @IPv6ResolutionPreferenceValue,");
			cmdUpdate.AppendLine("[HttpSSLEnabled] = @HttpSSLEnabled,");
			cmdUpdate.AppendLine("[HttpSSLValue] = @HttpSSLValue,");
			cmdUpdate.AppendLine("[HttpSSLEncryptStrengthEnabled] = @HttpSSLEncryptStrengthEnabled,");
			cmdUpdate.AppendLine("[HttpSSLEncryptStrengthValue] = @HttpSSLEncryptStrengthValue,");
			cmdUpdate.AppendLine("[KeepAliveTimeEnabled] = @KeepAliveTimeEnabled,");
			cmdUpdate.AppendLine("[KeepAliveTimeValue] = @KeepAliveTimeValue,");
			cmdUpdate.AppendLine("[BroadcastEnabled] = @BroadcastEnabled,");
			cmdUpdate.AppendLine("[BroadcastValue] = @BroadcastValue,");
			cmdUpdate.AppendLine("[WifiDirectEnabled] = @WifiDirectEnabled,");
			cmdUpdate.AppendLine("[WifiDirectValue] = @WifiDirectValue,");
			cmdUpdate.AppendLine("[WiFiDirectIPV4AddPrefixEnabled] = @WiFiDirectIPV4AddPrefixEnabled,");
			cmdUpdate.AppendLine("[WiFiDirectIPV4AddPrefixValue] = @WiFiDirectIPV4AddPrefixValue,");
			cmdUpdate.AppendLine("[WifiDirectDisplayPswdEnabled] = @WifiDirectDisplayPswdEnabled,");
			cmdUpdate.AppendLine("[WifiDirectDisplayPswdValue] = @WifiDirectDisplayPswdValue,");
			cmdUpdate.AppendLine("[WirelessEnabled] = @WirelessEnabled,");
			cmdUpdate.AppendLine("[WirelessValue] = @WirelessValue,");
			cmdUpdate.AppendLine("[WirelessNameSSIDEnabled] = @WirelessNameSSIDEnabled,");
			cmdUpdate.AppendLine("[WirelessNameSSIDValue] = @WirelessNameSSIDValue,");
			cmdUpdate.AppendLine("[WirelessNetworkBandEnabled] = @WirelessNetworkBandEnabled,");
			cmdUpdate.AppendLine("[WirelessNetworkBandValue] = @WirelessNetworkBandValue,");
			cmdUpdate.AppendLine("[WirelessNetworkTypeEnabled] = @WirelessNetworkTypeEnabled,");
			cmdUpdate.AppendLine("[WirelessNetworkTypeValue] = @WirelessNetworkTypeValue,");
			cmdUpdate.AppendLine("[EthernetRatedSpeedEnabled] = @EthernetRatedSpeedEnabled,");
			cmdUpdate.AppendLine("[EthernetRatedSpeedValue] = @EthernetRatedSpeedValue,");
			cmdUpdate.AppendLine("[WirelessSecurityModeEnabled] = @WirelessSecurityModeEnabled,");
			cmdUpdate.AppendLine("[WirelessSecurityModeValue] = @WirelessSecurityModeValue,");
			cmdUpdate.AppendLine("[WEPSettingsEnabled] = @WEPSettingsEnabled,");
			cmdUpdate.AppendLine("[WEPSettingsValue] = @WEPSettingsValue,");
			cmdUpdate.AppendLine("[WEPStringTypeEnabled] = @WEPStringTypeEnabled,");
			cmdUpdate.AppendLine("[WEPStringTypeValue] = @WEPStringTypeValue,");
			cmdUpdate.AppendLine("[WEPKeyEnabled] = @WEPKeyEnabled,");
			cmdUpdate.AppendLine("[WEPKeyValue] = @WEPKeyValue,");
			cmdUpdate.AppendLine("[WPAEncryptionAlgorithmEnabled] = @WPAEncryptionAlgorithmEnabled,");
			cmdUpdate.AppendLine("[WPAEncryptionAlgorithmValue] = @WPAEncryptionAlgorithmValue,");
			cmdUpdate.AppendLine("[WPAPasscodeEnabled] = @WPAPasscodeEnabled,");
			cmdUpdate.AppendLine("[WPAPasscodeValue] = @WPAPasscodeValue,");
			cmdUpdate.AppendLine("[WPAWPA22AuthMethodEnabled] = @WPAWPA22AuthMethodEnabled,");
			cmdUpdate.AppendLine("[WPAWPA22AuthMethodValue] = @WPAWPA22AuthMethodValue,");
			cmdUpdate.AppendLine("[WPAWPA2ServerValidationEnabled] = @WPAWPA2ServerValidationEnabled,");
			cmdUpdate.AppendLine("[WPAWPA2ServerValidationValue] = @WPAWPA2ServerValidationValue,");
			cmdUpdate.AppendLine("[WPAWPA2EAPIdentityEnabled] = @WPAWPA2EAPIdentityEnabled,");
			cmdUpdate.AppendLine("[WPAWPA2EAPIdentityValue] = @WPAWPA2EAPIdentityValue,");
			cmdUpdate.AppendLine("[WPAWPA2EAPLoginNameEnabled] = @WPAWPA2EAPLoginNameEnabled,");
			cmdUpdate.AppendLine("[WPAWPA2EAPLoginNameValue] = @WPAWPA2EAPLoginNameValue,");
			cmdUpdate.AppendLine("[WPAWPA2EAPPasswordEnabled] = @WPAWPA2EAPPasswordEnabled,");
			// The trailing space after the comma is part of the string. It changes nothing in the
			// SQL.
			cmdUpdate.AppendLine("[WPAWPA2EAPPasswordValue] = @WPAWPA2EAPPasswordValue, ");
			cmdUpdate.AppendLine("[WPAWPA2DeviceCertificationEnabled] = @WPAWPA2DeviceCertificationEnabled,");
			// There is no comma here, because WHERE follows.
			cmdUpdate.AppendLine("[WPAWPA2DeviceCertificationValue] = @WPAWPA2DeviceCertificationValue ");
			cmdUpdate.AppendLine("WHERE");
			// Only the row with this ID is updated. If no row matches, nothing is written, so the
			// INSERT branch has to be picked when the row is missing.
			cmdUpdate.AppendLine("[IPNetworkID] = @IPNetworkID");

			// This must be the same provider test as the existence check above, so that isPresent
			// is only used when it was actually computed.
			if (cwwFactory.ToString() == "System.Data.SqlServerCe.SqlCeProviderFactory")
			{
				// The choice rests on the count read earlier on a separate connection.
				if (isPresent)
				{
					cmdExecuteEx.AppendLine(cmdUpdate.ToString());
				}
				else
				{
					cmdExecuteEx.AppendLine(cmdInsert.ToString());
				}
			}
			else
			{
				// On other providers the server decides between INSERT and UPDATE inside one
				// batch. No earlier round trip is needed, and isPresent stays false and unused.
				cmdExecuteEx.AppendLine("if not exists(select [IPNetworkID] from [NewCSProtocolIPNetwork] where [IPNetworkID] = @IPNetworkID)");
				cmdExecuteEx.AppendLine("BEGIN");
				// The INSERT and UPDATE texts are inserted unchanged. Their parameters are shared,
				// so one set of bindings serves both branches.
				cmdExecuteEx.AppendLine(cmdInsert.ToString());
				cmdExecuteEx.AppendLine("END");
				cmdExecuteEx.AppendLine("ELSE");
				cmdExecuteEx.AppendLine("BEGIN");
				cmdExecuteEx.AppendLine(cmdUpdate.ToString());
				cmdExecuteEx.AppendLine("END");
			}
			string formattedCommand = "";
			// The built text is passed through FormatString, and only its output,
			// formattedCommand, is executed. Edits to cmdExecuteEx take effect only through that
			// call.
			MimeZo.SecurityProvider.SecurityCommonDb.FormatString(out formattedCommand, cmdExecuteEx.ToString(), true);
			// This is a new connection for the write. It is disposed by the using block even if
			// ExecuteNonQuery throws.
			using (IDbConnection cwwDbIConnection = cwwFactory.CreateConnection())
			{
				cwwDbIConnection.ConnectionString = connect_argument;
				using (IDbCommand cmd = cwwDbIConnection.CreateCommand())
				{
					cmd.CommandText = formattedCommand;
					cmd.CommandType = CommandType.Text;
					// Parameters are bound by name. Every @name in the command text needs exactly
					// one parameter here. This single @IPNetworkID serves the INSERT values, the
					// UPDATE SET and WHERE, and the exists check in the batch.
					IDbDataParameter param = cmd.CreateParameter();
					param.ParameterName = "@IPNetworkID";
   param.Value = ipnetworkbase.IPNetworkID;
   cmd.Parameters.Add(param);
					
					// The numbered parameters follow the column order of the INSERT. Only the
					// ParameterName string decides which column gets a value; the variable number
					// does not.
					IDbDataParameter param0 = cmd.CreateParameter();
					param0.ParameterName = "@TCPIPEnabled";
   param0.Value = ipnetworkbase.TCPIPEnabled;
   cmd.Parameters.Add(param0);
					
					IDbDataParameter param1 = cmd.CreateParameter();
					param1.ParameterName = "@TCPIPValue";
   param1.Value = ipnetworkbase.TCPIPValue;
   cmd.Parameters.Add(param1);
					
					IDbDataParameter param2 = cmd.CreateParameter();
					param2.ParameterName = "@SourceEnabled";
   param2.Value = ipnetworkbase.SourceEnabled;
   cmd.Parameters.Add(param2);
					
					IDbDataParameter param3 = cmd.CreateParameter();
					param3.ParameterName = "@SourceValue";
   param3.Value = ipnetworkbase.SourceValue;
   cmd.Parameters.Add(param3);
					
					IDbDataParameter param4 = cmd.CreateParameter();
					param4.ParameterName = "@SubnetMaskEnabled";
   param4.Value = ipnetworkbase.SubnetMaskEnabled;
   cmd.Parameters.Add(param4);
					
					IDbDataParameter param5 = cmd.CreateParameter();
					param5.ParameterName = "@SubnetMaskValue";
   param5.Value = ipnetworkbase.SubnetMaskValue;
   cmd.Parameters.Add(param5);
					
					IDbDataParameter param6 = cmd.CreateParameter();
					param6.ParameterName = "@IPDefaultGatewayEnabled";
   param6.Value = ipnetworkbase.IPDefaultGatewayEnabled;
   cmd.Parameters.Add(param6);
					
					IDbDataParameter param7 = cmd.CreateParameter();
					param7.ParameterName = "@IPDefaultGatewayValue";
   param7.Value = ipnetworkbase.IPDefaultGatewayValue;
   cmd.Parameters.Add(param7);
					
					IDbDataParameter param8 = cmd.CreateParameter();
					param8.ParameterName = "@IPV4ShowHideEnabled";
   param8.Value = ipnetworkbase.IPV4ShowHideEnabled;
   cmd.Parameters.Add(param8);
					
					IDbDataParameter param9 = cmd.CreateParameter();
					param9.ParameterName = "@IPV4ShowHideValue";
   param9.Value = ipnetworkbase.IPV4ShowHideValue;
   cmd.Parameters.Add(param9);
					
					IDbDataParameter param10 = cmd.CreateParameter();
					param10.ParameterName = "@DNSDomainNameEnabled";
   param10.Value = ipnetworkbase.DNSDomainNameEnabled;
   cmd.Parameters.Add(param10);
					
					IDbDataParameter param11 = cmd.CreateParameter();
					param11.ParameterName = "@DNSDomainNameValue";
   param11.Value = ipnetworkbase.DNSDomainNameValue;
   cmd.Parameters.Add(param11);
					
					IDbDataParameter param12 = cmd.CreateParameter();
					param12.ParameterName = "@HostNameEnabled";
   param12.Value = ipnetworkbase.HostNameEnabled;
   cmd.Parameters.Add(param12);
					
					IDbDataParameter param13 = cmd.CreateParameter();
					param13.ParameterName = "@HostNameValue";
   param13.Value = ipnetworkbase.HostNameValue;
   cmd.Parameters.Add(param13);
					
					// This is the unpaired ModifierValue, so from here on the parameter numbers
					// are offset by one from the Enabled/Value pairs.
					IDbDataParameter param14 = cmd.CreateParameter();
					param14.ParameterName = "@ModifierValue";
   param14.Value = ipnetworkbase.ModifierValue;
   cmd.Parameters.Add(param14);
					
					IDbDataParameter param15 = cmd.CreateParameter();
					param15.ParameterName = "@DNSDynamicRegistrationEnabled";
   param15.Value = ipnetworkbase.DNSDynamicRegistrationEnabled;
   cmd.Parameters.Add(param15);
					
					IDbDataParameter param16 = cmd.CreateParameter();
					param16.ParameterName = "@DNSDynamicRegistrationValue";
   param16.Value = ipnetworkbase.DNSDynamicRegistrationValue;
   cmd.Parameters.Add(param16);
					
					IDbDataParameter param17 = cmd.CreateParameter();
					param17.ParameterName = "@DNSHostNameEnabled";
   param17.Value = ipnetworkbase.DNSHostNameEnabled;
   cmd.Parameters.Add(param17);
					
					IDbDataParameter param18 = cmd.CreateParameter();
					param18.ParameterName = "@DNSHostNameValue";
   param18.Value = ipnetworkbase.DNSHostNameValue;
   cmd.Parameters.Add(param18);
					
					IDbDataParameter param19 = cmd.CreateParameter();
					param19.ParameterName = "@PreferredDNSServerEnabled";
   param19.Value = ipnetworkbase.PreferredDNSServerEnabled;
   cmd.Parameters.Add(param19);
					
					IDbDataParameter param20 = cmd.CreateParameter();
					param20.ParameterName = "@PreferredDNSServerValue";
   param20.Value = ipnetworkbase.PreferredDNSServerValue;
   cmd.Parameters.Add(param20);
					
					IDbDataParameter param21 = cmd.CreateParameter();
					param21.ParameterName = "@AlternateDNSServer1Enabled";
   param21.Value = ipnetworkbase.AlternateDNSServer1Enabled;
   cmd.Parameters.Add(param21);
					
					IDbDataParameter param22 = cmd.CreateParameter();
					param22.ParameterName = "@AlternateDNSServer1Value";
   param22.Value = ipnetworkbase.AlternateDNSServer1Value;
   cmd.Parameters.Add(param22);
					
					IDbDataParameter param23 = cmd.CreateParameter();
					param23.ParameterName = "@AlternateDNSServer2Enabled";
   param23.Value = ipnetworkbase.AlternateDNSServer2Enabled;
   cmd.Parameters.Add(param23);
					
					IDbDataParameter param24 = cmd.CreateParameter();
					param24.ParameterName = "@AlternateDNSServer2Value";
   param24.Value = ipnetworkbase.AlternateDNSServer2Value;
   cmd.Parameters.Add(param24);
					
					IDbDataParameter param25 = cmd.CreateParameter();
					param25.ParameterName = "@IPV4DNSConnectionTimeoutEnabled";
   param25.Value = ipnetworkbase.IPV4DNSConnectionTimeoutEnabled;
   cmd.Parameters.Add(param25);
					
					IDbDataParameter param26 = cmd.CreateParameter();
					param26.ParameterName = "@IPV4DNSConnectionTimeoutValue";
   param26.Value = ipnetworkbase.IPV4DNSConnectionTimeoutValue;
   cmd.Parameters.Add(param26);
					
					IDbDataParameter param27 = cmd.CreateParameter();
					param27.ParameterName = "@HttpEnabled";
   param27.Value = ipnetworkbase.HttpEnabled;
   cmd.Parameters.Add(param27);
					
					IDbDataParameter param28 = cmd.CreateParameter();
					param28.ParameterName = "@HttpValue";
   param28.Value = ipnetworkbase.HttpValue;
   cmd.Parameters.Add(param28);
					
					IDbDataParameter param29 = cmd.CreateParameter();
					param29.ParameterName = "@HttpPortEnabled";
   param29.Value = ipnetworkbase.HttpPortEnabled;
   cmd.Parameters.Add(param29);
					
					IDbDataParameter param30 = cmd.CreateParameter();
					param30.ParameterName = "@HttpPortValue";
   param30.Value = ipnetworkbase.HttpPortValue;
   cmd.Parameters.Add(param30);
					
					IDbDataParameter param31 = cmd.CreateParameter();
					param31.ParameterName = "@HttpsPortEnabled";
   param31.Value = ipnetworkbase.HttpsPortEnabled;
   cmd.Parameters.Add(param31);
					
					IDbDataParameter param32 = cmd.CreateParameter();
					param32.ParameterName = "@HttpsPortValue";
   param32.Value = ipnetworkbase.HttpsPortValue;
   cmd.Parameters.Add(param32);
					
					IDbDataParameter param33 = cmd.CreateParameter();
					param33.ParameterName = "@MandateHttpsEnabled";
   param33.Value = ipnetworkbase.MandateHttpsEnabled;
   cmd.Parameters.Add(param33);
					
					IDbDataParameter param34 = cmd.CreateParameter();
					param34.ParameterName = "@MandateHttpsValue";
   param34.Value = ipnetworkbase.MandateHttpsValue;
   cmd.Parameters.Add(param34);
					
					IDbDataParameter param35 = cmd.CreateParameter();
					param35.ParameterName = "@HttpsEncryptionStrengthEnabled";
   param35.Value = ipnetworkbase.HttpsEncryptionStrengthEnabled;
   cmd.Parameters.Add(param35);
					
					IDbDataParameter param36 = cmd.CreateParameter();
					param36.ParameterName = "@HttpsEncryptionStrengthValue";
   param36.Value = ipnetworkbase.HttpsEncryptionStrengthValue;
   cmd.Parameters.Add(param36);
					
					IDbDataParameter param37 = cmd.CreateParameter();
					param37.ParameterName = "@SLPEnabled";
   param37.Value = ipnetworkbase.SLPEnabled;
   cmd.Parameters.Add(param37);
					
					IDbDataParameter param38 = cmd.CreateParameter();
					param38.ParameterName = "@SLPValue";
   param38.Value = ipnetworkbase.SLPValue;
   cmd.Parameters.Add(param38);
					
					IDbDataParameter param39 = cmd.CreateParameter();
					param39.ParameterName = "@DirectoryAgentEnabled";
   param39.Value = ipnetworkbase.DirectoryAgentEnabled;
   cmd.Parameters.Add(param39);
					
					IDbDataParameter param40 = cmd.CreateParameter();
					param40.ParameterName = "@DirectoryAgentValue";
   param40.Value = ipnetworkbase.DirectoryAgentValue;
   cmd.Parameters.Add(param40);
					
					IDbDataParameter param41 = cmd.CreateParameter();
					param41.ParameterName = "@SLPPortEnabled";
   param41.Value = ipnetworkbase.SLPPortEnabled;
   cmd.Parameters.Add(param41);
					
					IDbDataParameter param42 = cmd.CreateParameter();
					param42.ParameterName = "@SLPPortValue";
   param42.Value = ipnetworkbase.SLPPortValue;
   cmd.Parameters.Add(param42);
					
					IDbDataParameter param43 = cmd.CreateParameter();
					param43.ParameterName = "@Scope1Enabled";
   param43.Value = ipnetworkbase.Scope1Enabled;
   cmd.Parameters.Add(param43);
					
					IDbDataParameter param44 = cmd.CreateParameter();
					param44.ParameterName = "@Scope1Value";
   param44.Value = ipnetworkbase.Scope1Value;
   cmd.Parameters.Add(param44);
					
					IDbDataParameter param45 = cmd.CreateParameter();
					param45.ParameterName = "@Scope2Enabled";
   param45.Value = ipnetworkbase.Scope2Enabled;
   cmd.Parameters.Add(param45);
					
					IDbDataParameter param46 = cmd.CreateParameter();
					param46.ParameterName = "@Scope2Value";
   param46.Value = ipnetworkbase.Scope2Value;
   cmd.Parameters.Add(param46);
					
					IDbDataParameter param47 = cmd.CreateParameter();
					param47.ParameterName = "@Scope3Enabled";
   param47.Value = ipnetworkbase.Scope3Enabled;
   cmd.Parameters.Add(param47);
					
					IDbDataParameter param48 = cmd.CreateParameter();
					param48.ParameterName = "@Scope3Value";
   param48.Value = ipnetworkbase.Scope3Value;
   cmd.Parameters.Add(param48);
					
					IDbDataParameter param49 = cmd.CreateParameter();
					param49.ParameterName = "@MulticastEnabled";
   param49.Value = ipnetworkbase.MulticastEnabled;
   cmd.Parameters.Add(param49);
					
					IDbDataParameter param50 = cmd.CreateParameter();
					param50.ParameterName = "@MulticastValue";
   param50.Value = ipnetworkbase.MulticastValue;
   cmd.Parameters.Add(param50);
					
					IDbDataParameter param51 = cmd.CreateParameter();
					param51.ParameterName = "@MulticastRadiusEnabled";
   param51.Value = ipnetworkbase.MulticastRadiusEnabled;
   cmd.Parameters.Add(param51);
					
					IDbDataParameter param52 = cmd.CreateParameter();
					param52.ParameterName = "@MulticastRadiusValue";
   param52.Value = ipnetworkbase.MulticastRadiusValue;
   cmd.Parameters.Add(param52);
					
					IDbDataParameter param53 = cmd.CreateParameter();
					param53.ParameterName = "@MulticastMTUEnabled";
   param53.Value = ipnetworkbase.MulticastMTUEnabled;
   cmd.Parameters.Add(param53);
					
					IDbDataParameter param54 = cmd.CreateParameter();
					param54.ParameterName = "@MulticastMTUValue";
   param54.Value = ipnetworkbase.MulticastMTUValue;
   cmd.Parameters.Add(param54);
					
					IDbDataParameter param55 = cmd.CreateParameter();
					param55.ParameterName = "@UPnPEnabled";
   param55.Value = ipnetworkbase.UPnPEnabled;
   cmd.Parameters.Add(param55);
					
					IDbDataParameter param56 = cmd.CreateParameter();
					param56.ParameterName = "@UPnPValue";
   param56.Value = ipnetworkbase.UPnPValue;
   cmd.Parameters.Add(param56);
					
					IDbDataParameter param57 = cmd.CreateParameter();
					param57.ParameterName = "@CacheControlEnabled";
   param57.Value = ipnetworkbase.CacheControlEnabled;
   cmd.Parameters.Add(param57);
					
					IDbDataParameter param58 = cmd.CreateParameter();
					param58.ParameterName = "@CacheControlValue";
   param58.Value = ipnetworkbase.CacheControlValue;
   cmd.Parameters.Add(param58);
					
					IDbDataParameter param59 = cmd.CreateParameter();
					param59.ParameterName = "@TimeToLiveEnabled";
   param59.Value = ipnetworkbase.TimeToLiveEnabled;
   cmd.Parameters.Add(param59);
					
					IDbDataParameter param60 = cmd.CreateParameter();
					param60.ParameterName = "@TimeToLiveValue";
   param60.Value = ipnetworkbase.TimeToLiveValue;
   cmd.Parameters.Add(param60);
					
					IDbDataParameter param61 = cmd.CreateParameter();
					param61.ParameterName = "@IPv6Enabled";
   param61.Value = ipnetworkbase.IPv6Enabled;
   cmd.Parameters.Add(param61);
					
					IDbDataParameter param62 = cmd.CreateParameter();
					param62.ParameterName = "@IPv6Value";
   param62.Value = ipnetworkbase.IPv6Value;
   cmd.Parameters.Add(param62);
					
					IDbDataParameter param63 = cmd.CreateParameter();
					param63.ParameterName = "@DHCPIPv6PolicyEnabled";
   param63.Value = ipnetworkbase.DHCPIPv6PolicyEnabled;
   cmd.Parameters.Add(param63);
					
					IDbDataParameter param64 = cmd.CreateParameter();
					param64.ParameterName = "@DHCPIPv6PolicyValue";
   param64.Value = ipnetworkbase.DHCPIPv6PolicyValue;
   cmd.Parameters.Add(param64);
					
					IDbDataParameter param65 = cmd.CreateParameter();
					param65.ParameterName = "@ManualAddressEnableEnabled";
   param65.Value = ipnetworkbase.ManualAddressEnableEnabled;
   cmd.Parameters.Add(param65);
					
					IDbDataParameter param66 = cmd.CreateParameter();
					param66.ParameterName = "@ManualAddressEnableValue";
   param66.Value = ipnetworkbase.ManualAddressEnableValue;
   cmd.Parameters.Add(param66);
					
					IDbDataParameter param67 = cmd.CreateParameter();
					param67.ParameterName = "@ManualAddressEnabled";
   param67.Value = ipnetworkbase.ManualAddressEnabled;
   cmd.Parameters.Add(param67);
					
					IDbDataParameter param68 = cmd.CreateParameter();
					param68.ParameterName = "@ManualAddressValue";
   param68.Value = ipnetworkbase.ManualAddressValue;
   cmd.Parameters.Add(param68);
					
					IDbDataParameter param69 = cmd.CreateParameter();
					param69.ParameterName = "@PrefixLengthEnabled";
   param69.Value = ipnetworkbase.PrefixLengthEnabled;
   cmd.Parameters.Add(param69);
					
					IDbDataParameter param70 = cmd.CreateParameter();
					param70.ParameterName = "@PrefixLengthValue";
   param70.Value = ipnetworkbase.PrefixLengthValue;
   cmd.Parameters.Add(param70);
					
					IDbDataParameter param71 = cmd.CreateParameter();
					param71.ParameterName = "@IPv6DomainNameEnabled";
   param71.Value = ipnetworkbase.IPv6DomainNameEnabled;
   cmd.Parameters.Add(param71);
					
					IDbDataParameter param72 = cmd.CreateParameter();
					param72.ParameterName = "@IPv6DomainNameValue";
   param72.Value = ipnetworkbase.IPv6DomainNameValue;
   cmd.Parameters.Add(param72);
					
					IDbDataParameter param73 = cmd.CreateParameter();
					param73.ParameterName = "@IPv6PreferredDNSServerEnabled";
   param73.Value = ipnetworkbase.IPv6PreferredDNSServerEnabled;
   cmd.Parameters.Add(param73);
					
					IDbDataParameter param74 = cmd.CreateParameter();
					param74.ParameterName = "@IPv6PreferredDNSServerValue";
   param74.Value = ipnetworkbase.IPv6PreferredDNSServerValue;
   cmd.Parameters.Add(param74);
					
					IDbDataParameter param75 = cmd.CreateParameter();
					param75.ParameterName = "@IPv6AlternateDNSServer1Enabled";
   param75.Value = ipnetworkbase.IPv6AlternateDNSServer1Enabled;
   cmd.Parameters.Add(param75);
					
					IDbDataParameter param76 = cmd.CreateParameter();
					param76.ParameterName = "@IPv6AlternateDNSServer1Value";
   param76.Value = ipnetworkbase.IPv6AlternateDNSServer1Value;
   cmd.Parameters.Add(param76);
					
					IDbDataParameter param77 = cmd.CreateParameter();
					param77.ParameterName = "@IPv6AlternateDNSServer2Enabled";
   param77.Value = ipnetworkbase.IPv6AlternateDNSServer2Enabled;
   cmd.Parameters.Add(param77);
					
					IDbDataParameter param78 = cmd.CreateParameter();
					param78.ParameterName = "@IPv6AlternateDNSServer2Value";
   param78.Value = ipnetworkbase.IPv6AlternateDNSServer2Value;
   cmd.Parameters.Add(param78);
					
					IDbDataParameter param79 = cmd.CreateParameter();
					param79.ParameterName = "@IPV6DNSConnectionTimeoutEnabled";
   param79.Value = ipnetworkbase.IPV6DNSConnectionTimeoutEnabled;
   cmd.Parameters.Add(param79);
					
					IDbDataParameter param80 = cmd.CreateParameter();
					param80.ParameterName = "@IPV6DNSConnectionTimeoutValue";
   param80.Value = ipnetworkbase.IPV6DNSConnectionTimeoutValue;
   cmd.Parameters.Add(param80);
					
					IDbDataParameter param81 = cmd.CreateParameter();
					param81.ParameterName = "@mDNSBonjourEnabled";
   param81.Value = ipnetworkbase.mDNSBonjourEnabled;
   cmd.Parameters.Add(param81);
					
					IDbDataParameter param82 = cmd.CreateParameter();
					param82.ParameterName = "@mDNSBonjourValue";
   param82.Value = ipnetworkbase.mDNSBonjourValue;
   cmd.Parameters.Add(param82);
					
					IDbDataParameter param83 = cmd.CreateParameter();
					param83.ParameterName = "@BonjourServiceNameEnabled";
   param83.Value = ipnetworkbase.BonjourServiceNameEnabled;
   cmd.Parameters.Add(param83);
					
					IDbDataParameter param84 = cmd.CreateParameter();
					param84.ParameterName = "@BonjourServiceNameValue";
   param84.Value = ipnetworkbase.BonjourServiceNameValue;
   cmd.Parameters.Add(param84);
					
					IDbDataParameter param85 = cmd.CreateParameter();
					param85.ParameterName = "@TelnetEnabled";
   param85.Value = ipnetworkbase.TelnetEnabled;
   cmd.Parameters.Add(param85);
					
					IDbDataParameter param86 = cmd.CreateParameter();
					param86.ParameterName = "@TelnetValue";
   param86.Value = ipnetworkbase.TelnetValue;
   cmd.Parameters.Add(param86);
					
					IDbDataParameter param87 = cmd.CreateParameter();
					param87.ParameterName = "@FtpEnabled";
   param87.Value = ipnetworkbase.FtpEnabled;
   cmd.Parameters.Add(param87);
					
					IDbDataParameter param88 = cmd.CreateParameter();
					param88.ParameterName = "@FtpValue";
   param88.Value = ipnetworkbase.FtpValue;
   cmd.Parameters.Add(param88);
					
					IDbDataParameter param89 = cmd.CreateParameter();
					param89.ParameterName = "@SelfAssignedAddressEnabled";
   param89.Value = ipnetworkbase.SelfAssignedAddressEnabled;
   cmd.Parameters.Add(param89);
					
					IDbDataParameter param90 = cmd.CreateParameter();
					param90.ParameterName = "@SelfAssignedAddressValue";
   param90.Value = ipnetworkbase.SelfAssignedAddressValue;
   cmd.Parameters.Add(param90);
					
					IDbDataParameter param91 = cmd.CreateParameter();
					param91.ParameterName = "@DHCPDDNSReleaseRegistrationEnabled";
   param91.Value = ipnetworkbase.DHCPDDNSReleaseRegistrationEnabled;
   cmd.Parameters.Add(param91);
					
					IDbDataParameter param92 = cmd.CreateParameter();
					param92.ParameterName = "@DHCPDDNSReleaseRegistrationValue";
   param92.Value = ipnetworkbase.DHCPDDNSReleaseRegistrationValue;
   cmd.Parameters.Add(param92);
					
					IDbDataParameter param93 = cmd.CreateParameter();
					param93.ParameterName = "@AppendDeviceDomainEnabled";
   param93.Value = ipnetworkbase.AppendDeviceDomainEnabled;
   cmd.Parameters.Add(param93);
					
					IDbDataParameter param94 = cmd.CreateParameter();
					param94.ParameterName = "@AppendDeviceDomainValue";
   param94.Value = ipnetworkbase.AppendDeviceDomainValue;
   cmd.Parameters.Add(param94);
					
					IDbDataParameter param95 = cmd.CreateParameter();
					param95.ParameterName = "@AppendParentDomainsEnabled";
   param95.Value = ipnetworkbase.AppendParentDomainsEnabled;
   cmd.Parameters.Add(param95);
					
					IDbDataParameter param96 = cmd.CreateParameter();
					param96.ParameterName = "@AppendParentDomainsValue";
   param96.Value = ipnetworkbase.AppendParentDomainsValue;
   cmd.Parameters.Add(param96);
					
					IDbDataParameter param97 = cmd.CreateParameter();
					param97.ParameterName = "@AdditionalSearchDomainsEnabled";
   param97.Value = ipnetworkbase.AdditionalSearchDomainsEnabled;
   cmd.Parameters.Add(param97);
					
					// The three search-domain values share the single Enabled flag bound just
					// above.
					IDbDataParameter param98 = cmd.CreateParameter();
					param98.ParameterName = "@AdditionalSearchDomainValue1";
   param98.Value = ipnetworkbase.AdditionalSearchDomainValue1;
   cmd.Parameters.Add(param98);
					
					IDbDataParameter param99 = cmd.CreateParameter();
					param99.ParameterName = "@AdditionalSearchDomainValue2";
   param99.Value = ipnetworkbase.AdditionalSearchDomainValue2;
   cmd.Parameters.Add(param99);
					
					IDbDataParameter param100 = cmd.CreateParameter();
					param100.ParameterName = "@AdditionalSearchDomainValue3";
   param100.Value = ipnetworkbase.AdditionalSearchDomainValue3;
   cmd.Parameters.Add(param100);
					
					IDbDataParameter param101 = cmd.CreateParameter();
					param101.ParameterName = "@MulticastDNSEnabled";
   param101.Value = ipnetworkbase.MulticastDNSEnabled;
   cmd.Parameters.Add(param101);
					
					IDbDataParameter param102 = cmd.CreateParameter();
					param102.ParameterName = "@MulticastDNSValue";
   param102.Value = ipnetworkbase.MulticastDNSValue;
   cmd.Parameters.Add(param102);
					
					IDbDataParameter param103 = cmd.CreateParameter();
					param103.ParameterName = "@IPv6AutomaticAddressingEnabled";
   param103.Value = ipnetworkbase.IPv6AutomaticAddressingEnabled;
   cmd.Parameters.Add(param103);
					
					IDbDataParameter param104 = cmd.CreateParameter();
					param104.ParameterName = "@IPv6AutomaticAddressingValue";
   param104.Value = ipnetworkbase.IPv6AutomaticAddressingValue;
   cmd.Parameters.Add(param104);
					
					IDbDataParameter param105 = cmd.CreateParameter();
					param105.ParameterName = "@IPv6DefaultGatewayEnabled";
   param105.Value = ipnetworkbase.IPv6DefaultGatewayEnabled;
   cmd.Parameters.Add(param105);
					
					IDbDataParameter param106 = cmd.CreateParameter();
					param106.ParameterName = "@IPv6DefaultGatewayValue";
   param106.Value = ipnetworkbase.IPv6DefaultGatewayValue;
   cmd.Parameters.Add(param106);
					
					IDbDataParameter param107 = cmd.CreateParameter();
					param107.ParameterName = "@IPv6HostNameEnabled";
   param107.Value = ipnetworkbase.IPv6HostNameEnabled;
   cmd.Parameters.Add(param107);
					
					IDbDataParameter param108 = cmd.CreateParameter();
					param108.ParameterName = "@IPv6HostNameValue";
   param108.Value = ipnetworkbase.IPv6HostNameValue;
   cmd.Parameters.Add(param108);
					
					IDbDataParameter param109 = cmd.CreateParameter();
					param109.ParameterName = "@IPv6ResolutionPreferenceEnabled";
   param109.Value = ipnetworkbase.IPv6ResolutionPreferenceEnabled;
   cmd.Parameters.Add(param109);
					
					IDbDataParameter param110 = cmd.CreateParameter();
					param110.ParameterName = "@IPv6ResolutionPreferenceValue";
   param110.Value = ipnetworkbase.IPv6ResolutionPreferenceValue;
   cmd.Parameters.Add(param110);
					
					IDbDataParameter param111 = cmd.CreateParameter();
					param111.ParameterName = "@HttpSSLEnabled";
   param111.Value = ipnetworkbase.HttpSSLEnabled;
   cmd.Parameters.Add(param111);
					
					IDbDataParameter param112 = cmd.CreateParameter();
					param112.ParameterName = "@HttpSSLValue";
   param112.Value = ipnetworkbase.HttpSSLValue;
   cmd.Parameters.Add(param112);
					
					IDbDataParameter param113 = cmd.CreateParameter();
					param113.ParameterName = "@HttpSSLEncryptStrengthEnabled";
   param113.Value = ipnetworkbase.HttpSSLEncryptStrengthEnabled;
   cmd.Parameters.Add(param113);
					
					IDbDataParameter param114 = cmd.CreateParameter();
					param114.ParameterName = "@HttpSSLEncryptStrengthValue";
   param114.Value = ipnetworkbase.HttpSSLEncryptStrengthValue;
   cmd.Parameters.Add(param114);
					
					IDbDataParameter param115 = cmd.CreateParameter();
					param115.ParameterName = "@KeepAliveTimeEnabled";
   param115.Value = ipnetworkbase.KeepAliveTimeEnabled;
   cmd.Parameters.Add(param115);
					
					IDbDataParameter param116 = cmd.CreateParameter();
					param116.ParameterName = "@KeepAliveTimeValue";
   param116.Value = ipnetworkbase.KeepAliveTimeValue;
   cmd.Parameters.Add(param116);
					
					IDbDataParameter param117 = cmd.CreateParameter();
					param117.ParameterName = "@BroadcastEnabled";
   param117.Value = ipnetworkbase.BroadcastEnabled;
   cmd.Parameters.Add(param117);
					
					IDbDataParameter param118 = cmd.CreateParameter();
					param118.ParameterName = "@BroadcastValue";
   param118.Value = ipnetworkbase.BroadcastValue;
   cmd.Parameters.Add(param118);
					
					IDbDataParameter param119 = cmd.CreateParameter();
					param119.ParameterName = "@WifiDirectEnabled";
   param119.Value = ipnetworkbase.WifiDirectEnabled;
   cmd.Parameters.Add(param119);
					
					IDbDataParameter param120 = cmd.CreateParameter();
					param120.ParameterName = "@WifiDirectValue";
   // This value is read from the _WifiDirectValue member, not a property named WifiDirectValue
   // like its neighbours. A change to the property's getter does not reach this column.
   param120.Value = ipnetworkbase._WifiDirectValue;
   cmd.Parameters.Add(param120);
					
					IDbDataParameter param121 = cmd.CreateParameter();
					param121.ParameterName = "@WiFiDirectIPV4AddPrefixEnabled";
   param121.Value = ipnetworkbase.WiFiDirectIPV4AddPrefixEnabled;
   cmd.Parameters.Add(param121);
					
					IDbDataParameter param122 = cmd.CreateParameter();
					param122.ParameterName = "@WiFiDirectIPV4AddPrefixValue";
   param122.Value = ipnetworkbase.WiFiDirectIPV4AddPrefixValue;
   cmd.Parameters.Add(param122);
					
					IDbDataParameter param123 = cmd.CreateParameter();
					param123.ParameterName = "@WifiDirectDisplayPswdEnabled";
   param123.Value = ipnetworkbase.WifiDirectDisplayPswdEnabled;
   cmd.Parameters.Add(param123);
					
					IDbDataParameter param124 = cmd.CreateParameter();
					param124.ParameterName = "@WifiDirectDisplayPswdValue";
   param124.Value = ipnetworkbase.WifiDirectDisplayPswdValue;
   cmd.Parameters.Add(param124);
					
					IDbDataParameter param125 = cmd.CreateParameter();
					param125.ParameterName = "@WirelessEnabled";
   param125.Value = ipnetworkbase.WirelessEnabled;
   cmd.Parameters.Add(param125);
					
					IDbDataParameter param126 = cmd.CreateParameter();
					param126.ParameterName = "@WirelessValue";
   param126.Value = ipnetworkbase.WirelessValue;
   cmd.Parameters.Add(param126);
					
					IDbDataParameter param127 = cmd.CreateParameter();
					param127.ParameterName = "@WirelessNameSSIDEnabled";
   param127.Value = ipnetworkbase.WirelessNameSSIDEnabled;
   cmd.Parameters.Add(param127);
					
					IDbDataParameter param128 = cmd.CreateParameter();
					param128.ParameterName = "@WirelessNameSSIDValue";
   param128.Value = ipnetworkbase.WirelessNameSSIDValue;
   cmd.Parameters.Add(param128);
					
					IDbDataParameter param129 = cmd.CreateParameter();
					param129.ParameterName = "@WirelessNetworkBandEnabled";
   param129.Value = ipnetworkbase.WirelessNetworkBandEnabled;
   cmd.Parameters.Add(param129);
					
					IDbDataParameter param130 = cmd.CreateParameter();
					param130.ParameterName = "@WirelessNetworkBandValue";
   param130.Value = ipnetworkbase.WirelessNetworkBandValue;
   cmd.Parameters.Add(param130);
					
					IDbDataParameter param131 = cmd.CreateParameter();
					param131.ParameterName = "@WirelessNetworkTypeEnabled";
   param131.Value = ipnetworkbase.WirelessNetworkTypeEnabled;
   cmd.Parameters.Add(param131);
					
					IDbDataParameter param132 = cmd.CreateParameter();
					param132.ParameterName = "@WirelessNetworkTypeValue";
   param132.Value = ipnetworkbase.WirelessNetworkTypeValue;
   cmd.Parameters.Add(param132);
					
					IDbDataParameter param133 = cmd.CreateParameter();
					param133.ParameterName = "@EthernetRatedSpeedEnabled";
   param133.Value = ipnetworkbase.EthernetRatedSpeedEnabled;
   cmd.Parameters.Add(param133);
					
					IDbDataParameter param134 = cmd.CreateParameter();
					param134.ParameterName = "@EthernetRatedSpeedValue";
   param134.Value = ipnetworkbase.EthernetRatedSpeedValue;
   cmd.Parameters.Add(param134);
					
					IDbDataParameter param135 = cmd.CreateParameter();
					param135.ParameterName = "@WirelessSecurityModeEnabled";
   param135.Value = ipnetworkbase.WirelessSecurityModeEnabled;
   cmd.Parameters.Add(param135);
					
					IDbDataParameter param136 = cmd.CreateParameter();
					param136.ParameterName = "@WirelessSecurityModeValue";
   param136.Value = ipnetworkbase.WirelessSecurityModeValue;
   cmd.Parameters.Add(param136);
					
					IDbDataParameter param137 = cmd.CreateParameter();
					param137.ParameterName = "@WEPSettingsEnabled";
   param137.Value = ipnetworkbase.WEPSettingsEnabled;
   cmd.Parameters.Add(param137);
					
					IDbDataParameter param138 = cmd.CreateParameter();
					param138.ParameterName = "@WEPSettingsValue";
   param138.Value = ipnetworkbase.WEPSettingsValue;
   cmd.Parameters.Add(param138);
					
					IDbDataParameter param139 = cmd.CreateParameter();
					param139.ParameterName = "@WEPStringTypeEnabled";
   param139.Value = ipnetworkbase.WEPStringTypeEnabled;
   cmd.Parameters.Add(param139);
					
					IDbDataParameter param140 = cmd.CreateParameter();
					param140.ParameterName = "@WEPStringTypeValue";
   param140.Value = ipnetworkbase.WEPStringTypeValue;
   cmd.Parameters.Add(param140);
					
					IDbDataParameter param141 = cmd.CreateParameter();
					param141.ParameterName = "@WEPKeyEnabled";
   param141.Value = ipnetworkbase.WEPKeyEnabled;
   cmd.Parameters.Add(param141);
					
					IDbDataParameter param142 = cmd.CreateParameter();
					param142.ParameterName = "@WEPKeyValue";
   param142.Value = ipnetworkbase.WEPKeyValue;
   cmd.Parameters.Add(param142);
					
					IDbDataParameter param143 = cmd.CreateParameter();
					param143.ParameterName = "@WPAEncryptionAlgorithmEnabled";
   param143.Value = ipnetworkbase.WPAEncryptionAlgorithmEnabled;
   cmd.Parameters.Add(param143);
					
					IDbDataParameter param144 = cmd.CreateParameter();
					param144.ParameterName = "@WPAEncryptionAlgorithmValue";
   param144.Value = ipnetworkbase.WPAEncryptionAlgorithmValue;
   cmd.Parameters.Add(param144);
					
					IDbDataParameter param145 = cmd.CreateParameter();
					param145.ParameterName = "@WPAPasscodeEnabled";
   param145.Value = ipnetworkbase.WPAPasscodeEnabled;
   cmd.Parameters.Add(param145);
					
					IDbDataParameter param146 = cmd.CreateParameter();
					param146.ParameterName = "@WPAPasscodeValue";
   param146.Value = ipnetworkbase.WPAPasscodeValue;
   cmd.Parameters.Add(param146);
					
					IDbDataParameter param147 = cmd.CreateParameter();
					param147.ParameterName = "@WPAWPA22AuthMethodEnabled";
   param147.Value = ipnetworkbase.WPAWPA22AuthMethodEnabled;
   cmd.Parameters.Add(param147);
					
					IDbDataParameter param148 = cmd.CreateParameter();
					param148.ParameterName = "@WPAWPA22AuthMethodValue";
   param148.Value = ipnetworkbase.WPAWPA22AuthMethodValue;
   cmd.Parameters.Add(param148);
					
					IDbDataParameter param149 = cmd.CreateParameter();
					param149.ParameterName = "@WPAWPA2ServerValidationEnabled";
   param149.Value = ipnetworkbase.WPAWPA2ServerValidationEnabled;
   cmd.Parameters.Add(param149);
					
					IDbDataParameter param150 = cmd.CreateParameter();
					param150.ParameterName = "@WPAWPA2ServerValidationValue";
   param150.Value = ipnetworkbase.WPAWPA2ServerValidationValue;
   cmd.Parameters.Add(param150);
					
					IDbDataParameter param151 = cmd.CreateParameter();
					param151.ParameterName = "@WPAWPA2EAPIdentityEnabled";
   param151.Value = ipnetworkbase.WPAWPA2EAPIdentityEnabled;
   cmd.Parameters.Add(param151);
					
					IDbDataParameter param152 = cmd.CreateParameter();
					param152.ParameterName = "@WPAWPA2EAPIdentityValue";
   param152.Value = ipnetworkbase.WPAWPA2EAPIdentityValue;
   cmd.Parameters.Add(param152);
					
					IDbDataParameter param153 = cmd.CreateParameter();
					param153.ParameterName = "@WPAWPA2EAPLoginNameEnabled";
   param153.Value = ipnetworkbase.WPAWPA2EAPLoginNameEnabled;
   cmd.Parameters.Add(param153);
					
					IDbDataParameter param154 = cmd.CreateParameter();
					param154.ParameterName = "@WPAWPA2EAPLoginNameValue";
   param154.Value = ipnetworkbase.WPAWPA2EAPLoginNameValue;
   cmd.Parameters.Add(param154);
					
					IDbDataParameter param155 = cmd.CreateParameter();
					param155.ParameterName = "@WPAWPA2EAPPasswordEnabled";
   param155.Value = ipnetworkbase.WPAWPA2EAPPasswordEnabled;
   cmd.Parameters.Add(param155);
					
					IDbDataParameter param156 = cmd.CreateParameter();
					param156.ParameterName = "@WPAWPA2EAPPasswordValue";
   // The parameter @WPAWPA2EAPPasswordValue takes its value from WPAWPA2EAPMagicWordValue. The
   // mapping is set by ParameterName, so the member name does not need to match the column.
   param156.Value = ipnetworkbase.WPAWPA2EAPMagicWordValue;
   cmd.Parameters.Add(param156);
					
					IDbDataParameter param157 = cmd.CreateParameter();
					param157.ParameterName = "@WPAWPA2DeviceCertificationEnabled";
   // Both DeviceCertification parameters read from the WPAWPA2EnterpriseDeviceCertificate members.
   // The column names come from the parameter names, not from these members.
   param157.Value = ipnetworkbase.WPAWPA2EnterpriseDeviceCertificateEnabled;
   cmd.Parameters.Add(param157);
					
					IDbDataParameter param158 = cmd.CreateParameter();
					param158.ParameterName = "@WPAWPA2DeviceCertificationValue";
   param158.Value = ipnetworkbase.WPAWPA2EnterpriseDeviceCertificateValue;
   cmd.Parameters.Add(param158);
					// The connection is opened only after all parameters are attached. One
					// ExecuteNonQuery then runs either the single INSERT or UPDATE, or the whole
					// IF/ELSE batch.
					cmd.Connection.Open();
					cmd.ExecuteNonQuery();
					cmd.Connection.Close();
				}
			}
		}
		#endregion
	}
}
