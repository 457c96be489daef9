using System;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.Security;
using Obrefen.CWW.CWWLib.Interfaces;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SecurityManager
    {
        /// <summary>
        /// At this moment, don't expect to hear that there are multiple auth servers
        /// and only need to support one
        /// </summary>
        public static void AuthServerUpdateDevice(AuthServer authserver, NetworkAuthenticationServerType authType, ref SecurityService securityService, bool bConfigset,
            ref bool bAuthenticationServices)
        {
            // Each server type writes to its own family of slots on AuthenticationServices. The
            // slot is chosen by AuthServerIndex. For SMB (Active Directory and LDAP) and Kerberos,
            // indexes 0 to 8 are accepted: 0 is Primary and 1 to 8 are Alternate1 to Alternate8.
            // For NDS only 0 to 2 are accepted. Any other index leaves service null, and nothing
            // is written.
            switch (authType)
            {
                case NetworkAuthenticationServerType.KERBEROS_ACTIVE_DIRECTORY:
                case NetworkAuthenticationServerType.LDAP:
                    // bAuthenticationServices is set to true as soon as any field is enabled, even
                    // when the index matches no slot. Callers therefore learn that authentication
                    // settings were requested, not that one was written.
                    if (authserver.DomainEnabled || authserver.ServerEnabled || authserver.PortEnabled)
                    {
                        bAuthenticationServices = true;
                        AuthenticationSvrSmbService service = null;
                        if (authserver.AuthServerIndex == 0)
                            service = securityService.AuthenticationServices.SmbPrimary;
                        if (authserver.AuthServerIndex == 1)
                            service = securityService.AuthenticationServices.SmbAlternate1;
                        if (authserver.AuthServerIndex == 2)
                            service = securityService.AuthenticationServices.SmbAlternate2;
                        if (authserver.AuthServerIndex == 3)
                            service = securityService.AuthenticationServices.SmbAlternate3;
                        if (authserver.AuthServerIndex == 4)
                            service = securityService.AuthenticationServices.SmbAlternate4;
                        if (authserver.AuthServerIndex == 5)
                            service = securityService.AuthenticationServices.SmbAlternate5;
                        if (authserver.AuthServerIndex == 6)
                            service = securityService.AuthenticationServices.SmbAlternate6;
                        if (authserver.AuthServerIndex == 7)
                            service = securityService.AuthenticationServices.SmbAlternate7;
                        if (authserver.AuthServerIndex == 8)
                            service = securityService.AuthenticationServices.SmbAlternate8;
                        if (service != null)
                        {
                            // A read-only field is still written when bConfigset is true. The same
                            // "not read-only, or config set" test guards every assignment in this
                            // file.
                            if (authserver.DomainEnabled)
                                if (!service.AuthenticationDomainIsReadOnly || bConfigset)
                                    service.AuthenticationDomain = authserver.DomainValue;
                            if (authserver.ServerEnabled)
                                if (!service.SystemNameOrAddressIsReadOnly || bConfigset)
                                    service.SystemNameOrAddress = authserver.ServerValue;
                            if (authserver.PortEnabled)
                                if (!service.SystemNameOrAddressPortIsReadOnly || bConfigset)
                                    service.SystemNameOrAddressPort = authserver.PortValue;
                        }
                    }
                    break;
                // MIT and Microsoft Kerberos share one slot family. On top of realm, server and
                // port, they also carry a backup server and backup port, and each of those has its
                // own enable flag.
                case NetworkAuthenticationServerType.KERBEROS_MIT:
                case NetworkAuthenticationServerType.KERBEROS_MICROSOFT:
                    if (authserver.DomainEnabled || authserver.ServerEnabled
                        || authserver.PortEnabled || authserver.BackupServerEnabled
                        || authserver.BackupServerPortEnabled)
                    {
                        bAuthenticationServices = true;
                        AuthenticationSvrKerberosService service = null;
                        if (authserver.AuthServerIndex == 0)
                            service = securityService.AuthenticationServices.KerberosPrimary;
                        if (authserver.AuthServerIndex == 1)
                            service = securityService.AuthenticationServices.KerberosAlternate1;
                        if (authserver.AuthServerIndex == 2)
                            service = securityService.AuthenticationServices.KerberosAlternate2;
                        if (authserver.AuthServerIndex == 3)
                            service = securityService.AuthenticationServices.KerberosAlternate3;
                        if (authserver.AuthServerIndex == 4)
                            service = securityService.AuthenticationServices.KerberosAlternate4;
                        if (authserver.AuthServerIndex == 5)
                            service = securityService.AuthenticationServices.KerberosAlternate5;
                        if (authserver.AuthServerIndex == 6)
                            service = securityService.AuthenticationServices.KerberosAlternate6;
                        if (authserver.AuthServerIndex == 7)
                            service = securityService.AuthenticationServices.KerberosAlternate7;
                        if (authserver.AuthServerIndex == 8)
                            service = securityService.AuthenticationServices.KerberosAlternate8;
                        if (service != null)
                        {
                            // In Kerberos the domain value goes into ServerRealm, not into an
                            // AuthenticationDomain field.
                            if (authserver.DomainEnabled)
                                if (!service.ServerRealmIsReadOnly || bConfigset)
                                    service.ServerRealm = authserver.DomainValue;
                            // The server name here is guarded by the port's read-only flag,
                            // SystemNameOrAddressPortIsReadOnly, so its write follows the same
                            // condition as the port below.
                            if (authserver.ServerEnabled)
                                if (!service.SystemNameOrAddressPortIsReadOnly || bConfigset)
                                    service.SystemNameOrAddress = authserver.ServerValue;
                            if (authserver.PortEnabled)
                                if (!service.SystemNameOrAddressPortIsReadOnly || bConfigset)
                                    service.SystemNameOrAddressPort = authserver.PortValue;
                            if (authserver.BackupServerEnabled)
                                if (!service.BackupSystemNameOrAddressIsReadOnly || bConfigset)
                                    service.BackupSystemNameOrAddress = authserver.BackupServerValue;
                            if (authserver.BackupServerPortEnabled)
                                if (!service.BackupSystemNameOrAddressPortIsReadOnly || bConfigset)
                                    service.BackupSystemNameOrAddressPort = authserver.BackupServerPortValue;
                        }
                    }
                    break;
                // NDS uses tree and context instead of domain, server and port. Other enabled
                // fields on the AuthServer are ignored for this type.
                case NetworkAuthenticationServerType.NDS:
                    if (authserver.NDSTreeEnabled || authserver.NDSContextEnabled)
                    {
                        bAuthenticationServices = true;
                        AuthenticationSvrNdsService servicen = null;
                        if (authserver.AuthServerIndex == 0)
                            servicen = securityService.AuthenticationServices.NdsPrimary;
                        if (authserver.AuthServerIndex == 1)
                            servicen = securityService.AuthenticationServices.NdsAlternate1;
                        if (authserver.AuthServerIndex == 2)
                            servicen = securityService.AuthenticationServices.NdsAlternate2;
                        if (servicen != null)
                        {
                            if (authserver.NDSTreeEnabled)
                                if (!servicen.NdsTreeIsReadOnly || bConfigset)
                                    servicen.NdsTree = authserver.NDSTreeValue;
                            if (authserver.NDSContextEnabled)
                                if (!servicen.NdsContextIsReadOnly || bConfigset)
                                    servicen.NdsContext = authserver.NDSContextValue;
                        }
                    }
                    break;
                // Unknown server types change nothing and leave bAuthenticationServices as it was.
                default:
                    break;
            }
        }

        public static ConfigSetResults EipServiceAccessUpdateDevice(ServiceAccess serviceAccess, ref SecurityService securityService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults results = new ConfigSetResults();
            try
            {
                bool bUpdate = false;
                if (serviceAccess.CopyEnabled ||
                    serviceAccess.NetworkScanningEnabled ||
                    serviceAccess.EmailEnabled ||
                    serviceAccess.InternetFaxEnabled ||
                    serviceAccess.EmbeddedFaxEnabled ||
                    serviceAccess.SaveJobReprintEnabled ||
                    serviceAccess.ReprintSavedJobEnabled ||
                    serviceAccess.CustomServicesEnabled ||
                    serviceAccess.IDCardCopyEnabled)
                {
                    bUpdate = true;
                }

                // When none of the service-access flags is enabled, the device list is neither
                // touched nor applied, and results stays empty. The finally block then adds
                // nothing either, because every flag is false.
                if (bUpdate)
                {
                    //  Update       
                    EipServiceAccessList list = securityService.EipServiceAccessService.EipServiceAccessList;

                    // Each application in the device's list takes the user list for its own
                    // feature type. A feature whose flag is off keeps the value the device already
                    // holds. Types with no matching case are left untouched.
                    foreach (EipServiceAccessApplication eipApp in list)
                    {
                        switch (eipApp.EipServiceAccessType)
                        {
                            case EipServiceAccessType.FEATURETYPE_COPY:
                                if (serviceAccess.CopyEnabled)
                                    eipApp.UserList = serviceAccess.CopyValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_NETWORKSCAN:
                                if (serviceAccess.NetworkScanningEnabled)
                                    eipApp.UserList = serviceAccess.NetworkScanningValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_EMAIL:
                                if (serviceAccess.EmailEnabled)
                                    eipApp.UserList = serviceAccess.EmailValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_INETFAX:
                                if (serviceAccess.InternetFaxEnabled)
                                    eipApp.UserList = serviceAccess.InternetFaxValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_FAX:
                                if (serviceAccess.EmbeddedFaxEnabled)
                                    eipApp.UserList = serviceAccess.EmbeddedFaxValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_SAVEJOBREPRINT:
                                if (serviceAccess.SaveJobReprintEnabled)
                                    eipApp.UserList = serviceAccess.SaveJobReprintValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_REPRINTSAVEDJOB:
                                if (serviceAccess.ReprintSavedJobEnabled)
                                    eipApp.UserList = serviceAccess.ReprintSavedJobValue;
                                break;
                            case EipServiceAccessType.FEATURETYPE_CUSTOMSERVICES:
                                if (serviceAccess.CustomServicesEnabled)
                                    eipApp.UserList = serviceAccess.CustomServicesValue;
                                break;
                            // The local UI feature types have no counterpart in ServiceAccess and
                            // are left unchanged on purpose. Listing them here keeps them out of
                            // any later default handling.
                            case EipServiceAccessType.FEATURETYPE_LOCALUI:
                            case EipServiceAccessType.FEATURETYPE_LOCALUIADHOCFAX:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_ADHOCSCAN:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_DEVICECONFIGURATION:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_DEVICECONNECTIVITYANDNETWORKSETUP:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_DEVICELOGSQUERIES:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_FAX:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_IDCARDCOPY:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_MANAGEFAVORITES:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SAVEJOBREPRINT_CREATEEDITSECUREPRINTDOCUMENTS:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SAVEJOBREPRINT_DELETESECUREPRINTDOCUMENTS:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SAVEJOBREPRINT_REPRINTSECUREPRINTDOCUMENTS:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SAVEJOBS_CREATEEDITAUTHENTICATIONBASEDACCESSGROUPS:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SAVEJOBS_CREATEEDITPOLLABLESAMPLESAVEJOB:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SECURITYPRINT:
                            case EipServiceAccessType.FEATURETYPE_LOCALUI_SECURITYSCAN:
                                break;
                            // ID card copy is handled separately from
                            // FEATURETYPE_LOCALUI_IDCARDCOPY. Only this non-local type receives
                            // IDCardCopyValue.
                            case EipServiceAccessType.FEATURETYPE_IDCARDCOPY:
                                if (serviceAccess.IDCardCopyEnabled)
                                    eipApp.UserList = serviceAccess.IDCardCopyValue;
                                break;
                        }
                    }

                    if (bCompCheck)
                    {
                        // CheckCompliance and Apply replace the whole results collection rather
                        // than adding to it. Anything gathered before this point would be lost,
                        // which is why the missing-result fill-up happens afterwards in finally.
                        results = securityService.EipServiceAccessService.CheckCompliance();
                    }
                    else
                    {
                        results = securityService.EipServiceAccessService.Apply();
                    }
                }
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.EipServiceAccessUpdateDevice", e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.EipServiceAccessUpdateDevice", e);
            }
            finally
            {
                // This runs in finally, so it also runs after a caught ArgumentException or
                // NotSupportedException. In that case results may still be empty, and each enabled
                // property then gets a NotSupported/PermissionDenied entry. It also runs when the
                // device handled the apply but returned no entry for a property.
                if (serviceAccess.CopyEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_COPY);
                if (serviceAccess.NetworkScanningEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_NETWORKSCANNING);
                if (serviceAccess.EmailEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_EMAIL);
                if (serviceAccess.InternetFaxEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_INTERNETFAX);
                if (serviceAccess.EmbeddedFaxEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_EMBEDDEDFAX);
                if (serviceAccess.SaveJobReprintEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_SAVEJOBREPRINT);
                if (serviceAccess.ReprintSavedJobEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_REPRINTSAVEDJOB);
                if (serviceAccess.CustomServicesEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_CUSTOMSERVICES);
                if (serviceAccess.IDCardCopyEnabled)
                    CreateMissingResult(ref results, DeviceProperty.EIP_SERVICEACCESS_IDCARDCOPY);
            }
            return results;
        }

        /// <summary>
        /// Adds a placeholder result for a service-access property that produced no result of its
        /// own, so every enabled property is reported. The placeholder is built as
        /// USET_SERVICEACCESS, then its DeviceProperty is overwritten with the specific property.
        /// It is marked NotSupported with PermissionDenied. If a result for the property already
        /// exists, nothing is added, so calling this twice for the same property never duplicates
        /// it.
        /// </summary>
        private static void CreateMissingResult(ref ConfigSetResults results, DeviceProperty prop)
        {
            bool bFound = false;
            // Every result is scanned, not just up to the first match. Only presence matters, so
            // the number of matching entries has no effect.
            foreach (ConfigSetResult result in results)
            {
                if (result.DeviceProperty == prop)
                    bFound = true;
            }
            if (!bFound)
            {
                ConfigSetResult cr = new ConfigSetResult(DeviceProperty.USET_SERVICEACCESS);
                cr.ConfigurationResult = ConfigurationResult.NotSupported;
                cr.CommunicationResponse = CommunicationResponse.PermissionDenied;
                cr.DeviceProperty = prop;
                results.Add(cr);
            }
        }

        public static ConfigSetResults UserPermissionUpdateDevice(UserPermissions userPermissions, ref SecurityService securityService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults results = new ConfigSetResults();
            try
            {
                //  Only supporting Job Deletion
                if (userPermissions.JobDeletionEnabled)
                {
                    // Job deletion is only written when the device reports it as supported and not
                    // read-only. Unlike the other setters, bConfigset does not override the
                    // read-only flag here. Compliance check or apply still runs even when the
                    // write was skipped.
                    if (!securityService.AuthenticationServiceManagerService.JobDeletionIsReadOnly && securityService.AuthenticationServiceManagerService.JobDeletionSupported)
                    {
                        // JobDeletionValue is cast straight to UserPermission. It must hold a
                        // value that enum defines.
                        securityService.AuthenticationServiceManagerService.JobDeletionEnabled = (UserPermission)userPermissions.JobDeletionValue;
                    }
                    if (bCompCheck)
                    {
                        results.Add(securityService.AuthenticationServiceManagerService.CheckCompliance());
                    }
                    else
                    {
                        results.Add(securityService.AuthenticationServiceManagerService.Apply());
                    }
                }
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.UserPermissionUpdateDevice", e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.UserPermissionUpdateDevice", e);
            }
            return results;
        }

        public static ConfigSetResults AccessControlUpdateDevice(AccessControl accessControl, ref SecurityService securityService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults results = new ConfigSetResults();
            try
            {
                // The outer and inner tests on the same Enabled flag are equivalent, so removing
                // either one leaves the behaviour unchanged.
                if (accessControl.NetAccessEnabled)
                {
                    if (accessControl.NetAccessEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.EnabledIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.Enabled = accessControl.NetAccessValue;
                }
                if (accessControl.AuthMethodEnabled)
                {
                    if (accessControl.AuthMethodEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.AuthenticationMethodIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.AuthenticationMethod = (AuthenticationMethod802_1)accessControl.AuthMethodValue;
                }
                if (accessControl.UserNameEnabled)
                {
                    if (accessControl.UserNameEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.UserNameIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.UserName = accessControl.UserNameValue;
                }
                if (accessControl.CodewordEnabled)
                {
                    if (accessControl.CodewordEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.PasswordIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.Password = Crypt.decryptString(accessControl.CodewordValue);
                }
                if (accessControl.UserDataEncryptEnabled)
                {
                    if (accessControl.UserDataEncryptEnabled)
                        if (!securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsReadOnly || bConfigset)
                            securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryption = accessControl.UserDataEncryptValue;
                }
                if (accessControl.FIPS140Enabled)
                {
                    if (accessControl.FIPS140Enabled)
                        if (!securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsReadOnly || bConfigset)
                            securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140 = accessControl.FIPS140Value;
                }
                if (accessControl.IPSecEnabled)
                {
                    if (accessControl.IPSecEnabled)
                        if (!securityService.AuthenticationServices.IPsecEnablementService.IPSecEnablementIsReadOnly || bConfigset)
                            securityService.AuthenticationServices.IPsecEnablementService.IPSecEnablement = accessControl.IPSecValue ? TRiState1.enabled : TRiState1.disabled;
                }
                if (accessControl.TLSEncryptionEnabled)
                {
                    if (!securityService.AuthenticationServices.TLSEncryptionService.TLSEncryptionIsReadOnly || bConfigset)
                    {
                        securityService.AuthenticationServices.TLSEncryptionService.TLSEncryption = (TLSEncryptionType)accessControl.TLSEncryptionValue;
                    }
                }
                if (accessControl.IncludeTLS13Enabled)
                {
                    if (!securityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13IsReadOnly || bConfigset)
                        securityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13 = accessControl.IncludeTLS13Value ? TRiState1.enabled : TRiState1.disabled;
                }
                if (accessControl.TLSHashAlgorithmEnabled)
                    if (!securityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithmIsReadOnly || bConfigset)
                    {
                        securityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithm = (TLSMinSHAAlgorithmAllowed)accessControl.TLSHashAlgorithmValue;
                    }

                // This overload checks or applies all four services every time, even those with no
                // enabled setting. Compare the scored overload, which only includes the groups
                // that had something enabled.
                if (bCompCheck)
                {
                    results.Add(securityService.AuthenticationSrv802_1Service.CheckCompliance());
                    results.Add(securityService.AuthenticationServices.NonAuthServiceAccessService.CheckCompliance());
                    results.Add(securityService.AuthenticationServices.IPsecEnablementService.CheckCompliance());
                    results.Add(securityService.AuthenticationServices.TLSEncryptionService.CheckCompliance());
                }
                else
                {
                    results.Add(securityService.AuthenticationSrv802_1Service.Apply());
                    results.Add(securityService.AuthenticationServices.NonAuthServiceAccessService.Apply());
                    results.Add(securityService.AuthenticationServices.IPsecEnablementService.Apply());
                    results.Add(securityService.AuthenticationServices.TLSEncryptionService.Apply());
                }
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.AccessControlUpdateDevice", e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.AccessControlUpdateDevice", e);
            }
            return results;
        }

        /// <summary>
        /// This version of AccessControlUpdateDevice enhances the AccessControlUpdateDevice method by adding the concept of skipping a setting which is forbidden due device capability or a constraint set in db-configset library
        /// function.
        /// </summary>
        public static ConfigSetResults AccessControlUpdateDevice(AccessControl accessControl, ref SecurityService securityService, bool bConfigset, bool bCompCheck, bool skipNonCompliantSettings, int printerId)
        {
            ConfigSetResults results = new ConfigSetResults();
            ConfigSetDCFeatures configSetDCFeatures = new ConfigSetDCFeatures();
            bool is8021XSecurityAllowed = false;
            bool isSecurityAllowed = false;
            try
            {
                if (accessControl.NetAccessEnabled)
                {
                    // The IsScored flag is reset to true before each lookup. This matters because
                    // the service object is passed by ref and may still hold false from an earlier
                    // call. The flag then gates the write below.
                    securityService.AuthenticationSrv802_1Service.Enabled8021IsScored = true;

                    if (skipNonCompliantSettings)
                    {
                        // Only the 802.1X enable lookup passes the requested value, as a string
                        // via Convert.ToString, for example "True" or "False". The other lookups
                        // pass string.Empty, so their score cannot depend on the value.
                        int score = configSetDCFeatures.GetDCPropertyScore(printerId, (int)DeviceProperty.CRED_802_1X_ENABLED, Convert.ToString(accessControl.NetAccessValue));
                        if (score == 2)
                        {
                            ConfigSetResult result = new ConfigSetResult(DeviceProperty.CRED_802_1X_ENABLED);
                            result.ConfigurationResult = ConfigurationResult.NotSupported;
                            result.CommunicationResponse = CommunicationResponse.settingForbiddenByDB;
                            results.Add(result);
                            securityService.AuthenticationSrv802_1Service.Enabled8021IsScored = false;
                        }
                        else if (score == 3)
                        {
                            ConfigSetResult result = new ConfigSetResult(DeviceProperty.CRED_802_1X_ENABLED);
                            result.ConfigurationResult = ConfigurationResult.NotSupported;
                            result.CommunicationResponse = CommunicationResponse.settingForbiddenByDevice;
                            results.Add(result);
                            securityService.AuthenticationSrv802_1Service.Enabled8021IsScored = false;
                        }
                    }
                    if (securityService.AuthenticationSrv802_1Service.Enabled8021IsScored)
                        if (!securityService.AuthenticationSrv802_1Service.EnabledIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.Enabled = accessControl.NetAccessValue;

                    // The 802.1X group is marked for check or apply even when the score skipped
                    // the write. The service still reports its own result, alongside the forbidden
                    // entry added above.
                    is8021XSecurityAllowed = true;
                }
                if (accessControl.AuthMethodEnabled)
                {
                    if (accessControl.AuthMethodEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.AuthenticationMethodIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.AuthenticationMethod = (AuthenticationMethod802_1)accessControl.AuthMethodValue;

                    is8021XSecurityAllowed = true;
                }
                if (accessControl.UserNameEnabled)
                {
                    if (accessControl.UserNameEnabled)
                        if (!securityService.AuthenticationSrv802_1Service.UserNameIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.UserName = accessControl.UserNameValue;

                    is8021XSecurityAllowed = true;
                }
                if (accessControl.CodewordEnabled)
                {
                    securityService.AuthenticationSrv802_1Service.CodewordIsScored = true;
                    if (skipNonCompliantSettings)
                    {
                        int score = configSetDCFeatures.GetDCPropertyScore(printerId, (int)DeviceProperty.CRED_802_1X_PASSWORD_ENABLED, string.Empty);
                        if (score == 2)
                        {
                            ConfigSetResult result = new ConfigSetResult(DeviceProperty.CRED_802_1X_PASSWORD_ENABLED);
                            result.ConfigurationResult = ConfigurationResult.NotSupported;
                            result.CommunicationResponse = CommunicationResponse.settingForbiddenByDB;
                            results.Add(result);
                            securityService.AuthenticationSrv802_1Service.CodewordIsScored = false;
                        }
                        else if (score == 3)
                        {
                            ConfigSetResult result = new ConfigSetResult(DeviceProperty.CRED_802_1X_PASSWORD_ENABLED);
                            result.ConfigurationResult = ConfigurationResult.NotSupported;
                            result.CommunicationResponse = CommunicationResponse.settingForbiddenByDevice;
                            results.Add(result);
                            securityService.AuthenticationSrv802_1Service.CodewordIsScored = false;
                        }
                    }
                    if (securityService.AuthenticationSrv802_1Service.CodewordIsScored)
                        if (!securityService.AuthenticationSrv802_1Service.PasswordIsReadOnly || bConfigset)
                            securityService.AuthenticationSrv802_1Service.Password = Crypt.decryptString(accessControl.CodewordValue);

                    is8021XSecurityAllowed = true;
                }

                if (accessControl.UserDataEncryptEnabled)
                {
                    securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsScored = true;
                    // Data encryption is only scored when it is being turned on. A request to set
                    // it to false skips the lookup and is always written, subject to the read-only
                    // rule.
                    if (accessControl.UserDataEncryptValue == true)
                    {
                        if (skipNonCompliantSettings)
                        {
                            int score = configSetDCFeatures.GetDCPropertyScore(printerId, (int)DeviceProperty.USER_DATA_ENCRYPTION, string.Empty);
                            if (score == 2)
                            {
                                ConfigSetResult result = new ConfigSetResult(DeviceProperty.USER_DATA_ENCRYPTION);
                                result.ConfigurationResult = ConfigurationResult.NotSupported;
                                result.CommunicationResponse = CommunicationResponse.settingForbiddenByDB;
                                results.Add(result);
                                securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsScored = false;
                            }
                            else if (score == 3)
                            {
                                ConfigSetResult result = new ConfigSetResult(DeviceProperty.USER_DATA_ENCRYPTION);
                                result.ConfigurationResult = ConfigurationResult.NotSupported;
                                result.CommunicationResponse = CommunicationResponse.settingForbiddenByDevice;
                                results.Add(result);
                                securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsScored = false;
                            }
                        }
                    }
                    if (securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsScored)
                        if (!securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryptionIsReadOnly || bConfigset)
                            securityService.AuthenticationServices.NonAuthServiceAccessService.DataEncryption = accessControl.UserDataEncryptValue;

                    // isSecurityAllowed covers the non-auth, IPsec and TLS services together.
                    // Enabling any one of their settings causes all three to be checked or
                    // applied.
                    isSecurityAllowed = true;
                }

                if (accessControl.FIPS140Enabled)
                {
                    securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsScored = true;
                    // FIPS 140 follows the same pattern: only enabling is scored, and disabling
                    // bypasses the lookup.
                    if (accessControl.FIPS140Value == true)
                    {
                        if (skipNonCompliantSettings)
                        {
                            int score = configSetDCFeatures.GetDCPropertyScore(printerId, (int)DeviceProperty.FIPS_140_ENABLED, string.Empty);
                            if (score == 2)
                            {
                                ConfigSetResult result = new ConfigSetResult(DeviceProperty.FIPS_140_ENABLED);
                                result.ConfigurationResult = ConfigurationResult.NotSupported;
                                result.CommunicationResponse = CommunicationResponse.settingForbiddenByDB;
                                results.Add(result);
                                securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsScored = false;
                            }
                            else if (score == 3)
                            {
                                ConfigSetResult result = new ConfigSetResult(DeviceProperty.FIPS_140_ENABLED);
                                result.ConfigurationResult = ConfigurationResult.NotSupported;
                                result.CommunicationResponse = CommunicationResponse.settingForbiddenByDevice;
                                results.Add(result);
                                securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsScored = false;
                            }
                        }
                    }
                    if (securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsScored)
                        if (!securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140IsReadOnly || bConfigset)
                            securityService.AuthenticationServices.NonAuthServiceAccessService.FIPS140 = accessControl.FIPS140Value;

                    isSecurityAllowed = true;
                }

                if (accessControl.IPSecEnabled)
                {
                    if (accessControl.IPSecEnabled)
                        if (!securityService.AuthenticationServices.IPsecEnablementService.IPSecEnablementIsReadOnly || bConfigset)
                            securityService.AuthenticationServices.IPsecEnablementService.IPSecEnablement = accessControl.IPSecValue ? TRiState1.enabled : TRiState1.disabled;

                    isSecurityAllowed = true;
                }

                if (accessControl.TLSEncryptionEnabled)
                {
                    if (!securityService.AuthenticationServices.TLSEncryptionService.TLSEncryptionIsReadOnly || bConfigset)
                    {
                        securityService.AuthenticationServices.TLSEncryptionService.TLSEncryption = (TLSEncryptionType)accessControl.TLSEncryptionValue;
                    }

                    isSecurityAllowed = true;
                }
                if (accessControl.IncludeTLS13Enabled)
                {
                    if (!securityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13IsReadOnly || bConfigset)
                        securityService.AuthenticationServices.TLSEncryptionService.IncludeTLS13 = accessControl.IncludeTLS13Value ? TRiState1.enabled : TRiState1.disabled;

                    isSecurityAllowed = true;
                }
                if (accessControl.TLSHashAlgorithmEnabled)
                    if (!securityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithmIsReadOnly || bConfigset)
                    {
                        securityService.AuthenticationServices.TLSEncryptionService.TLSHashAlgorithm = (TLSMinSHAAlgorithmAllowed)accessControl.TLSHashAlgorithmValue;
                        // Here, unlike the other settings, the group flag is set only when the
                        // hash algorithm was actually written. A read-only field with bConfigset
                        // false does not, on its own, pull in the group.
                        isSecurityAllowed = true;
                    }

                // With nothing enabled, both group flags stay false. No service is checked or
                // applied, and only forbidden-setting entries, if any, are returned.
                if (bCompCheck)
                {
                    // The 802.1X service goes first, then non-auth, IPsec and TLS. Results are
                    // added in that order, both when checking compliance and when applying.
                    if (is8021XSecurityAllowed)
                        results.Add(securityService.AuthenticationSrv802_1Service.CheckCompliance());

                    if (isSecurityAllowed)
                    {
                        results.Add(securityService.AuthenticationServices.NonAuthServiceAccessService.CheckCompliance());
                        results.Add(securityService.AuthenticationServices.IPsecEnablementService.CheckCompliance());
                        results.Add(securityService.AuthenticationServices.TLSEncryptionService.CheckCompliance());
                    }
                }
                else
                {
                    if (is8021XSecurityAllowed)
                        results.Add(securityService.AuthenticationSrv802_1Service.Apply());

                    if (isSecurityAllowed)
                    {
                        results.Add(securityService.AuthenticationServices.NonAuthServiceAccessService.Apply());
                        results.Add(securityService.AuthenticationServices.IPsecEnablementService.Apply());
                        results.Add(securityService.AuthenticationServices.TLSEncryptionService.Apply());
                    }
                }
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException and NotSupportedException are logged and swallowed.
                // Results gathered up to the throw are returned as they are, and any other
                // exception type propagates to the caller.
                ErrorLog.getInstance().logError("SecurityManager.AccessControlUpdateDevice", e);
            }
            catch (NotSupportedException e)
            {
                ErrorLog.getInstance().logError("SecurityManager.AccessControlUpdateDevice", e);
            }
            return results;
        }
    }
}
