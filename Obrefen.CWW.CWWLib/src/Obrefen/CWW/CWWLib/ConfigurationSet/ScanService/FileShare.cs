using System;
using System.Web;
using System.Collections.Generic;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Data;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    // declare it as serializable
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(FileShare))]
    public class FileShare : FileShareBase
    {
    private RepositoryService _RepositoryService = null;
    private ValidationServerConfService _ValidationServerConfService = null;
    private RemoteDocRepService _RemoteDocService = null;
    private ServerFaxService _ServerFaxService = null;
    private RemoteTemplateRepService _RemoteTemplateService = null;
    private EmbeddedFaxRuleRepService _EmbeddedFaxRuleRepService = null;

    private bool _CodewordSupported = false;
        
    public FileShare(CommunicationSystem comm)
    {
        mCommunicationSystem = comm;
    }

    public FileShare(long printerID, FileShareType fileshareType, int repoIndex, int validationServerIndex, ScanServiceServices scanService, CommunicationSystem comm)
    {
        mCommunicationSystem = comm;
        PrinterID = printerID;
        _RepositoryIndex = repoIndex;
        _ValidationServerIndex = validationServerIndex;
        _FileShareType = (int)fileshareType;
        ScanServiceServices = scanService;

        // Pre-seeding the fax and template services lets their loaders skip fetching them again; a
        // null scanService leaves both unset and LoadFromDevice then returns without loading
        // anything.
        if (scanService != null)
        {
            _ServerFaxService = scanService.ServerFaxService;
            _RemoteTemplateService = scanService.TemplatePoolService;
        }
        // The indexes, type and service references must be assigned before this call, because
        // LoadFromDevice picks the loader from _FileShareType and the slot from the stored
        // indexes.
        LoadFromDevice();

        if (String.IsNullOrEmpty(_IPAddressOrDNSNameValue))
            _IPAddressOrDNSNameValue = "0.0.0.0";
    }

    public FileShare(Guid fileshareID, FileShareType fileshareType, int repoIndex, int validationServerIndex, CommunicationSystem comm)
        : this(fileshareID, fileshareType, comm)
    {
        // The indexes are applied after the chained constructor so they override whatever the
        // database load set for them.
        _RepositoryIndex = repoIndex;
        _ValidationServerIndex = validationServerIndex;
    }

    // Construct From Database
    public FileShare(Guid fileshareID, FileShareType fileshareType, CommunicationSystem comm)
        : base(fileshareID)
    {

        mCommunicationSystem = comm;
        
        SetDefaultValues(fileshareType);
    }

    public FileShare(CommunicationSystem comm ,int policyID, FileShareType fileshareType, int repoIndex, int validationServerIndex)
        : base(policyID, fileshareType, repoIndex, validationServerIndex)
    {

        mCommunicationSystem = comm;
        SetDefaultValues(fileshareType);
        // Set after SetDefaultValues so these indexes are the final values whatever the base
        // constructor assigned.
        _RepositoryIndex = repoIndex;
        _ValidationServerIndex = validationServerIndex;
    }

    /// <summary>
    /// Only template distribution destinations start with every field enabled; every other type
    /// keeps the base class defaults until a device load sets the flags.
    /// </summary>
    private void SetDefaultValues(FileShareType fileshareType)
    {
        _FileShareType = (int)fileshareType;
        
        if (fileshareType == Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanTemplateDistribution)
        {
            _AliasNameEnabled = true;
            _ProtocolEnabled = true;
            _IPAddressOrDNSNameEnabled = true;
            _PortEnabled = true;
            _LoginCredentialsEnabled = true;
            _LoginNameEnabled = true;
            _CodewordEnabled = true;
            _PathEnabled = true;
            _SSLCertEnabled = true;
            _HttpScriptPathEnabled = true;
            _NWServerNameEnabled = true;
            _NWSystemVolumeEnabled = true;
            _NWNDSTreeEnabled = true;
            _NWNDSContextEnabled = true;
            _SMBShareNameEnabled = true;
        }
    }
    
    public override void Save()
    {
        // A new record has an empty ID, so one is generated before the base save; an existing ID
        // is kept so the save targets the same row.
        if (FileShareID == Guid.Empty)
            FileShareID = Guid.NewGuid();

        base.Save();
    }

    public override void Copy()
    {
        // The copy always gets a fresh ID before the base copy runs, so it is stored as a new
        // record instead of overwriting the source.
        FileShareID = Guid.NewGuid();

        base.Copy();
    }

    public void Delete()
    {
        // Deletes by the stored ID only; a record that was never saved still has Guid.Empty as its
        // ID.
        ScanServiceConfigSetDB.DeleteFileShareByID(_FileShareID, Common.getDSN());
    }


    protected override void LoadFromDevice()
    {
        // Objects built from the database have no device services, so they keep the values loaded
        // by the base class and skip the device read.
        if (ScanServiceServices == null)
            return;
        
        switch (_FileShareType)
        {
            case (int)Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanToFileRepository:
                LoadRepository();
                break;
                
            case (int)Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanToFileValidationServer:
                LoadValidationServer();
                break;
            
            case (int)Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.FaxServer:
                LoadFaxServer();
                break;
            
            case (int)Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.ScanTemplateDistribution:
                LoadTemplatePool();
                break;

            case (int)Obrefen.CWW.CWWLib.ConfigurationSet.ScanService.FileShareType.EmbeddedFaxRule:
                LoadEmbeddedFaxRepository();
                break;
            // Any other type loads nothing from the device and keeps its current values.
            default:
                break;
        }
    }

    #region CRUD

    public static List<FileShare> GetByEntityID(Guid entityID, FileShareType fileshareType, CommunicationSystem comm)
    {
        List<FileShare> fileshare = new List<FileShare>();

        DataSet ds = ScanServiceConfigSetDB.GetFileShareByEntityIDandType(entityID, (int)fileshareType, Common.getDSN());
        SetDataFromDataset(fileshareType, comm, fileshare, ds);

        return fileshare;
    }

    public static List<FileShare> GetByPolicyID(CommunicationSystem comm, int policyID, FileShareType fileshareType)
    {
        List<FileShare> fileshare = new List<FileShare>();

        DataSet ds = ScanServiceConfigSetDB.GetFileShareByPolicyIDandType(policyID, (int)fileshareType, Common.getDSN());
        SetDataFromDataset(fileshareType, comm, fileshare, ds);

        return fileshare;
    }

    

    /// <summary>
    /// Each row only supplies an ID; every FileShare is then built by its database constructor, so
    /// this costs one extra load per row. An empty table leaves the list empty.
    /// </summary>
    private static void SetDataFromDataset(FileShareType fileshareType, CommunicationSystem comm, List<FileShare> fileshare, DataSet ds)
    {
        if (ds.Tables[0] != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    fileshare.Add(new FileShare(new Guid(row["FileShareID"].ToString()), fileshareType, comm));
            }
        }
    }

    #endregion


    public RemoteDocRepService RemoteDocRepService
    {
        get { return _RemoteDocService; }
    }

    #region Loaders for data from device

    private void LoadRepository()
    {
        if (_RepositoryService == null)
            _RepositoryService = ScanServiceServices.RepositoryServices;

        // Get the current repo information
        if (_RepositoryIndex == (int)RepositoryIndexType.Default)
            _RemoteDocService = _RepositoryService.DefaultRepository;
        if (_RepositoryIndex == (int)RepositoryIndexType.Repository1)
            _RemoteDocService = _RepositoryService.Repository1;
        if (_RepositoryIndex == (int)RepositoryIndexType.Repository2)
            _RemoteDocService = _RepositoryService.Repository2;
        if (_RepositoryIndex == (int)RepositoryIndexType.Repository3)
            _RemoteDocService = _RepositoryService.Repository3;
        if (_RepositoryIndex == (int)RepositoryIndexType.Repository4)
            _RemoteDocService = _RepositoryService.Repository4;
        if (_RepositoryIndex == (int)RepositoryIndexType.Repository5)
            _RemoteDocService = _RepositoryService.Repository5;
        // Nothing is changed when the slot is missing or the device reports the repository as
        // unsupported, so the fields keep their previous values.
        if (_RemoteDocService != null && _RemoteDocService.IsSupported)
        {
            _AliasNameEnabled = _RemoteDocService.FriendlyNameIsSupported;
            if (_AliasNameEnabled) _AliasNameValue = _RemoteDocService.FriendlyName;

            _ProtocolEnabled = _RemoteDocService.RepProtocolTypeIsSupported;
            if (_ProtocolEnabled) _ProtocolValue = (int)_RemoteDocService.RepProtocolType;

            _IPAddressOrDNSNameEnabled = _RemoteDocService.SystemNameOrAddressIsSupported;
            if (_IPAddressOrDNSNameEnabled) _IPAddressOrDNSNameValue = _RemoteDocService.SystemNameOrAddress;

            _PortEnabled = _RemoteDocService.SystemNameOrAddressPortIsSupported;
            if (_PortEnabled) _PortValue = _RemoteDocService.SystemNameOrAddressPort;

            _SSLCertEnabled = _RemoteDocService.IsSecureCertificateRequiredIsSupported;
            if (_SSLCertEnabled) _SSLCertValue = _RemoteDocService.IsSecureCertificateRequired;

            _LoginCredentialsEnabled = _RemoteDocService.LoginCredentialSourceIsSupported;
            if (_LoginCredentialsEnabled) _LoginCredentialsValue = (int)_RemoteDocService.LoginCredentialSource;

            _LoginNameEnabled = _RemoteDocService.LoginNameIsSupported;
            if (_LoginNameEnabled) _LoginNameValue = _RemoteDocService.LoginName;
            
            // Only the support flag is read; the password itself is never loaded from the device.
            _CodewordSupported = _RemoteDocService.PasswordIsSupported;

            _PathEnabled = _RemoteDocService.SystemPathIsSupported;
            if (_PathEnabled) _PathValue = _RemoteDocService.SystemPath;

            _HttpScriptPathEnabled = _RemoteDocService.ScriptNameIsSupported;
            // A null script name is stored as an empty string so later code sees a string value.
            if (_HttpScriptPathEnabled) _HttpScriptPathValue = (_RemoteDocService.ScriptName != null) ? _RemoteDocService.ScriptName : "";

            // The NetWare and SMB fields are set only when the device returned a value, so a null
            // leaves both the flag and the value as they were.
            if (_RemoteDocService.SystemNameOrAddress != null)
            {
                // The NetWare server name comes from the same device field as the IP address or
                // DNS name.
                _NWServerNameEnabled = _RemoteDocService.SystemNameOrAddressIsSupported;
                if (_NWServerNameEnabled) _NWServerNameValue = _RemoteDocService.SystemNameOrAddress;
            }

            if (_RemoteDocService.SystemVolume != null)
            {
                _NWSystemVolumeEnabled = _RemoteDocService.SystemVolumeIsSupported;
                if (_NWSystemVolumeEnabled) _NWSystemVolumeValue = _RemoteDocService.SystemVolume;
            }

            if (_RemoteDocService.SystemTree != null)
            {
                _NWNDSTreeEnabled = _RemoteDocService.SystemTreeIsSupported;
                if (_NWNDSTreeEnabled) _NWNDSTreeValue = _RemoteDocService.SystemTree;
            }
            if (_RemoteDocService.SystemContext != null)
            {
                _NWNDSContextEnabled = _RemoteDocService.SystemContextIsSupported;
                if (_NWNDSContextEnabled) _NWNDSContextValue = _RemoteDocService.SystemContext;
            }

            if (_RemoteDocService.ShareName != null)
            {
                _SMBShareNameEnabled = _RemoteDocService.ShareNameIsSupported;
                if (_SMBShareNameEnabled) _SMBShareNameValue = _RemoteDocService.ShareName;
            }
        }
    }

    private void LoadEmbeddedFaxRepository()
    {
        if (_RepositoryService == null)
        {
            _RepositoryService = ScanServiceServices.RepositoryServices;
        }
        
        // Get the current repo information
        if (_RepositoryIndex == (int)RepositoryIndexType.EmbeddedFaxRuleSheetRepository1)
        {
            _EmbeddedFaxRuleRepService = _RepositoryService.EmbeddedFaxRuleRepository1;
        }
        else if (_RepositoryIndex == (int)RepositoryIndexType.EmbeddedFaxRuleSheetRepository2)
        {
            _EmbeddedFaxRuleRepService = _RepositoryService.EmbeddedFaxRuleRepository2;
        }
        else if (_RepositoryIndex == (int)RepositoryIndexType.EmbeddedFaxRuleSheetRepository3)
        {
            _EmbeddedFaxRuleRepService = _RepositoryService.EmbeddedFaxRuleRepository3;
        }
        else if (_RepositoryIndex == (int)RepositoryIndexType.EmbeddedFaxRuleSheetRepository4)
        {
            _EmbeddedFaxRuleRepService = _RepositoryService.EmbeddedFaxRuleRepository4;
        }
        else
        {
            _EmbeddedFaxRuleRepService = _RepositoryService.EmbeddedFaxRuleRepository5;
        }

        // When the repository object is missing nothing is changed, so the fields keep their
        // previous values.
        if (_EmbeddedFaxRuleRepService == null)
            return;

        _EnabledEnabled = _EmbeddedFaxRuleRepService.EnabledIsSupported;
        if (_EnabledEnabled) _EnabledValue = _EmbeddedFaxRuleRepService.Enabled;

        _IPAddressOrDNSNameEnabled = _EmbeddedFaxRuleRepService.SystemNameOrAddressIsSupported;
        if (_IPAddressOrDNSNameEnabled) _IPAddressOrDNSNameValue = _EmbeddedFaxRuleRepService.SystemNameOrAddress;

        _PortEnabled = _EmbeddedFaxRuleRepService.SystemNameOrAddressPortIsSupported;
        if (_PortEnabled) _PortValue = _EmbeddedFaxRuleRepService.SystemNameOrAddressPort;

        _SSLCertEnabled = _EmbeddedFaxRuleRepService.IsSecureCertificateRequiredIsSupported;
        if (_SSLCertEnabled) _SSLCertValue = _EmbeddedFaxRuleRepService.IsSecureCertificateRequired;

        _LoginCredentialsEnabled = _EmbeddedFaxRuleRepService.LoginCredentialSourceIsSupported;
        if (_LoginCredentialsEnabled) _LoginCredentialsValue = (int)_EmbeddedFaxRuleRepService.LoginCredentialSource;

        _LoginNameEnabled = _EmbeddedFaxRuleRepService.LoginNameIsSupported;
        if (_LoginNameEnabled) _LoginNameValue = _EmbeddedFaxRuleRepService.LoginName;

        // As in the other loaders, only password support is read, never the password.
        _CodewordSupported = _EmbeddedFaxRuleRepService.PasswordIsSupported;

        _PathEnabled = _EmbeddedFaxRuleRepService.SystemPathIsSupported;
        if (_PathEnabled) _PathValue = _EmbeddedFaxRuleRepService.SystemPath;

        _NotificationAddressEnabled = _EmbeddedFaxRuleRepService.NotificationAddressIsSupported;
        if (_NotificationAddressEnabled) _NotificationAddressValue = _EmbeddedFaxRuleRepService.NotificationAddress;

        _EmailNotificationEnabled = _EmbeddedFaxRuleRepService.EmailNotificationIsSupported;
        if (_EmailNotificationEnabled) _EmailNotificationValue = _EmbeddedFaxRuleRepService.EmailNotification;

        _FileNameEnabled = _EmbeddedFaxRuleRepService.FileNameIsSupported;
        if (_FileNameEnabled) _FileNameValue = _EmbeddedFaxRuleRepService.FileName;

        _SMBShareNameEnabled = _EmbeddedFaxRuleRepService.ShareNameIsSupported;
        if (_SMBShareNameEnabled) _SMBShareNameValue = _EmbeddedFaxRuleRepService.ShareName;
    }

    private void LoadValidationServer()
    {
        // Get the current repo information
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Default)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.DefaultRepository;
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Repository1)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.Repository1;
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Repository2)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.Repository2;
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Repository3)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.Repository3;
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Repository4)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.Repository4;
        if (_ValidationServerIndex == (int)ValidationServerIndexType.Repository5)
            _ValidationServerConfService = ScanServiceServices.ValidationServerServices.Repository5;
        if (_ValidationServerConfService != null && _ValidationServerConfService.IsSupported)
        {
            _ProtocolEnabled = _ValidationServerConfService.RepProtocolTypeIsSupported;
            if (_ProtocolEnabled) _ProtocolValue = (int)_ValidationServerConfService.RepProtocolType;

            _IPAddressOrDNSNameEnabled = _ValidationServerConfService.SystemNameOrAddressIsSupported;
            if (_IPAddressOrDNSNameEnabled) _IPAddressOrDNSNameValue = _ValidationServerConfService.SystemNameOrAddress;

            _PortEnabled = _ValidationServerConfService.SystemNameOrAddressPortIsSupported;
            if (_PortEnabled) _PortValue = _ValidationServerConfService.SystemNameOrAddressPort;

            _PathEnabled = _ValidationServerConfService.SystemPathIsSupported;
            if (_PathEnabled) _PathValue = _ValidationServerConfService.SystemPath;

            _ResponseTimeEnabled = _ValidationServerConfService.TimeOutInSecondsIsSupported;
            if (_ResponseTimeEnabled) _ResponseTimeValue = _ValidationServerConfService.TimeOutInSeconds;
        }
    }

    private void LoadFaxServer()
    {
        // Get the current repo information
        if (_ServerFaxService == null)
            _ServerFaxService = ScanServiceServices.ServerFaxService;
        if (_ServerFaxService != null && _ServerFaxService.IsSupported)
        {
            _ProtocolEnabled = _ServerFaxService.RepProtocolTypeIsSupported;
            if (_ProtocolEnabled) _ProtocolValue = (int)_ServerFaxService.RepProtocolType;
            // The SMTP check reads _ProtocolValue even when the protocol is not supported, so it
            // then uses whatever value the field already held.
            if (_ProtocolValue == (int)ServerFaxRepProtocolType.SMTP)
            {
                // For SMTP only the domain name is loaded, and it is read from the device share
                // name field.
                if (_ServerFaxService.ShareName != null)
                {
                    _SMTPDomainNameEnabled = _ServerFaxService.ShareNameIsSupported;
                    if (_SMTPDomainNameEnabled) _SMTPDomainNameValue = _ServerFaxService.ShareName;
                }
            }
            else
            {
                _IPAddressOrDNSNameEnabled = _ServerFaxService.SystemNameOrAddressIsSupported;
                if (_IPAddressOrDNSNameEnabled) _IPAddressOrDNSNameValue = _ServerFaxService.SystemNameOrAddress;

                _PortEnabled = _ServerFaxService.SystemNameOrAddressPortIsSupported;
                if (_PortEnabled) _PortValue = _ServerFaxService.SystemNameOrAddressPort;

                _LoginCredentialsEnabled = _ServerFaxService.LoginCredentialSourceIsSupported;
                if (_LoginCredentialsEnabled) _LoginCredentialsValue = (int)_ServerFaxService.LoginCredentialSource;

                _SSLCertEnabled = _ServerFaxService.IsSecureCertificateRequiredIsSupported;
                if (_SSLCertEnabled) _SSLCertValue = _ServerFaxService.IsSecureCertificateRequired;

                _LoginNameEnabled = _ServerFaxService.LoginNameIsSupported;
                if (_LoginNameEnabled) _LoginNameValue = _ServerFaxService.LoginName;

                _CodewordSupported = _ServerFaxService.PasswordIsSupported;
                
                _PathEnabled = _ServerFaxService.SystemPathIsSupported;
                if (_PathEnabled) _PathValue = _ServerFaxService.SystemPath;

                _HttpScriptPathEnabled = _ServerFaxService.ScriptNameIsSupported;
                if (_HttpScriptPathEnabled) _HttpScriptPathValue = (_ServerFaxService.ScriptName != null) ? _ServerFaxService.ScriptName : "";

                if (_ServerFaxService.SystemNameOrAddress != null)
                {
                    _NWServerNameEnabled = _ServerFaxService.SystemNameOrAddressIsSupported;
                    if (_NWServerNameEnabled) _NWServerNameValue = _ServerFaxService.SystemNameOrAddress;
                }

                if (_ServerFaxService.SystemVolume != null)
                {
                    _NWSystemVolumeEnabled = _ServerFaxService.SystemVolumeIsSupported;
                    if (_NWSystemVolumeEnabled) _NWSystemVolumeValue = _ServerFaxService.SystemVolume;
                }

                if (_ServerFaxService.SystemTree != null)
                {
                    _NWNDSTreeEnabled = _ServerFaxService.SystemTreeIsSupported;
                    if (_NWNDSTreeEnabled) _NWNDSTreeValue = _ServerFaxService.SystemTree;
                }
                if (_ServerFaxService.SystemContext != null)
                {
                    _NWNDSContextEnabled = _ServerFaxService.SystemContextIsSupported;
                    if (_NWNDSContextEnabled) _NWNDSContextValue = _ServerFaxService.SystemContext;
                }

                // For fax servers the SMB share name is taken from the system volume field, not
                // the share name field.
                if (_ServerFaxService.SystemVolume != null)
                {
                    _SMBShareNameEnabled = _ServerFaxService.SystemVolumeIsSupported;
                    if (_SMBShareNameEnabled) _SMBShareNameValue = _ServerFaxService.SystemVolume;
                }

                // The share name field feeds the SMTP domain name on both protocol branches.
                if (_ServerFaxService.ShareName != null)
                {
                    _SMTPDomainNameEnabled = _ServerFaxService.ShareNameIsSupported;
                    if (_SMTPDomainNameEnabled) _SMTPDomainNameValue = _ServerFaxService.ShareName;
                }
            }
        }
    }

    private void LoadTemplatePool()
    {
        // Only fetched when the constructor did not already supply the template pool service.
        if (_RemoteTemplateService == null)
            _RemoteTemplateService = ScanServiceServices.TemplatePoolService;

        if (_RemoteTemplateService != null && _RemoteTemplateService.IsSupported)
        {
            _ProtocolEnabled = _RemoteTemplateService.RepositoryProtocolTypeIsSupported;
            if (_ProtocolEnabled) _ProtocolValue = (int)_RemoteTemplateService.RepositoryProtocolType;

            _IPAddressOrDNSNameEnabled = _RemoteTemplateService.SystemNameOrAddressIsSupported;
            if (_IPAddressOrDNSNameEnabled) _IPAddressOrDNSNameValue = _RemoteTemplateService.SystemNameOrAddress;

            _PortEnabled = _RemoteTemplateService.SystemNameOrAddressPortIsSupported;
            if (_PortEnabled) _PortValue = _RemoteTemplateService.SystemNameOrAddressPort;

            _LoginCredentialsEnabled = _RemoteTemplateService.LoginCredentialSourceIsSupported;
            if (_LoginCredentialsEnabled) _LoginCredentialsValue = (int)_RemoteTemplateService.LoginCredentialSource;

            _SSLCertEnabled = _RemoteTemplateService.IsSecureCertificateRequiredIsSupported;
            if (_SSLCertEnabled) _SSLCertValue = _RemoteTemplateService.IsSecureCertificateRequired;

            _LoginNameEnabled = _RemoteTemplateService.LoginNameIsSupported;
            if (_LoginNameEnabled) _LoginNameValue = _RemoteTemplateService.LoginName;

            _CodewordSupported = _RemoteTemplateService.PasswordIsSupported;
            
            _PathEnabled = _RemoteTemplateService.SystemPathIsSupported;
            if (_PathEnabled) _PathValue = _RemoteTemplateService.SystemPath;

            _HttpScriptPathEnabled = _RemoteTemplateService.ScriptNameIsSupported;
            if (_HttpScriptPathEnabled) _HttpScriptPathValue = (_RemoteTemplateService.ScriptName != null) ? _RemoteTemplateService.ScriptName : "";

            // Only template pools report a separate template login credential source.
            _LoginCredentialsSourceEnabled = _RemoteTemplateService.TemplateLoginCredentialSourceIsSupported;
            if (_LoginCredentialsSourceEnabled) _LoginCredentialsSourceValue = (int)_RemoteTemplateService.TemplateLoginCredentialSource;

            if (_RemoteTemplateService.SystemNameOrAddress != null)
            {
                _NWServerNameEnabled = _RemoteTemplateService.SystemNameOrAddressIsSupported;
                if (_NWServerNameEnabled) _NWServerNameValue = _RemoteTemplateService.SystemNameOrAddress;
            }

            if (_RemoteTemplateService.SystemVolume != null)
            {
                _NWSystemVolumeEnabled = _RemoteTemplateService.SystemVolumeIsSupported;
                if (_NWSystemVolumeEnabled) _NWSystemVolumeValue = _RemoteTemplateService.SystemVolume;
            }

            if (_RemoteTemplateService.SystemTree != null)
            {
                _NWNDSTreeEnabled = _RemoteTemplateService.SystemTreeIsSupported;
                if (_NWNDSTreeEnabled) _NWNDSTreeValue = _RemoteTemplateService.SystemTree;
            }
            if (_RemoteTemplateService.SystemContext != null)
            {
                _NWNDSContextEnabled = _RemoteTemplateService.SystemContextIsSupported;
                if (_NWNDSContextEnabled) _NWNDSContextValue = _RemoteTemplateService.SystemContext;
            }

            if (_RemoteTemplateService.ShareName != null)
            {
                _SMBShareNameEnabled = _RemoteTemplateService.ShareNameIsSupported;
                if (_SMBShareNameEnabled) _SMBShareNameValue = _RemoteTemplateService.ShareName;
            }
        }
    }

    #endregion
    #region properties

    public bool CodewordSupported
    {
        get { return _CodewordSupported; }
        set { _CodewordSupported = value; }
    }
    

    /// <summary>
    /// Returns plain text, so its result should not be written back through PasswordValue without
    /// going through the setter's encryption.
    /// </summary>
    public string PasswordValuedecrption
    {
        get 
        {
            // The stored value is always the encrypted form, so this getter decrypts on every read
            // and PasswordValue returns the ciphertext.
            return Crypt.decryptString(_PWValue);
        }
    }
    public override string PasswordValue
    {
        get
        {
            return _PWValue;
        }
        set
        {
            // Empty input and the placeholder are both ignored, so assigning either leaves the
            // stored encrypted password unchanged; only a real new value replaces it.
            if (value != "" && value != PwPlaceholder)
            {
                string encryptedVal = Crypt.encryptString(value);
                // Once _Changed is true it stays true; otherwise it becomes true only when the new
                // ciphertext differs from the stored one, so re-entering the same password does
                // not mark the record changed if encryption gives the same output for the same
                // input.
                _Changed = (!_Changed) ? !(encryptedVal.Equals(_PWValue)) : _Changed;
                _PWValue = encryptedVal;
            }
        }
    }
    #endregion

    }
}
