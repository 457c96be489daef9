using System;
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib.Interfaces;


namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    public partial class SecurityManager
    {
        private static IConfigSetDCFeatures m_configSetDCFeatures = null;
        /// <summary>The scoring lookup the disable-service checks share; SecurityManager.DisableServices creates it on first use.</summary>
        private static IConfigSetDCFeatures ConfigSetDCFeatures
        {
            get { return m_configSetDCFeatures; }
            set { m_configSetDCFeatures = value; }
        }

        private static object _locker = new object();

        /// <summary>
        /// Builds the certificate-subject settings and the minimum key length, then checks or
        /// applies them. When skipNonCompliantSettings is true, the device's support for the
        /// certificate fields is looked up first, and unsupported or read-only fields are reported
        /// instead of written. The minimum key length step runs independently of the certificate
        /// step.
        /// </summary>
        public static ConfigSetResults DigitalCertUpdateDevice(DigitalCert digitalcert, ref SecurityService securityservice, bool bConfigSet, bool bCompCheck, int printerID = 0, bool skipNonCompliantSettings = false)
        {
            ConfigSetResults results = new ConfigSetResults();

            ConfigSetDCFeatures configSetDCFeatures = new ConfigSetDCFeatures();

            if (digitalcert.CreateNewEnabled)
            {
                bool updateCertOnDevice = true;

                // The feature score is read only when skipping is requested. Otherwise the
                // certificate is always sent, and the service reports any device-side failure
                // itself.
                if (skipNonCompliantSettings)
                {
                    // Only the email-address property is scored, and its score stands for all
                    // seven certificate-subject fields. Any score other than NotSupported or
                    // ReadOnly lets the update go ahead.
                    int dcPropertyScore = configSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.SECURITY_CERT_46_EMAIL_ADDRESS, string.Empty);
                    if (dcPropertyScore == (int)ConfigSetDCFeatureScore.NotSupported)
                    {
                        // Each of the seven fields gets its own Failed result, so the report lists
                        // every field that was not written even though one score decided it.
                        ConfigSetResult result = null;

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_46_EMAIL_ADDRESS);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_51_ORGANIZATION_NAME);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_52_ORGANIZATION_UNIT);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_53_STATE_OR_PROVINCE_NAME);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_54_COUNTRY_CODE);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_55_LOCALITY);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_56_DAYS_VALID);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                        results.Add(result);

                        // Clearing this flag skips the whole certificate update, including
                        // IsEnforce, which has no result entry above.
                        updateCertOnDevice = false;
                    }
                    else if (dcPropertyScore == (int)ConfigSetDCFeatureScore.ReadOnly)
                    {
                        // This is the same seven-field report as above, but with a not-writable
                        // response instead of not-supported.
                        ConfigSetResult result = null;

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_46_EMAIL_ADDRESS);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_51_ORGANIZATION_NAME);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_52_ORGANIZATION_UNIT);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_53_STATE_OR_PROVINCE_NAME);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_54_COUNTRY_CODE);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_55_LOCALITY);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        result = new ConfigSetResult(DeviceProperty.SECURITY_CERT_56_DAYS_VALID);
                        result.ConfigurationResult = ConfigurationResult.Failed;
                        result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                        results.Add(result);

                        updateCertOnDevice = false;
                    }
                }

                // All fields are set on the service before the single CheckCompliance or Apply
                // call, because that call sends or compares them together.
                if (updateCertOnDevice)
                {
                    securityservice.DigitalCertificateService.CountryCode = digitalcert.CountryCode;
                    securityservice.DigitalCertificateService.StateName = digitalcert.State;
                    securityservice.DigitalCertificateService.Locality = digitalcert.Locality;
                    securityservice.DigitalCertificateService.OrganizationName = digitalcert.OrgName;
                    securityservice.DigitalCertificateService.OrganizationUnit = digitalcert.OrgUnit;
                    securityservice.DigitalCertificateService.EmailAddress = digitalcert.EmailAddress;
                    securityservice.DigitalCertificateService.DaysOfValidity = digitalcert.DaysValid;
                    securityservice.DigitalCertificateService.IsEnforce = digitalcert.IsEnforce;

                    // Exactly one result is added for the whole certificate, unlike the seven
                    // per-field results used when it is skipped.
                    if (bCompCheck)
                        results.Add(securityservice.DigitalCertificateService.CheckCompliance());
                    else
                        results.Add(securityservice.DigitalCertificateService.Apply());
                }
            }


            // && binds tighter than the non-short-circuit |, so this reads as (enabled &&
            // !read-only) | bConfigSet. With bConfigSet true the block runs even when the
            // key-length setting is not enabled in the rule set. Because | does not short-circuit,
            // the read-only property is always read.
            if (digitalcert.MinEncryptionKeyLengthEnable && !securityservice.DigitalCertificateLenService.MinEncryptionKeyLengthIsReadOnly | bConfigSet)
            {
                // The stored integer is cast straight to EncryptionKeyLength, so it must hold a
                // value of that enum.
                securityservice.DigitalCertificateLenService.MinEncryptionKeyLength = (EncryptionKeyLength)digitalcert.MinEncryptionKeyLengthValue;
                if (bCompCheck)
                {
                    results.Add(securityservice.DigitalCertificateLenService.CheckCompliance());
                }
                else
                {
                    results.Add(securityservice.DigitalCertificateLenService.Apply());
                }
            }

            // This is empty when neither the certificate nor the key length was processed.
            return results;
        }

        /// <summary>
        /// This method update the device with the values set in the ruleset
        /// </summary>
        /// <param name="obrefenSecureAccess">the obrefenSecureAccess object contains the ruleSet setting</param>
        /// <param name="securityService">The security service to be updated in the device</param>
        /// <param name="configSet">if true the settings are set even when the device reports them as read-only</param>
        /// <param name="compCheck">if true it does compliance check otherwise it applies the settings</param>
        /// <returns>the ConfigSetResutls of the execution </returns>
        public static ConfigSetResults ObrefenSecureAccessUpdateDevice(ObrefenSecureAccess obrefenSecureAccess, ref SecurityService securityService, bool configSet, bool compCheck)
        {
            // This starts empty and is replaced, not appended to, by the service's result set. It
            // is returned empty if nothing was enabled or an exception was caught.
            ConfigSetResults compResults = new ConfigSetResults();
            // This is set for every enabled setting, even when a read-only value was left
            // unassigned. Checking or applying then still runs and reports the device's current
            // value for it.
            bool updateObrefenSecureAccess = false;
            try
            {
                if (obrefenSecureAccess.AccountingInformationEnabled)
                {
                    // | evaluates both operands, so the read-only flag is read even when configSet
                    // is true. configSet forces the write regardless of that flag.
                    if (!securityService.ObrefenSecureAccessService.AccountingInformationIsReadOnly | configSet)
                        securityService.ObrefenSecureAccessService.AccountingInformation = (ObrefenSecureAccessAccountingType)obrefenSecureAccess.AccountingInformationValue;
                    updateObrefenSecureAccess = true;
                }

                if (obrefenSecureAccess.DeviceLoginOptionEnabled)
                {
                    if ((!securityService.ObrefenSecureAccessService.DeviceLoginIsReadOnly) | configSet)
                        securityService.ObrefenSecureAccessService.DeviceLogin = (ObrefenSecureAccessLoginType)obrefenSecureAccess.DeviceLoginOptionValue;
                    updateObrefenSecureAccess = true;
                }
                if (obrefenSecureAccess.DeviceLoginPromptEnabled)
                {
                    if ((!securityService.ObrefenSecureAccessService.DefaultPromptIsReadOnly) | configSet)
                        securityService.ObrefenSecureAccessService.DefaultPrompt = obrefenSecureAccess.DeviceLoginPromptValue;
                    updateObrefenSecureAccess = true;
                }

                if (obrefenSecureAccess.DeviceLoginTitleEnabled)
                {
                    if ((!securityService.ObrefenSecureAccessService.DefaultTitleIsReadOnly) | configSet)
                        securityService.ObrefenSecureAccessService.DefaultTitle = obrefenSecureAccess.DeviceLoginTitleValue;
                    updateObrefenSecureAccess = true;
                }
                if (obrefenSecureAccess.ServerAddressEnabled)
                {
                    if ((!securityService.ObrefenSecureAccessService.SystemNameOrAddressIsReadOnly) | configSet)
                        securityService.ObrefenSecureAccessService.SystemNameOrAddress = obrefenSecureAccess.ServerAddressValue;
                    updateObrefenSecureAccess = true;
                }

                if (obrefenSecureAccess.ServerPortEnabled)
                {
                    if ((!securityService.ObrefenSecureAccessService.SystemNameOrAddressPortIsReadOnly) | configSet)
                        securityService.ObrefenSecureAccessService.SystemNameOrAddressPort = obrefenSecureAccess.ServerPortValue;
                    updateObrefenSecureAccess = true;
                }

                // With no setting enabled, the device is neither checked nor written, and an empty
                // result set is returned.
                if (updateObrefenSecureAccess)
                {
                    if (compCheck)
                        compResults = securityService.ObrefenSecureAccessService.CheckCompliance();
                    else
                        compResults = securityService.ObrefenSecureAccessService.Apply();
                }
            }
            catch (System.ArgumentException argExcep)
            {
                // Argument and not-supported failures are only logged. The caller receives
                // whatever results were assigned before the exception, which is normally none.
                ErrorLog.getInstance().logError("SecurityManager.ObrefenSecureAccessUpdateDevice", argExcep);

           }


            catch (System.NotSupportedException notSupExp)
            {
                ErrorLog.getInstance().logError("SecurityManager.ObrefenSecureAccessUpdateDevice", notSupExp);

             }

            return compResults;
        }

        /// <summary>
        /// Handles the embedded security agent's level and registered server, then the audit-log
        /// settings. The two parts are independent. A failure in the first is logged and does not
        /// stop the second, and both add to the same result set.
        /// </summary>
        public static ConfigSetResults McAfeeUpdateDevice(McAfee mcAfee, ref SecurityService securityService, bool bConfigSet, bool bCompCheck, int printerID, bool? skipNonCompliantSettings = null)
        {
            if (mcAfee == null)
            {
                throw new ApplicationException("mcAfee is null");
            }
            if (securityService == null)
            {
                throw new ApplicationException("securityService is null");
            }

            ConfigSetResults results = new ConfigSetResults();
            try
            {
                bool skipEmbedSecurity = false;

                // The device is contacted only when the security level or the registered server is
                // requested. Otherwise this section adds nothing.
                if (mcAfee.SecurityLevelEnabled || mcAfee.RegisteredServerEnabled)
                    skipEmbedSecurity = true;

                if (skipEmbedSecurity)
                {
                    // The printer record supplies the IP address used for both the read and the
                    // write.
                    Obrefen.CWW.CWWLib.ConfigurationSet.Printer myPrinter = new Obrefen.CWW.CWWLib.ConfigurationSet.Printer(Convert.ToInt32(printerID));

                    string printerIP = myPrinter.p_ipAddress;
                    // These locals are overwritten by the read below. If the read fails they keep
                    // these initial values, and the error results then show the unknown level and
                    // an empty server.
                    String registeredServer = "";
                    EmbedSecurityServiceConfig currentServiceConfig = EmbedSecurityServiceConfig.SDE_UNKNOWN;
                    bool connectionEnabled = false;
                    EPOServerStatus serverStatus = EPOServerStatus.SDE_UNKNOWN;

                    String currentRegisteredServer = "";
                    EmbedSecurityServiceConfig currentSecLevel = EmbedSecurityServiceConfig.SDE_UNKNOWN;

                    // The current configuration is read first. The write sends back all four
                    // values, so values the rule set does not change must be passed through
                    // unchanged.
                    bool configAvailable = Obrefen.CWW.CWWLib.SecurityAlert.GetEmbeddedSecurityConfiguration(printerIP, ref currentServiceConfig, ref serverStatus, ref connectionEnabled, ref registeredServer);
                    // The values read from the device are kept separately, because the write
                    // variables are overwritten with the requested values and the old values are
                    // still needed for the results.
                    currentRegisteredServer = registeredServer;
                    currentSecLevel = currentServiceConfig;

                    bool SkipSettingsForAttributes = false;
                    // A null or false flag means no feature-score lookup is done. Only the
                    // security level is scored, and the registered server is never skipped here.
                    if (skipNonCompliantSettings != null && skipNonCompliantSettings == true)
                    {
                        ConfigSetDCFeatures configSetDCFeatures = new ConfigSetDCFeatures();
                        // The requested level is passed as a string so the score can depend on the
                        // specific value as well as on the property.
                        int dcPropertyScore = configSetDCFeatures.GetDCPropertyScore(printerID, (int)DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, mcAfee.SecurityLevelValue.ToString());
                        if (dcPropertyScore == (int)ConfigSetDCFeatureScore.NotSupported)
                        {
                            ConfigSetResult configSetResult = new ConfigSetResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING);
                            configSetResult.ConfigurationResult = ConfigurationResult.Failed;
                            configSetResult.CommunicationResponse = CommunicationResponse.GENERIC_FEATURE_NOT_SUPPORTED;
                            results.Add(configSetResult);
                            // The level is reported once here and is excluded from both writing
                            // and reporting below. The registered server is still processed.
                            SkipSettingsForAttributes = true;
                        }
                        else if (dcPropertyScore == (int)ConfigSetDCFeatureScore.ReadOnly)
                        {
                            ConfigSetResult result = null;
                            result = new ConfigSetResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING);
                            result.ConfigurationResult = ConfigurationResult.Failed;
                            result.CommunicationResponse = CommunicationResponse.GENERIC_SETTING_NOT_WRITABLE;
                            results.Add(result);
                            SkipSettingsForAttributes = true;
                        }
                    }

                    if (configAvailable)
                    {
                        if (!bCompCheck)    //ConfigSet
                        {
                            // This is true when skipping was not requested, or when it was
                            // requested and the level scored as writable and supported.
                            if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                            {
                                if (mcAfee.SecurityLevelEnabled)
                                    currentServiceConfig = (Obrefen.CWW.CWWLib.EmbedSecurityServiceConfig)mcAfee.SecurityLevelValue;
                            }
                            if (mcAfee.RegisteredServerEnabled)
                                registeredServer = mcAfee.RegisteredServerValue;

                            try
                            {
                                // The level, the status, the connection flag and the server go in
                                // one call. If the level is skipped, the level just read is
                                // written back unchanged.
                                bool outcome = SecurityAlert.SetEmbeddedSecurityConfiguration(printerIP, currentServiceConfig, serverStatus, connectionEnabled, registeredServer);

                                if (outcome)
                                {
                                    if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                                    {
                                        // The old value is the level read from the device and the
                                        // new value is the level that was sent.
                                        if (mcAfee.SecurityLevelEnabled)
                                            results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Passed, currentSecLevel.ToString(), currentServiceConfig.ToString()));
                                    }
                                    if (mcAfee.RegisteredServerEnabled)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Passed, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(registeredServer)));
                                }
                                else
                                {
                                    if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                                    {
                                        if (mcAfee.SecurityLevelEnabled)
                                            results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Error, currentSecLevel.ToString(), currentSecLevel.ToString()));
                                    }
                                    if (mcAfee.RegisteredServerEnabled)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Error, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                                }
                            }
                            catch (InvalidOperationException)
                            {
                                // Exceptions from the write are turned into communication-failure
                                // results rather than passed on to the caller.
                                if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                                {
                                    if (mcAfee.SecurityLevelEnabled)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, currentSecLevel.ToString(), currentSecLevel.ToString()));
                                }
                                if (mcAfee.RegisteredServerEnabled)
                                    results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                            }
                            catch (ArgumentException)
                            {
                                if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                                {
                                    if (mcAfee.SecurityLevelEnabled)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, currentSecLevel.ToString(), currentSecLevel.ToString()));
                                }
                                if (mcAfee.RegisteredServerEnabled)
                                    results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                            }
                            catch (NotSupportedException)
                            {
                                if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                                {
                                    if (mcAfee.SecurityLevelEnabled)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, currentSecLevel.ToString(), currentSecLevel.ToString()));
                                }
                                if (mcAfee.RegisteredServerEnabled)
                                    results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                            }
                        }
                        else //Compliance Check
                        {
                            if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                            {
                                if (mcAfee.SecurityLevelEnabled)
                                {
                                    // The level is compared as an integer against the stored rule
                                    // value.
                                    if ((int)currentSecLevel == mcAfee.SecurityLevelValue)
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Passed, currentSecLevel.ToString(), currentSecLevel.ToString()));
                                    else
                                        results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_RESPONSE_NON_COMPLIANT, ConfigurationResult.Failed, currentSecLevel.ToString(), ((EmbedSecurityServiceConfig)mcAfee.SecurityLevelValue).ToString()));
                                }
                            }

                            if (mcAfee.RegisteredServerEnabled)
                            {
                                // The full stored strings are compared exactly, including scheme
                                // and path. Only the host part is shown in the result, so two
                                // results can show the same host yet differ.
                                if (currentRegisteredServer == mcAfee.RegisteredServerValue)
                                    results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_RESPONSE_SUCCESSFUL, ConfigurationResult.Passed, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                                else
                                    results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_RESPONSE_NON_COMPLIANT, ConfigurationResult.Failed, ExtractDomainNameFromURL((currentRegisteredServer)), ExtractDomainNameFromURL((mcAfee.RegisteredServerValue))));
                            }
                        }
                    }
                    else
                    {
                        // When the current configuration could not be read, the requested settings
                        // are reported as communication failures, and no write or compliance check
                        // is attempted.
                        if (skipNonCompliantSettings == null || SkipSettingsForAttributes is false)
                        {
                            if (mcAfee.SecurityLevelEnabled)
                                results.Add(CreateResult(DeviceProperty.MCAFEE_110_SECLEVEL_GIVEN_A_STRING, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, currentSecLevel.ToString(), currentSecLevel.ToString()));
                        }
                        if (mcAfee.RegisteredServerEnabled)
                            results.Add(CreateResult(DeviceProperty.MCAFEE_111_REGISTERED_SERVERS, CommunicationResponse.GENERIC_COMM_FAILURE, ConfigurationResult.Error, ExtractDomainNameFromURL(currentRegisteredServer), ExtractDomainNameFromURL(currentRegisteredServer)));
                    }
                }
            }
            catch (ArgumentException argExcep)
            {
                // A logged exception leaves the results added so far in place, and execution
                // continues with the audit-log settings.
                ErrorLog.getInstance().logError("SecurityManager.McAfeeUpdateDevice", argExcep);
            }
            catch (NotSupportedException notSupExp)
            {
                ErrorLog.getInstance().logError("SecurityManager.McAfeeUpdateDevice", notSupExp);
            }

            // Every audit-log property below is set on the service, and then one CheckCompliance
            // or Apply call handles them together.
            bool updateMcAfee = false;
            if (mcAfee.AuditLogRemoteTransferEnabled)
            {
                // This does not depend on the read-only flags or on bConfigSet. The service is
                // given the value whether or not the device can write it.
                securityService.AuditLogService.AuditLogRemoteTransferEnabled = mcAfee.AuditLogRemoteTransferEnabledValue;
                updateMcAfee = true;
            }
	    // The destination details are sent only when remote transfer is both enabled in the rule
	    // set and switched on. Otherwise the values already on the service are left as they are.
	    if (mcAfee.HostNameandPortEnabled && mcAfee.AuditLogRemoteTransferEnabledValue && mcAfee.AuditLogRemoteTransferEnabled)
            {
                securityService.AuditLogService.HostNameandPort = mcAfee.HostNameandPortValue;
                updateMcAfee = true;
            }
            if (mcAfee.IPAddressandPortEnabled && mcAfee.AuditLogRemoteTransferEnabledValue && mcAfee.AuditLogRemoteTransferEnabled)
            {
                securityService.AuditLogService.IPAddressandPort = mcAfee.IPAddressandPortValue;
                updateMcAfee = true;
            }
            if (mcAfee.PathEnabled && mcAfee.AuditLogRemoteTransferEnabledValue && mcAfee.AuditLogRemoteTransferEnabled)
            {
                securityService.AuditLogService.Path = mcAfee.PathValue;
                updateMcAfee = true;
            }
            if (mcAfee.LoginNameEnabled && mcAfee.AuditLogRemoteTransferEnabledValue && mcAfee.AuditLogRemoteTransferEnabled)
            {
                securityService.AuditLogService.LoginName = mcAfee.LoginNameValue;
                updateMcAfee = true;
            }
            if (mcAfee.CodewordEnabled && mcAfee.AuditLogRemoteTransferEnabledValue && mcAfee.AuditLogRemoteTransferEnabled)
            {
                // The codeword is stored encrypted in the rule set and is decrypted just before it
                // is handed to the service.
                securityService.AuditLogService.Password = Crypt.decryptString(mcAfee.CodewordValue);
                updateMcAfee = true;
            }
            if (mcAfee.AuditLogTransferScheduleEnabled)
            {
                securityService.AuditLogService.AuditLogTransferScheduleEnabled = mcAfee.AuditLogTransferScheduleEnabledValue;
                updateMcAfee = true;
            }
            // The schedule time is sent only when the schedule is enabled in the rule set and
            // switched on.
            if (mcAfee.AuditLogTransferScheduleTimeEnabled && mcAfee.AuditLogTransferScheduleEnabled && mcAfee.AuditLogTransferScheduleEnabledValue) 
            {
                securityService.AuditLogService.AuditLogTransferSchedule = mcAfee.AuditLogTransferScheduleTimeValue;
                updateMcAfee = true;
            }
            if (mcAfee.AuditLogOnEnabled)

            {
                securityService.AuditLogService.AuditLogOnMachineEnabled = mcAfee.AuditLogOnValue;
                updateMcAfee = true;
            }
            try
            {
                // When no audit-log setting is enabled, no audit-log result is added.
                if (updateMcAfee)
                {
                    if (bCompCheck)
                    {
                        results.Add(securityService.AuditLogService.CheckCompliance());
                    }
                    else
                    {
                        results.Add(securityService.AuditLogService.Apply());
                    }
                }
            }
            catch (ArgumentException argExeption)
            {
                // Failures here are only logged, so the returned set may hold results from the
                // security-agent step alone.
                ErrorLog.getInstance().logError("SecurityManger.McAfeeUpdateDevice.AuditLog", argExeption);
            }
            catch (NotSupportedException notSup)
            {
                ErrorLog.getInstance().logError("SecurityManger.McAfeeUpdateDevice.AuditLog", notSup);
            }

            return results;
        }


        /// <summary>
        /// Builds one result with both the previous value and the value that was requested or sent.
        /// </summary>
        private static ConfigSetResult CreateResult(DeviceProperty prop, CommunicationResponse commResp, ConfigurationResult confResult, string oldValue, string newValue)
        {
            ConfigSetResult result = new ConfigSetResult(prop);
            result.CommunicationResponse = commResp;
            result.OldValue = oldValue;
            result.NewValue = newValue;
            result.ConfigurationResult = confResult;
            return result;
        }
        private static string ExtractDomainNameFromURL(string Url)
        {
            if (Url.Contains("://"))
                Url = Url.Split(new string[] { "://" }, 2, StringSplitOptions.None)[1];
            return Url.Split('/')[0];
        }
        /// <summary>
        /// Each enabled port flag is set on the service, then one CheckCompliance or Apply call
        /// covers all of them. bConfigSet is not used, so read-only status is not considered here.
        /// </summary>
        public static ConfigSetResults USBPortSecurityUpdateDevice(USBPortSecurity usbPortSecurity, ref SecurityService securityService, bool bConfigSet, bool bCompCheck)
        {
            ConfigSetResults results = new ConfigSetResults();


            bool updateUSBPortSecurity = false;


            if (usbPortSecurity.FrontUSBPortEnabled)
            {
                securityService.UsbService.IsFrontUsbEnabled = usbPortSecurity.FrontUSBPortValue;
                updateUSBPortSecurity = true;
            }

            if (usbPortSecurity.RearUSBPortEnabled)
            {
                securityService.UsbService.IsRearUsbEnabled = usbPortSecurity.RearUSBPortValue;
                updateUSBPortSecurity = true;
            }

            if (usbPortSecurity.Rear1USBPortEnabled)
            {
                securityService.UsbService.IsRear1UsbEnabled = usbPortSecurity.Rear1USBPortValue;
                updateUSBPortSecurity = true;
            }
            if (usbPortSecurity.Rear2USBPortEnabled)
            {
                securityService.UsbService.IsRear2UsbEnabled = usbPortSecurity.Rear2USBPortValue;
                updateUSBPortSecurity = true;
            }
            if (usbPortSecurity.FrontMainUSBPortEnabled)
            {
                securityService.UsbService.IsFrontMainUsbEnabled = usbPortSecurity.FrontMainUSBPortValue;
                updateUSBPortSecurity = true;
            }
            if (usbPortSecurity.FrontAuxiliaryUSBportEnabled)
            {
                securityService.UsbService.IsFrontAuxiliaryUsbEnabled = usbPortSecurity.FrontAuxiliaryUSBportValue;
                updateUSBPortSecurity = true;
            }


            try
            {
                // With no port setting enabled, the device is not contacted and an empty set is
                // returned.
                if (updateUSBPortSecurity)
                {
                    if (bCompCheck)
                    {

                        results.Add(securityService.UsbService.CheckCompliance());
                    }
                    else
                    {
                        results.Add(securityService.UsbService.Apply());
                    }
                }
            }
            catch (ArgumentException argExeption)
            {
                // Failures are logged and an empty result set is returned instead of throwing.
                ErrorLog.getInstance().logError("SecurityManger.USBPortSecurityUpdateDevice", argExeption);
            }
            catch (NotSupportedException notSup)
            {
                ErrorLog.getInstance().logError("SecurityManger.USBPortSecurityUpdateDevice", notSup);
            }
            return results;
        }

        private void UpdatePolicyStatus(int policyID, bool IsEnabled, int intervalType, int interval, bool schedCurrentPolicy)
        { }
    }

}
