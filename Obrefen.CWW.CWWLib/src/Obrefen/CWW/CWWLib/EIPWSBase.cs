using System;
using System.Web;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.DirectoryServices;

using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib
{
	namespace ConfigurationSet
	{
		namespace Asset
		{
			/// <summary>
			/// Holds one set of embedded web-service switches. Each feature has an Enabled flag and
			/// a Value flag, stored as separate columns. Every setter raises the shared _Changed
			/// flag, and Save uses that flag to decide whether anything is written.
			/// </summary>
			public class EIPWSBase : ConfigSetBase, IEIPWSBase
			{
				/// <summary>
				/// Dirty flag for the whole object. It only ever goes from false to true through
				/// the setters, and no code in this class clears it. Loading from the database
				/// assigns the fields directly, so a fresh load leaves it false.
				/// </summary>
				protected bool _Changed = false;
				protected Guid _EIPWSID;
				/// <summary>
				/// Each setting comes as an Enabled/Value pair, and both default to false. A row
				/// column that is NULL keeps the default, because the loader skips DBNull.
				/// </summary>
				protected bool _ExtServiceRegEnabled = false;
				protected bool _ExtServiceRegValue = false;
				protected bool _ScanTemplateManageEnabled = false;
				protected bool _ScanTemplateManageValue = false;
				protected bool _XSAEnabled = false;
				protected bool _XSAValue = false;
				protected bool _SessionDataEnabled = false;
				protected bool _SessionDataValue = false;
				protected bool _ScanExtensionEnabled = false;
				protected bool _ScanExtensionValue = false;
				protected bool _DeviceConfigEnabled = false;
				protected bool _DeviceConfigValue = false;
				protected bool _EIPSNMPConfigEnabled = false;
				protected bool _EIPSNMPConfigValue = false;
				protected bool _AuthenConfigEnabled = false;
				protected bool _AuthenConfigValue = false;
				protected bool _UserInterfaceConfigEnabled = false;
				protected bool _UserInterfaceConfigValue = false;
				protected bool _ExportPassExtServiceEnabled = false;
				protected bool _ExportPassExtServiceValue = false;
				protected bool _ExtServiceBrowserEnabled = false;
				protected bool _ExtServiceBrowserValue = false;
				protected bool _VerifyServerCertEnabled = false;
				protected bool _VerifyServerCertValue = false;
				protected bool _DisplayControlKeypadEnabled = false;
				protected bool _DisplayControlKeypadValue = false;
				protected bool _WebletInstallPolicyEnabled = false;
				protected bool _WebletInstallPolicyEnabledValue = false;
				protected bool _EncryptedEIPWebletInstallPolicyEnabled = false;
				protected bool _EncryptedEIPWebletInstallPolicyValue = false;
				protected bool _CardReaderAccessEnabled = false;
				protected bool _CardReaderAccessValue = false;
				protected bool _DigitalCertificateManagementEnabled = false;
				protected bool _DigitalCertificateManagementValue = false;
				protected bool _CopyExtensionEnabled = false;
				protected bool _CopyExtensionValue = false;
				protected bool _ScanTemplateManagementEnabled = false;
				protected bool _ScanTemplateManagementValue = false;
				protected bool _WSDScanEnabled = false;
				protected bool _WSDScanValue = false;
				protected bool _JobManagementExtensionEnabled = false;
				protected bool _JobManagementExtensionValue = false;
				protected bool _MassStorageExtensionEnabled = false;
				protected bool _MassStorageExtensionValue = false;
				protected bool _CrossOriginResourceSharingEnabled = false;
				protected bool _CrossOriginResourceSharingValue = false;
				protected bool _CrossOriginValidDomainsEnabled = false;
				/// <summary>
				/// Starts as an empty string rather than null. SaveToDB writes this field, and the
				/// string setter calls Equals on the incoming value.
				/// </summary>
				protected string _CrossOriginValidDomainsValue = "";

				/// <summary>
				/// The connection string is read once per instance, when the instance is built.
				/// Every load and save on this object uses that value.
				/// </summary>
				protected string _ConnectionString = Common.getDSN();

				#region Constructors
				public EIPWSBase()
				{
				}
        
				/// <summary>
				/// Loads at once by id. Which query runs depends on PolicyID at the moment
				/// LoadFromDB is called, not on the id passed in here.
				/// </summary>
				public EIPWSBase(Guid id)
				{
					_EIPWSID = id;

					LoadFromDB();
				}

				/// <summary>
				/// PolicyID has to be set before LoadFromDB, because the loader picks the stored
				/// procedure only when PolicyID is positive. A policyId of zero or less falls back
				/// to the text query on _EIPWSID, which this constructor leaves at its default.
				/// </summary>
				public EIPWSBase(int policyId)
				{
					PolicyID = policyId;

					LoadFromDB();
				}
				#endregion

				#region Public Properties
				/// <summary>
				/// Every setter below uses the same sticky rule. If _Changed is already true it
				/// stays true. Otherwise it becomes true only when the new value differs. For
				/// example, setting false→true→false leaves _Changed true, so Save still writes.
				/// </summary>
				public virtual Guid EIPWSID 
				{ 
					get{ return _EIPWSID; }
					// The ternary keeps an earlier change from being overwritten. Assigning
					// _Changed = !value.Equals(...) alone would reset the flag when a later setter
					// receives an unchanged value.
					set{ _Changed = !_Changed ? !value.Equals(_EIPWSID): _Changed; _EIPWSID = value;}
				}

				public virtual bool ExtServiceRegEnabled
				{ 
					get{ return _ExtServiceRegEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ExtServiceRegEnabled): _Changed; _ExtServiceRegEnabled = value;}
				}

				public virtual bool ExtServiceRegValue
				{ 
					get{ return _ExtServiceRegValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ExtServiceRegValue): _Changed; _ExtServiceRegValue = value;}
				}

				public virtual bool ScanTemplateManageEnabled
				{ 
					get{ return _ScanTemplateManageEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanTemplateManageEnabled): _Changed; _ScanTemplateManageEnabled = value;}
				}

				public virtual bool ScanTemplateManageValue
				{ 
					get{ return _ScanTemplateManageValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanTemplateManageValue): _Changed; _ScanTemplateManageValue = value;}
				}

				public virtual bool XSAEnabled
				{ 
					get{ return _XSAEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_XSAEnabled): _Changed; _XSAEnabled = value;}
				}

				public virtual bool XSAValue
				{ 
					get{ return _XSAValue; }
					set{ _Changed = !_Changed ? !value.Equals(_XSAValue): _Changed; _XSAValue = value;}
				}

				public virtual bool SessionDataEnabled
				{ 
					get{ return _SessionDataEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_SessionDataEnabled): _Changed; _SessionDataEnabled = value;}
				}

				public virtual bool SessionDataValue
				{ 
					get{ return _SessionDataValue; }
					set{ _Changed = !_Changed ? !value.Equals(_SessionDataValue): _Changed; _SessionDataValue = value;}
				}

				public virtual bool ScanExtensionEnabled
				{ 
					get{ return _ScanExtensionEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanExtensionEnabled): _Changed; _ScanExtensionEnabled = value;}
				}

				public virtual bool ScanExtensionValue
				{ 
					get{ return _ScanExtensionValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanExtensionValue): _Changed; _ScanExtensionValue = value;}
				}

				public virtual bool DeviceConfigEnabled
				{ 
					get{ return _DeviceConfigEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_DeviceConfigEnabled): _Changed; _DeviceConfigEnabled = value;}
				}

				public virtual bool DeviceConfigValue
				{ 
					get{ return _DeviceConfigValue; }
					set{ _Changed = !_Changed ? !value.Equals(_DeviceConfigValue): _Changed; _DeviceConfigValue = value;}
				}
				/// <summary>
				/// Same sticky dirty rule as the other setters. In the loader and in both SQL
				/// column lists this pair comes last.
				/// </summary>
				public virtual bool EIPSNMPConfigEnabled
				{
					get { return _EIPSNMPConfigEnabled; }
					set { _Changed = !_Changed ? !value.Equals(_EIPSNMPConfigEnabled) : _Changed;
						_EIPSNMPConfigEnabled = value;
					}
				}

				public virtual bool EIPSNMPConfigValue
				{
					get { return _EIPSNMPConfigValue; }
					set { _Changed = !_Changed ? !value.Equals(_EIPSNMPConfigValue) : _Changed;
						_EIPSNMPConfigValue = value;
					}
				}
				public virtual bool AuthenConfigEnabled
				{ 
					get{ return _AuthenConfigEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_AuthenConfigEnabled): _Changed; _AuthenConfigEnabled = value;}
				}

				public virtual bool AuthenConfigValue
				{ 
					get{ return _AuthenConfigValue; }
					set{ _Changed = !_Changed ? !value.Equals(_AuthenConfigValue): _Changed; _AuthenConfigValue = value;}
				}

				public virtual bool UserInterfaceConfigEnabled
				{ 
					get{ return _UserInterfaceConfigEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_UserInterfaceConfigEnabled): _Changed; _UserInterfaceConfigEnabled = value;}
				}

				public virtual bool UserInterfaceConfigValue
				{ 
					get{ return _UserInterfaceConfigValue; }
					set{ _Changed = !_Changed ? !value.Equals(_UserInterfaceConfigValue): _Changed; _UserInterfaceConfigValue = value;}
				}

				public virtual bool CardReaderAccessEnabled
				{ 
					get{ return _CardReaderAccessEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_CardReaderAccessEnabled): _Changed; _CardReaderAccessEnabled = value;}
				}

				public virtual bool CardReaderAccessValue
				{ 
					get{ return _CardReaderAccessValue; }
					set{ _Changed = !_Changed ? !value.Equals(_CardReaderAccessValue): _Changed; _CardReaderAccessValue = value;}
				}

				public virtual bool DigitalCertificateManagementEnabled
				{ 
					get{ return _DigitalCertificateManagementEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_DigitalCertificateManagementEnabled): _Changed; _DigitalCertificateManagementEnabled = value;}
				}

				public virtual bool DigitalCertificateManagementValue
				{ 
					get{ return _DigitalCertificateManagementValue; }
					set{ _Changed = !_Changed ? !value.Equals(_DigitalCertificateManagementValue): _Changed; _DigitalCertificateManagementValue = value;}
				}

				public virtual bool CopyExtensionEnabled
				{ 
					get{ return _CopyExtensionEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_CopyExtensionEnabled): _Changed; _CopyExtensionEnabled = value;}
				}

				public virtual bool CopyExtensionValue
				{ 
					get{ return _CopyExtensionValue; }
					set{ _Changed = !_Changed ? !value.Equals(_CopyExtensionValue): _Changed; _CopyExtensionValue = value;}
				}

				public virtual bool ScanTemplateManagementEnabled
				{ 
					get{ return _ScanTemplateManagementEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanTemplateManagementEnabled): _Changed; _ScanTemplateManagementEnabled = value;}
				}

				public virtual bool ScanTemplateManagementValue
				{ 
					get{ return _ScanTemplateManagementValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ScanTemplateManagementValue): _Changed; _ScanTemplateManagementValue = value;}
				}

				public virtual bool WSDScanEnabled
				{ 
					get{ return _WSDScanEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_WSDScanEnabled): _Changed; _WSDScanEnabled = value;}
				}

				public virtual bool WSDScanValue
				{ 
					get{ return _WSDScanValue; }
					set{ _Changed = !_Changed ? !value.Equals(_WSDScanValue): _Changed; _WSDScanValue = value;}
				}

				public virtual bool JobManagementExtensionEnabled
				{ 
					get{ return _JobManagementExtensionEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_JobManagementExtensionEnabled): _Changed; _JobManagementExtensionEnabled = value;}
				}

				public virtual bool JobManagementExtensionValue
				{ 
					get{ return _JobManagementExtensionValue; }
					set{ _Changed = !_Changed ? !value.Equals(_JobManagementExtensionValue): _Changed; _JobManagementExtensionValue = value;}
				}

				public virtual bool MassStorageExtensionEnabled
				{ 
					get{ return _MassStorageExtensionEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_MassStorageExtensionEnabled): _Changed; _MassStorageExtensionEnabled = value;}
				}

				public virtual bool MassStorageExtensionValue
				{ 
					get{ return _MassStorageExtensionValue; }
					set{ _Changed = !_Changed ? !value.Equals(_MassStorageExtensionValue): _Changed; _MassStorageExtensionValue = value;}
				}

				public virtual bool ExportPassExtServiceEnabled
				{ 
					get{ return _ExportPassExtServiceEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ExportPassExtServiceEnabled): _Changed; _ExportPassExtServiceEnabled = value;}
				}

				public virtual bool ExportPassExtServiceValue
				{ 
					get{ return _ExportPassExtServiceValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ExportPassExtServiceValue): _Changed; _ExportPassExtServiceValue = value;}
				}

				public virtual bool ExtServiceBrowserEnabled
				{ 
					get{ return _ExtServiceBrowserEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_ExtServiceBrowserEnabled): _Changed; _ExtServiceBrowserEnabled = value;}
				}

				public virtual bool ExtServiceBrowserValue
				{ 
					get{ return _ExtServiceBrowserValue; }
					set{ _Changed = !_Changed ? !value.Equals(_ExtServiceBrowserValue): _Changed; _ExtServiceBrowserValue = value;}
				}

				public virtual bool VerifyServerCertEnabled
				{ 
					get{ return _VerifyServerCertEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_VerifyServerCertEnabled): _Changed; _VerifyServerCertEnabled = value;}
				}

				public virtual bool VerifyServerCertValue
				{ 
					get{ return _VerifyServerCertValue; }
					set{ _Changed = !_Changed ? !value.Equals(_VerifyServerCertValue): _Changed; _VerifyServerCertValue = value;}
				}

				public virtual bool DisplayControlKeypadEnabled
				{ 
					get{ return _DisplayControlKeypadEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_DisplayControlKeypadEnabled): _Changed; _DisplayControlKeypadEnabled = value;}
				}

				public virtual bool DisplayControlKeypadValue
				{ 
					get{ return _DisplayControlKeypadValue; }
					set{ _Changed = !_Changed ? !value.Equals(_DisplayControlKeypadValue): _Changed; _DisplayControlKeypadValue = value;}
				}

				public virtual bool WebletInstallPolicyEnabled
				{ 
					get{ return _WebletInstallPolicyEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_WebletInstallPolicyEnabled): _Changed; _WebletInstallPolicyEnabled = value;}
				}

				public virtual bool WebletInstallPolicyEnabledValue
				{ 
					get{ return _WebletInstallPolicyEnabledValue; }
					set{ _Changed = !_Changed ? !value.Equals(_WebletInstallPolicyEnabledValue): _Changed; _WebletInstallPolicyEnabledValue = value;}
				}

				public virtual bool EncryptedEIPWebletInstallPolicyEnabled
				{ 
					get{ return _EncryptedEIPWebletInstallPolicyEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_EncryptedEIPWebletInstallPolicyEnabled): _Changed; _EncryptedEIPWebletInstallPolicyEnabled = value;}
				}

				/// <summary>
				/// Maps to the column EncryptedEIPWebletInstallPolicy, which has no "Value" suffix,
				/// in both the loader and SaveToDB.
				/// </summary>
				public virtual bool EncryptedEIPWebletInstallPolicyValue
				{ 
					get{ return _EncryptedEIPWebletInstallPolicyValue; }
					set{ _Changed = !_Changed ? !value.Equals(_EncryptedEIPWebletInstallPolicyValue): _Changed; _EncryptedEIPWebletInstallPolicyValue = value;}
				}
        

				#endregion

				#region Public Methods

				/// <summary>
				/// Reads at most one row. If no row matches, every field keeps its current value,
				/// including the id, and nothing reports that the row was missing.
				/// </summary>
				protected virtual void LoadFromDB()
				{
					string sqlSelect = "SELECT * FROM NewCSAssetEIPWS WHERE EIPWSID = @EIPWSID";
					// A positive PolicyID switches from the ad hoc SELECT by EIPWSID to the stored
					// procedure keyed by policy. With a PolicyID of 0 the lookup goes by EIPWSID.
					if(PolicyID > 0)
						sqlSelect = "Policy_Get_NewCSAssetEIPWSByPolicyID";

					using(SqlCommand cmdSelect = new SqlCommand(sqlSelect, new SqlConnection(_ConnectionString)))
					{
						// The command type and parameter have to match the text chosen above. The
						// procedure takes @PolicyID as an int, and the text query takes @EIPWSID
						// as a uniqueidentifier.
						if (PolicyID > 0)
						{
							cmdSelect.CommandType = CommandType.StoredProcedure;
							cmdSelect.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
						}
						else
						{
							cmdSelect.CommandType = CommandType.Text;
							cmdSelect.Parameters.Add("@EIPWSID", SqlDbType.UniqueIdentifier).Value = _EIPWSID;
						}
						// The connection is created inside the command constructor, so it is
						// opened here by hand before ExecuteReader.
						cmdSelect.Connection.Open();
            
						using(SqlDataReader dr = cmdSelect.ExecuteReader())
						{
							// Only the first row is used. Any further rows returned by the
							// procedure are ignored.
							if(dr.Read())
								SetFromDataReader(dr);
						}
        
						cmdSelect.Connection.Close();
					}
				}

				public virtual bool CrossOriginResourceSharingEnabled
				{ 
					get{ return _CrossOriginResourceSharingEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_CrossOriginResourceSharingEnabled): _Changed; _CrossOriginResourceSharingEnabled = value;}
				}

				/// <summary>
				/// The property name says "EnableValue", but it reads and writes
				/// _CrossOriginResourceSharingValue. That field is stored in the column
				/// CrossOriginSharingValue.
				/// </summary>
				public virtual bool CrossOriginResourceSharingEnableValue
				{ 
					get{ return _CrossOriginResourceSharingValue; }
					set{ _Changed = !_Changed ? !value.Equals(_CrossOriginResourceSharingValue): _Changed; _CrossOriginResourceSharingValue = value;}
				}
				
				public virtual bool CrossOriginValidDomainsEnabled
				{ 
					get{ return _CrossOriginValidDomainsEnabled; }
					set{ _Changed = !_Changed ? !value.Equals(_CrossOriginValidDomainsEnabled): _Changed; _CrossOriginValidDomainsEnabled = value;}
				}

				/// <summary>
				/// The domain list is kept whether or not CrossOriginValidDomainsEnabled is set.
				/// SaveToDB decides what actually gets persisted.
				/// </summary>
				public virtual string CrossOriginValidDomainsValue
				{ 
					get{ return _CrossOriginValidDomainsValue; }
					// Pass a non-null string. While _Changed is still false, the comparison calls
					// Equals on the incoming value.
					set{ _Changed = !_Changed ? !value.Equals(_CrossOriginValidDomainsValue): _Changed; _CrossOriginValidDomainsValue = value;}
				}

				/// <summary>
				/// Copies the columns into the backing fields directly, not through the properties,
				/// so loading never marks the object dirty. It fills this instance and returns
				/// this.
				/// </summary>
				protected virtual EIPWSBase SetFromDataReader(SqlDataReader dr)
				{
					EIPWSBase retVal = new EIPWSBase(); 
            
					// Each column is copied only when it is not DBNull, so a NULL column leaves
					// the field's previous value in place. The direct casts need bit columns for
					// the bool fields, uniqueidentifier for the id and a string type for the
					// domain list. Any other type throws InvalidCastException. A column missing
					// from the result set throws IndexOutOfRangeException, so the stored procedure
					// and the SELECT must return every name read here.
					if(dr["EIPWSID"] != DBNull.Value)
						_EIPWSID = (Guid)dr["EIPWSID"];
					if(dr["ExtServiceRegEnabled"] != DBNull.Value)
						_ExtServiceRegEnabled = (bool)dr["ExtServiceRegEnabled"];
					if(dr["ExtServiceRegValue"] != DBNull.Value)
						_ExtServiceRegValue = (bool)dr["ExtServiceRegValue"];
					if(dr["ScanTemplateManageEnabled"] != DBNull.Value)
						_ScanTemplateManageEnabled = (bool)dr["ScanTemplateManageEnabled"];
					if(dr["ScanTemplateManageValue"] != DBNull.Value)
						_ScanTemplateManageValue = (bool)dr["ScanTemplateManageValue"];
					if(dr["XSAEnabled"] != DBNull.Value)
						_XSAEnabled = (bool)dr["XSAEnabled"];
					if(dr["XSAValue"] != DBNull.Value)
						_XSAValue = (bool)dr["XSAValue"];
					if(dr["SessionDataEnabled"] != DBNull.Value)
						_SessionDataEnabled = (bool)dr["SessionDataEnabled"];
					if(dr["SessionDataValue"] != DBNull.Value)
						_SessionDataValue = (bool)dr["SessionDataValue"];
					if(dr["ScanExtensionEnabled"] != DBNull.Value)
						_ScanExtensionEnabled = (bool)dr["ScanExtensionEnabled"];
					if(dr["ScanExtensionValue"] != DBNull.Value)
						_ScanExtensionValue = (bool)dr["ScanExtensionValue"];
					if(dr["DeviceConfigEnabled"] != DBNull.Value)
						_DeviceConfigEnabled = (bool)dr["DeviceConfigEnabled"];
					if(dr["DeviceConfigValue"] != DBNull.Value)
						_DeviceConfigValue = (bool)dr["DeviceConfigValue"];
					if(dr["AuthenConfigEnabled"] != DBNull.Value)
						_AuthenConfigEnabled = (bool)dr["AuthenConfigEnabled"];
					if(dr["AuthenConfigValue"] != DBNull.Value)
						_AuthenConfigValue = (bool)dr["AuthenConfigValue"];
					if(dr["ExportPassExtServiceEnabled"] != DBNull.Value)
						_ExportPassExtServiceEnabled = (bool)dr["ExportPassExtServiceEnabled"];
					if(dr["ExportPassExtServiceValue"] != DBNull.Value)
						_ExportPassExtServiceValue = (bool)dr["ExportPassExtServiceValue"];
					if(dr["ExtServiceBrowserEnabled"] != DBNull.Value)
						_ExtServiceBrowserEnabled = (bool)dr["ExtServiceBrowserEnabled"];
					if(dr["ExtServiceBrowserValue"] != DBNull.Value)
						_ExtServiceBrowserValue = (bool)dr["ExtServiceBrowserValue"];
					if(dr["VerifyServerCertEnabled"] != DBNull.Value)
						_VerifyServerCertEnabled = (bool)dr["VerifyServerCertEnabled"];
					if(dr["VerifyServerCertValue"] != DBNull.Value)
						_VerifyServerCertValue = (bool)dr["VerifyServerCertValue"];
					// The column names are shorter than the field names here: DisplayCtrlKeypad
					// maps to DisplayControlKeypad.
					if(dr["DisplayCtrlKeypadEnabled"] != DBNull.Value)
						_DisplayControlKeypadEnabled = (bool)dr["DisplayCtrlKeypadEnabled"];
					if(dr["DisplayCtrlKeypadValue"] != DBNull.Value)
						_DisplayControlKeypadValue = (bool)dr["DisplayCtrlKeypadValue"];
					if(dr["WebletInstallPolicyEnabled"] != DBNull.Value)
						_WebletInstallPolicyEnabled = (bool)dr["WebletInstallPolicyEnabled"];
					if(dr["WebletInstallPolicyValue"] != DBNull.Value)
						_WebletInstallPolicyEnabledValue = (bool)dr["WebletInstallPolicyValue"];
					if(dr["EncryptedEIPWebletInstallPolicyEnabled"] != DBNull.Value)
						_EncryptedEIPWebletInstallPolicyEnabled = (bool)dr["EncryptedEIPWebletInstallPolicyEnabled"];
					if(dr["EncryptedEIPWebletInstallPolicy"] != DBNull.Value)
						_EncryptedEIPWebletInstallPolicyValue = (bool)dr["EncryptedEIPWebletInstallPolicy"];
					if(dr["UserInterfaceConfigEnabled"] != DBNull.Value)
						_UserInterfaceConfigEnabled = (bool)dr["UserInterfaceConfigEnabled"];
					if(dr["UserInterfaceConfigValue"] != DBNull.Value)
						_UserInterfaceConfigValue = (bool)dr["UserInterfaceConfigValue"];
					if(dr["CardReaderAccessEnabled"] != DBNull.Value)
						_CardReaderAccessEnabled = (bool)dr["CardReaderAccessEnabled"];
					if(dr["CardReaderAccessValue"] != DBNull.Value)
						_CardReaderAccessValue = (bool)dr["CardReaderAccessValue"];
					if(dr["DigitalCertificateManagementEnabled"] != DBNull.Value)
						_DigitalCertificateManagementEnabled = (bool)dr["DigitalCertificateManagementEnabled"];
					if(dr["DigitalCertificateManagementValue"] != DBNull.Value)
						_DigitalCertificateManagementValue = (bool)dr["DigitalCertificateManagementValue"];
					if(dr["CopyExtensionEnabled"] != DBNull.Value)
						_CopyExtensionEnabled = (bool)dr["CopyExtensionEnabled"];
					if(dr["CopyExtensionValue"] != DBNull.Value)
						_CopyExtensionValue = (bool)dr["CopyExtensionValue"];
					if(dr["ScanTemplateManagementEnabled"] != DBNull.Value)
						_ScanTemplateManagementEnabled = (bool)dr["ScanTemplateManagementEnabled"];
					if(dr["ScanTemplateManagementValue"] != DBNull.Value)
						_ScanTemplateManagementValue = (bool)dr["ScanTemplateManagementValue"];
					if(dr["WSDScanEnabled"] != DBNull.Value)
						_WSDScanEnabled = (bool)dr["WSDScanEnabled"];
					if(dr["WSDScanValue"] != DBNull.Value)
						_WSDScanValue = (bool)dr["WSDScanValue"];
					if(dr["JobManagementExtensionEnabled"] != DBNull.Value)
						_JobManagementExtensionEnabled = (bool)dr["JobManagementExtensionEnabled"];
					if(dr["JobManagementExtensionValue"] != DBNull.Value)
						_JobManagementExtensionValue = (bool)dr["JobManagementExtensionValue"];
					if(dr["MassStorageExtensionEnabled"] != DBNull.Value)
						_MassStorageExtensionEnabled = (bool)dr["MassStorageExtensionEnabled"];
					if(dr["MassStorageExtensionValue"] != DBNull.Value)
						_MassStorageExtensionValue = (bool)dr["MassStorageExtensionValue"];
					// The column prefix is CrossOriginSharing, which maps to the
					// CrossOriginResourceSharing fields.
					if(dr["CrossOriginSharingEnabled"] != DBNull.Value)
						_CrossOriginResourceSharingEnabled = (bool)dr["CrossOriginSharingEnabled"];
					if(dr["CrossOriginSharingValue"] != DBNull.Value)
						_CrossOriginResourceSharingValue = (bool)dr["CrossOriginSharingValue"];
					// The column names are singular (CrossOriginValidDomain) and map to the plural
					// CrossOriginValidDomains fields.
					if(dr["CrossOriginValidDomainEnabled"] != DBNull.Value)
						_CrossOriginValidDomainsEnabled = (bool)dr["CrossOriginValidDomainEnabled"];
					if(dr["CrossOriginValidDomainValue"] != DBNull.Value)
						_CrossOriginValidDomainsValue = (String)dr["CrossOriginValidDomainValue"];
					if (dr["EIPSNMPConfigEnabled"] != DBNull.Value)
						_EIPSNMPConfigEnabled = (bool)dr["EIPSNMPConfigEnabled"];
					if (dr["EIPSNMPConfigValue"] != DBNull.Value)
						_EIPSNMPConfigValue = (bool)dr["EIPSNMPConfigValue"];
              

					return this;
				}
        
				/// <summary>
				/// Does nothing unless some setter changed a value. IsPrinter decides whether the
				/// change goes to the device or to the database, and exactly one of the two paths
				/// runs.
				/// </summary>
				public virtual void Save()
				{
					if(_Changed)
					{
						if(IsPrinter)
							SaveToDevice();
						else
							SaveToDB();
					}
				}

				/// <summary>
				/// Writes all settings in a single batch, inserting the row when no row with this
				/// EIPWSID exists and updating it otherwise. Every column is written each time, not
				/// only the ones that changed.
				/// </summary>
				protected virtual void SaveToDB()
				{
					StringBuilder sbSQL=new StringBuilder();
        
					// The existence check and the write are one statement batch sent over one
					// command. The check must stay on the same key that the UPDATE's WHERE clause
					// uses.
					sbSQL.AppendLine("if not exists(select EIPWSID from dbo.NewCSAssetEIPWS where EIPWSID = @EIPWSID)");
					sbSQL.AppendLine("BEGIN");
					// The INSERT column list and the VALUES list pair up by position. Adding,
					// removing or reordering a column means making the same change in both lists,
					// in the UPDATE SET list and in the parameters added below.
					sbSQL.AppendLine("  INSERT INTO dbo.NewCSAssetEIPWS (");
					sbSQL.AppendLine("EIPWSID,");
					sbSQL.AppendLine("ExtServiceRegEnabled,");
					sbSQL.AppendLine("ExtServiceRegValue,");
					sbSQL.AppendLine("ScanTemplateManageEnabled,");
					sbSQL.AppendLine("ScanTemplateManageValue,");
					sbSQL.AppendLine("XSAEnabled,");
					sbSQL.AppendLine("XSAValue,");
					sbSQL.AppendLine("SessionDataEnabled,");
					sbSQL.AppendLine("SessionDataValue,");
					sbSQL.AppendLine("ScanExtensionEnabled,");
					sbSQL.AppendLine("ScanExtensionValue,");
					sbSQL.AppendLine("DeviceConfigEnabled,");
					sbSQL.AppendLine("DeviceConfigValue,");
					sbSQL.AppendLine("AuthenConfigEnabled,");
					sbSQL.AppendLine("AuthenConfigValue,");
					sbSQL.AppendLine("ExportPassExtServiceEnabled,");
					sbSQL.AppendLine("ExportPassExtServiceValue,");
					sbSQL.AppendLine("ExtServiceBrowserEnabled,");
					sbSQL.AppendLine("ExtServiceBrowserValue,");
					sbSQL.AppendLine("VerifyServerCertEnabled,");
					sbSQL.AppendLine("VerifyServerCertValue,");
					sbSQL.AppendLine("DisplayCtrlKeypadEnabled,");
					sbSQL.AppendLine("DisplayCtrlKeypadValue,");
					sbSQL.AppendLine("WebletInstallPolicyEnabled,");
					sbSQL.AppendLine("WebletInstallPolicyValue,");
					sbSQL.AppendLine("EncryptedEIPWebletInstallPolicyEnabled,");
					sbSQL.AppendLine("EncryptedEIPWebletInstallPolicy,");
					sbSQL.AppendLine("UserInterfaceConfigEnabled,");
					sbSQL.AppendLine("UserInterfaceConfigValue,");
					sbSQL.AppendLine("CardReaderAccessEnabled,");
					sbSQL.AppendLine("CardReaderAccessValue,");
					sbSQL.AppendLine("DigitalCertificateManagementEnabled,");
					sbSQL.AppendLine("DigitalCertificateManagementValue,");
					sbSQL.AppendLine("CopyExtensionEnabled,");
					sbSQL.AppendLine("CopyExtensionValue,");
					sbSQL.AppendLine("ScanTemplateManagementEnabled,");
					sbSQL.AppendLine("ScanTemplateManagementValue,");
					sbSQL.AppendLine("WSDScanEnabled,");
					sbSQL.AppendLine("WSDScanValue,");
					sbSQL.AppendLine("JobManagementExtensionEnabled,");
					sbSQL.AppendLine("JobManagementExtensionValue,");
					sbSQL.AppendLine("MassStorageExtensionEnabled,");
					sbSQL.AppendLine("MassStorageExtensionValue,");
					sbSQL.AppendLine("CrossOriginSharingEnabled,");
					sbSQL.AppendLine("CrossOriginSharingValue,");
					sbSQL.AppendLine("CrossOriginValidDomainEnabled,");
					sbSQL.AppendLine("CrossOriginValidDomainValue,");
					sbSQL.AppendLine("EIPSNMPConfigEnabled,");
					// This is the last column, so it has no trailing comma. A column added after
					// it needs a comma added here.
					sbSQL.AppendLine("EIPSNMPConfigValue");
					sbSQL.AppendLine(") values (");
					sbSQL.AppendLine("@EIPWSID,");
					sbSQL.AppendLine("@ExtServiceRegEnabled,");
					sbSQL.AppendLine("@ExtServiceRegValue,");
					sbSQL.AppendLine("@ScanTemplateManageEnabled,");
					sbSQL.AppendLine("@ScanTemplateManageValue,");
					sbSQL.AppendLine("@XSAEnabled,");
					sbSQL.AppendLine("@XSAValue,");
					sbSQL.AppendLine("@SessionDataEnabled,");
					sbSQL.AppendLine("@SessionDataValue,");
					sbSQL.AppendLine("@ScanExtensionEnabled,");
					sbSQL.AppendLine("@ScanExtensionValue,");
					sbSQL.AppendLine("@DeviceConfigEnabled,");
					sbSQL.AppendLine("@DeviceConfigValue,");
					sbSQL.AppendLine("@AuthenConfigEnabled,");
					sbSQL.AppendLine("@AuthenConfigValue,");
					sbSQL.AppendLine("@ExportPassExtServiceEnabled,");
					sbSQL.AppendLine("@ExportPassExtServiceValue,");
					sbSQL.AppendLine("@ExtServiceBrowserEnabled,");
					sbSQL.AppendLine("@ExtServiceBrowserValue,");
					sbSQL.AppendLine("@VerifyServerCertEnabled,");
					sbSQL.AppendLine("@VerifyServerCertValue,");
					sbSQL.AppendLine("@DisplayCtrlKeypadEnabled,");
					sbSQL.AppendLine("@DisplayCtrlKeypadValue,");
					sbSQL.AppendLine("@WebletInstallPolicyEnabled,");
					sbSQL.AppendLine("@WebletInstallPolicyValue,");
					sbSQL.AppendLine("@EncryptedEIPWebletInstallPolicyEnabled,");
					sbSQL.AppendLine("@EncryptedEIPWebletInstallPolicy,");
					sbSQL.AppendLine("@UserInterfaceConfigEnabled,");
					sbSQL.AppendLine("@UserInterfaceConfigValue,");
					sbSQL.AppendLine("@CardReaderAccessEnabled,");
					sbSQL.AppendLine("@CardReaderAccessValue,");
					sbSQL.AppendLine("@DigitalCertificateManagementEnabled,");
					sbSQL.AppendLine("@DigitalCertificateManagementValue,");
					sbSQL.AppendLine("@CopyExtensionEnabled,");
					sbSQL.AppendLine("@CopyExtensionValue,");
					sbSQL.AppendLine("@ScanTemplateManagementEnabled,");
					sbSQL.AppendLine("@ScanTemplateManagementValue,");
					sbSQL.AppendLine("@WSDScanEnabled,");
					sbSQL.AppendLine("@WSDScanValue,");
					sbSQL.AppendLine("@JobManagementExtensionEnabled,");
					sbSQL.AppendLine("@JobManagementExtensionValue,");
					sbSQL.AppendLine("@MassStorageExtensionEnabled,");
					sbSQL.AppendLine("@MassStorageExtensionValue,");
					sbSQL.AppendLine("@CrossOriginSharingEnabled,");
					sbSQL.AppendLine("@CrossOriginSharingValue,");
					sbSQL.AppendLine("@CrossOriginValidDomainEnabled,");
					sbSQL.AppendLine("@CrossOriginValidDomainValue,");
					sbSQL.AppendLine("@EIPSNMPConfigEnabled,");
					// This is the last value and must stay in step with the column list above.
					sbSQL.AppendLine("@EIPSNMPConfigValue");
					sbSQL.AppendLine(")");
					sbSQL.AppendLine("END");
					sbSQL.AppendLine("ELSE");
					sbSQL.AppendLine("BEGIN");
					sbSQL.AppendLine("UPDATE dbo.NewCSAssetEIPWS SET ");
					// The key appears in the SET list as well, but the WHERE clause pins it to the
					// same @EIPWSID, so the value does not change.
					sbSQL.AppendLine("EIPWSID = @EIPWSID,");
					sbSQL.AppendLine("ExtServiceRegEnabled = @ExtServiceRegEnabled,");
					sbSQL.AppendLine("ExtServiceRegValue = @ExtServiceRegValue,");
					sbSQL.AppendLine("ScanTemplateManageEnabled = @ScanTemplateManageEnabled,");
					sbSQL.AppendLine("ScanTemplateManageValue = @ScanTemplateManageValue,");
					sbSQL.AppendLine("XSAEnabled = @XSAEnabled,");
					sbSQL.AppendLine("XSAValue = @XSAValue,");
					sbSQL.AppendLine("SessionDataEnabled = @SessionDataEnabled,");
					sbSQL.AppendLine("SessionDataValue = @SessionDataValue,");
					sbSQL.AppendLine("ScanExtensionEnabled = @ScanExtensionEnabled,");
					sbSQL.AppendLine("ScanExtensionValue = @ScanExtensionValue,");
					sbSQL.AppendLine("DeviceConfigEnabled = @DeviceConfigEnabled,");
					sbSQL.AppendLine("DeviceConfigValue = @DeviceConfigValue,");
					sbSQL.AppendLine("AuthenConfigEnabled = @AuthenConfigEnabled,");
					sbSQL.AppendLine("AuthenConfigValue = @AuthenConfigValue,");
					sbSQL.AppendLine("ExportPassExtServiceEnabled = @ExportPassExtServiceEnabled,");
					sbSQL.AppendLine("ExportPassExtServiceValue = @ExportPassExtServiceValue,");
					sbSQL.AppendLine("ExtServiceBrowserEnabled = @ExtServiceBrowserEnabled,");
					sbSQL.AppendLine("ExtServiceBrowserValue = @ExtServiceBrowserValue,");
					sbSQL.AppendLine("VerifyServerCertEnabled = @VerifyServerCertEnabled,");
					sbSQL.AppendLine("VerifyServerCertValue = @VerifyServerCertValue,");
					sbSQL.AppendLine("DisplayCtrlKeypadEnabled = @DisplayCtrlKeypadEnabled,");
					sbSQL.AppendLine("DisplayCtrlKeypadValue = @DisplayCtrlKeypadValue,");
					sbSQL.AppendLine("WebletInstallPolicyEnabled = @WebletInstallPolicyEnabled,");
					sbSQL.AppendLine("WebletInstallPolicyValue = @WebletInstallPolicyValue,");
					sbSQL.AppendLine("EncryptedEIPWebletInstallPolicyEnabled = @EncryptedEIPWebletInstallPolicyEnabled,");
					sbSQL.AppendLine("EncryptedEIPWebletInstallPolicy = @EncryptedEIPWebletInstallPolicy,");
					sbSQL.AppendLine("UserInterfaceConfigEnabled = @UserInterfaceConfigEnabled,");
					sbSQL.AppendLine("UserInterfaceConfigValue = @UserInterfaceConfigValue,");
					sbSQL.AppendLine("CardReaderAccessEnabled = @CardReaderAccessEnabled,");
					sbSQL.AppendLine("CardReaderAccessValue = @CardReaderAccessValue,");
					sbSQL.AppendLine("DigitalCertificateManagementEnabled = @DigitalCertificateManagementEnabled,");
					sbSQL.AppendLine("DigitalCertificateManagementValue = @DigitalCertificateManagementValue,");
					sbSQL.AppendLine("CopyExtensionEnabled = @CopyExtensionEnabled,");
					sbSQL.AppendLine("CopyExtensionValue = @CopyExtensionValue,");
					sbSQL.AppendLine("ScanTemplateManagementEnabled = @ScanTemplateManagementEnabled,");
					sbSQL.AppendLine("ScanTemplateManagementValue = @ScanTemplateManagementValue,");
					sbSQL.AppendLine("WSDScanEnabled = @WSDScanEnabled,");
					sbSQL.AppendLine("WSDScanValue = @WSDScanValue,");
					sbSQL.AppendLine("JobManagementExtensionEnabled = @JobManagementExtensionEnabled,");
					sbSQL.AppendLine("JobManagementExtensionValue = @JobManagementExtensionValue,");
					sbSQL.AppendLine("MassStorageExtensionEnabled = @MassStorageExtensionEnabled,");
					sbSQL.AppendLine("MassStorageExtensionValue = @MassStorageExtensionValue,");
					sbSQL.AppendLine("CrossOriginSharingEnabled = @CrossOriginSharingEnabled,");
					sbSQL.AppendLine("CrossOriginSharingValue = @CrossOriginSharingValue,");
					sbSQL.AppendLine("CrossOriginValidDomainEnabled = @CrossOriginValidDomainEnabled,");
					// The space before the comma is harmless inside the SQL text.
					sbSQL.AppendLine("CrossOriginValidDomainValue = @CrossOriginValidDomainValue ,");
					sbSQL.AppendLine("EIPSNMPConfigEnabled = @EIPSNMPConfigEnabled,");
					// The trailing space keeps the WHERE clause, which follows on the next line,
					// separate from this assignment.
					sbSQL.AppendLine("EIPSNMPConfigValue = @EIPSNMPConfigValue ");

					sbSQL.AppendLine(" WHERE");
					sbSQL.AppendLine("	EIPWSID = @EIPWSID");
					sbSQL.AppendLine("END");

					// The formatted output of FormatString, not the raw builder text, becomes the
					// command text. Any rewriting it performs therefore applies to the SQL that is
					// run.
					string strSql = "";
					SecurityCommonDb.FormatString(out strSql, sbSQL.ToString(), true);

					// Parameter names must match the @ names in the SQL text exactly. The Bit
					// parameters take the C# bools directly.
					using(SqlCommand cmdSave = new SqlCommand(strSql, new SqlConnection(_ConnectionString)))
					{
						cmdSave.CommandType = CommandType.Text;
						// The same @EIPWSID value drives the existence check, the INSERT and the
						// UPDATE WHERE clause.
						cmdSave.Parameters.Add("@EIPWSID", SqlDbType.UniqueIdentifier).Value = _EIPWSID;
						cmdSave.Parameters.Add("@ExtServiceRegEnabled", SqlDbType.Bit).Value = _ExtServiceRegEnabled;
						cmdSave.Parameters.Add("@ExtServiceRegValue", SqlDbType.Bit).Value = _ExtServiceRegValue;
						cmdSave.Parameters.Add("@ScanTemplateManageEnabled", SqlDbType.Bit).Value = _ScanTemplateManageEnabled;
						cmdSave.Parameters.Add("@ScanTemplateManageValue", SqlDbType.Bit).Value = _ScanTemplateManageValue;
						cmdSave.Parameters.Add("@XSAEnabled", SqlDbType.Bit).Value = _XSAEnabled;
						cmdSave.Parameters.Add("@XSAValue", SqlDbType.Bit).Value = _XSAValue;
						cmdSave.Parameters.Add("@SessionDataEnabled", SqlDbType.Bit).Value = _SessionDataEnabled;
						cmdSave.Parameters.Add("@SessionDataValue", SqlDbType.Bit).Value = _SessionDataValue;
						cmdSave.Parameters.Add("@ScanExtensionEnabled", SqlDbType.Bit).Value = _ScanExtensionEnabled;
						cmdSave.Parameters.Add("@ScanExtensionValue", SqlDbType.Bit).Value = _ScanExtensionValue;
						cmdSave.Parameters.Add("@DeviceConfigEnabled", SqlDbType.Bit).Value = _DeviceConfigEnabled;
						cmdSave.Parameters.Add("@DeviceConfigValue", SqlDbType.Bit).Value = _DeviceConfigValue;
						cmdSave.Parameters.Add("@AuthenConfigEnabled", SqlDbType.Bit).Value = _AuthenConfigEnabled;
						cmdSave.Parameters.Add("@AuthenConfigValue", SqlDbType.Bit).Value = _AuthenConfigValue;
						cmdSave.Parameters.Add("@ExportPassExtServiceEnabled", SqlDbType.Bit).Value = _ExportPassExtServiceEnabled;
						cmdSave.Parameters.Add("@ExportPassExtServiceValue", SqlDbType.Bit).Value = _ExportPassExtServiceValue;
						cmdSave.Parameters.Add("@ExtServiceBrowserEnabled", SqlDbType.Bit).Value = _ExtServiceBrowserEnabled;
						cmdSave.Parameters.Add("@ExtServiceBrowserValue", SqlDbType.Bit).Value = _ExtServiceBrowserValue;
						cmdSave.Parameters.Add("@VerifyServerCertEnabled", SqlDbType.Bit).Value = _VerifyServerCertEnabled;
						cmdSave.Parameters.Add("@VerifyServerCertValue", SqlDbType.Bit).Value = _VerifyServerCertValue;
						cmdSave.Parameters.Add("@DisplayCtrlKeypadEnabled", SqlDbType.Bit).Value = _DisplayControlKeypadEnabled;
						cmdSave.Parameters.Add("@DisplayCtrlKeypadValue", SqlDbType.Bit).Value = _DisplayControlKeypadValue;
						cmdSave.Parameters.Add("@WebletInstallPolicyEnabled", SqlDbType.Bit).Value = _WebletInstallPolicyEnabled;
						// The field is _WebletInstallPolicyEnabledValue, sent as
						// @WebletInstallPolicyValue.
						cmdSave.Parameters.Add("@WebletInstallPolicyValue", SqlDbType.Bit).Value = _WebletInstallPolicyEnabledValue;
						cmdSave.Parameters.Add("@EncryptedEIPWebletInstallPolicyEnabled", SqlDbType.Bit).Value = _EncryptedEIPWebletInstallPolicyEnabled;
						cmdSave.Parameters.Add("@EncryptedEIPWebletInstallPolicy", SqlDbType.Bit).Value = _EncryptedEIPWebletInstallPolicyValue;
						cmdSave.Parameters.Add("@UserInterfaceConfigEnabled", SqlDbType.Bit).Value = _UserInterfaceConfigEnabled;
						cmdSave.Parameters.Add("@UserInterfaceConfigValue", SqlDbType.Bit).Value = _UserInterfaceConfigValue;
						cmdSave.Parameters.Add("@CardReaderAccessEnabled", SqlDbType.Bit).Value = _CardReaderAccessEnabled;
						cmdSave.Parameters.Add("@CardReaderAccessValue", SqlDbType.Bit).Value = _CardReaderAccessValue;
						cmdSave.Parameters.Add("@DigitalCertificateManagementEnabled", SqlDbType.Bit).Value = _DigitalCertificateManagementEnabled;
						cmdSave.Parameters.Add("@DigitalCertificateManagementValue", SqlDbType.Bit).Value = _DigitalCertificateManagementValue;
						cmdSave.Parameters.Add("@CopyExtensionEnabled", SqlDbType.Bit).Value = _CopyExtensionEnabled;
						cmdSave.Parameters.Add("@CopyExtensionValue", SqlDbType.Bit).Value = _CopyExtensionValue;
						cmdSave.Parameters.Add("@ScanTemplateManagementEnabled", SqlDbType.Bit).Value = _ScanTemplateManagementEnabled;
						cmdSave.Parameters.Add("@ScanTemplateManagementValue", SqlDbType.Bit).Value = _ScanTemplateManagementValue;
						cmdSave.Parameters.Add("@WSDScanEnabled", SqlDbType.Bit).Value = _WSDScanEnabled;
						cmdSave.Parameters.Add("@WSDScanValue", SqlDbType.Bit).Value = _WSDScanValue;
						cmdSave.Parameters.Add("@JobManagementExtensionEnabled", SqlDbType.Bit).Value = _JobManagementExtensionEnabled;
						cmdSave.Parameters.Add("@JobManagementExtensionValue", SqlDbType.Bit).Value = _JobManagementExtensionValue;
						cmdSave.Parameters.Add("@MassStorageExtensionEnabled", SqlDbType.Bit).Value = _MassStorageExtensionEnabled;
						cmdSave.Parameters.Add("@MassStorageExtensionValue", SqlDbType.Bit).Value = _MassStorageExtensionValue;
						cmdSave.Parameters.Add("@CrossOriginSharingEnabled", SqlDbType.Bit).Value = _CrossOriginResourceSharingEnabled;
						cmdSave.Parameters.Add("@CrossOriginSharingValue", SqlDbType.Bit).Value = _CrossOriginResourceSharingValue;
						cmdSave.Parameters.Add("@CrossOriginValidDomainEnabled", SqlDbType.Bit).Value = _CrossOriginValidDomainsEnabled;
						// The domain list is stored only while its Enabled flag is set. Otherwise
						// an empty string is written. For example, Enabled=false with "a.example"
						// in memory saves "". The in-memory value is kept as it is, and the next
						// load replaces it with "".
						cmdSave.Parameters.Add("@CrossOriginValidDomainValue", SqlDbType.VarChar).Value = _CrossOriginValidDomainsEnabled ? _CrossOriginValidDomainsValue : "";
						cmdSave.Parameters.Add("@EIPSNMPConfigEnabled", SqlDbType.Bit).Value = _EIPSNMPConfigEnabled;
						cmdSave.Parameters.Add("@EIPSNMPConfigValue", SqlDbType.Bit).Value = _EIPSNMPConfigValue;
						// The connection is opened by hand, as in LoadFromDB, because the command
						// created it unopened.
						cmdSave.Connection.Open();
						cmdSave.ExecuteNonQuery();
						cmdSave.Connection.Close();
					}
				}


				/// <summary>
				/// Overridable hook with no body in this class.
				/// </summary>
				protected virtual void LoadFromDevice()
				{
				}

				/// <summary>
				/// Save calls this instead of SaveToDB when IsPrinter is true. With this empty body
				/// nothing is written for printers unless a subclass overrides it.
				/// </summary>
				protected virtual void SaveToDevice()
				{
				}
				#endregion
			}
		}
	}
}
