using System.ServiceModel;

using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    public partial class ScanServiceManager
    {
        /// <summary>
        /// Copies each enabled scan-to-mailbox setting from the stored set onto the device service,
        /// then either applies it or checks the device against it, depending on bCompCheck.
        /// </summary>
        public static ConfigSetResults ScanToMailboxUpdateDevice(ScanToMailbox scanToMailbox, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults FinalResults = new ConfigSetResults();
            bool bUpdated = false;
            if(scanToMailbox.ScanToMailboxEnabled)
            {
                // The write goes through when the device reports the property as writable, or
                // whenever the run comes from a config set; the same test guards every property
                // below.
                if(!scanServiceServices.ScanToMailBoxService.EnabledIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.Enabled = scanToMailbox.ScanToMailboxValue;
                bUpdated = true;
            }
            if(scanToMailbox.PrintFromMailboxEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.PrintFromMailboxEnabledIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.PrintFromMailboxEnabled = scanToMailbox.PrintFromMailboxValue;
                bUpdated = true;
            }
            if(scanToMailbox.ViewMailboxesScanTabEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.ViewMailBoxesIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.ViewMailBoxes = scanToMailbox.ViewMailboxesScanTabValue;
                bUpdated = true;
            }
            if(scanToMailbox.DeleteDefaultPublicFolderFilesEnabled)
            {
                // The cleanup schedule is edited in place on the object read from the service and
                // then assigned back, so fields not set here keep their device values.
                MailBoxCleanUpSchedule tmp = scanServiceServices.ScanToMailBoxService.CleanupPublicFolderAge;
                // When the service exposes no schedule object, nothing is written, but the block
                // still counts as an update, so Apply or CheckCompliance still runs.
                if (tmp != null)
                {
                    tmp.ScheduleValue = scanToMailbox.DeleteDefaultPublicFolderFilesOlderThanValue;
                    // The unit of measure is cast straight to ScheduleType, so the stored numbers
                    // must match that enum's values.
                    tmp.ScheduleType = (ScheduleType)scanToMailbox.DeleteDefaultPublicFolderFilesOlderThanUom;
                    scanServiceServices.ScanToMailBoxService.CleanupPublicFolderAge = tmp;
                }
                bUpdated = true;
            }
            if(scanToMailbox.DeleteCreatedFolderFilesEnabled)
            {
                MailBoxCleanUpSchedule tmp = scanServiceServices.ScanToMailBoxService.CleanupPrivateFolderAge;
                if (tmp != null)
                {
                    tmp.ScheduleValue = scanToMailbox.DeleteCreatedFolderFilesOlderThanValue;
                    tmp.ScheduleType = (ScheduleType)scanToMailbox.DeleteCreatedFolderFilesOlderThanUom;
                    scanServiceServices.ScanToMailBoxService.CleanupPrivateFolderAge = tmp;
                }
                bUpdated = true;
            }
            if(scanToMailbox.FolderFilesCleanupTimeEnabled)
            {
                // This group is gated by bCompCheck rather than bConfigset, so during a compliance
                // check the cleanup schedule is always compared even when the device marks it
                // read-only.
                if(!scanServiceServices.ScanToMailBoxService.ScheduledCleanUpTimeIsReadOnly | bCompCheck)
                {
                    // A selection of 0 means daily and anything else means hourly; the schedule
                    // type is stored as a period in seconds, so daily is 24*60*60 = 86400 and
                    // hourly is 60*60 = 3600.
                    if(scanToMailbox.FolderFilesCleanupTimeSelection == 0)
                        scanServiceServices.ScanToMailBoxService.ScheduledCleanUpHourlyOrDaily = (ScheduleType)(24*60*60);
                    else
                        scanServiceServices.ScanToMailBoxService.ScheduledCleanUpHourlyOrDaily = (ScheduleType)(60*60);
                    // A time of day is pushed only for the daily schedule, since an hourly
                    // schedule repeats through the day and has no single start time.
                    if(scanToMailbox.FolderFilesCleanupTimeSelection == 0 && (!scanServiceServices.ScanToMailBoxService.ScheduledCleanUpHourlyOrDailyIsReadOnly | bCompCheck))
                        scanServiceServices.ScanToMailBoxService.ScheduledCleanUpTime = scanToMailbox.FolderFilesCleanupTimeDailyValue;
                }
                bUpdated = true;
            }
            if(scanToMailbox.AllowScanningToDefaultPublicFolderEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.AllowScanToPublicFolderIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.AllowScanToPublicFolder = scanToMailbox.AllowScanningToDefaultPublicFolderValue;
                bUpdated = true;
            }
            if(scanToMailbox.RequirePerJobCodewordPublicFolderEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.NeedPerJobPwdToPubFolderIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.NeedPerJobPwdToPubFolder = scanToMailbox.RequirePerJobCodewordPublicFolderValue;
                bUpdated = true;
            }
            if(scanToMailbox.AllowAdditionalFolderCreationEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.AllowAdditionalFolderCreationIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.AllowAdditionalFolderCreation = scanToMailbox.AllowAdditionalFolderCreationValue;
                bUpdated = true;
            }
            if(scanToMailbox.RequireCodewordForFolderCreationEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.NeedPwdForAddFolderCreationIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.NeedPwdForAddFolderCreation = scanToMailbox.RequireCodewordForFolderCreationValue;
                bUpdated = true;
            }
            if(scanToMailbox.CodewordPromptForScanToPrivateFolderEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.NeedPwdToScanToPrivateFolderIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.NeedPwdToScanToPrivateFolder = scanToMailbox.CodewordPromptForScanToPrivateFolderValue;
                bUpdated = true;
            }
            if(scanToMailbox.JobLogDataFileAccessEnabled)
            {
                if(!scanServiceServices.ScanToMailBoxService.DownLoadJobLogDataIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.DownLoadJobLogData = scanToMailbox.JobLogDataFileAccessValue;
                bUpdated = true;
            }
            if(scanToMailbox.ContainLowercaseEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.ContainsOneLowerCaseIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.ContainsOneLowerCase = scanToMailbox.ContainLowercaseValue;
                bUpdated = true;
            }
            if(scanToMailbox.ContainUppercaseEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.ContainsOneUpperCaseIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.ContainsOneUpperCase = scanToMailbox.ContainUppercaseValue;
                bUpdated = true;
            }
            if(scanToMailbox.ContainNonAlphaNumericEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.ContainsOneNonAlphaNumbericIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.ContainsOneNonAlphaNumberic = scanToMailbox.ContainNonAlphaNumericValue;
                bUpdated = true;
            }
            if(scanToMailbox.ContainNumbersEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.ContainsOneNumberIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.ContainsOneNumber = scanToMailbox.ContainNumbersValue;
                bUpdated = true;
            }
            if(scanToMailbox.MinimumCodewordLengthEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.MinimumPasswordLengthIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.MinimumPasswordLength = scanToMailbox.MinimumCodewordLengthValue;
                bUpdated = true;
            }
            if(scanToMailbox.MaximumCodewordLengthEnable)
            {
                if(!scanServiceServices.ScanToMailBoxService.MaximumPasswordLengthIsReadOnly | bConfigset)
                    scanServiceServices.ScanToMailBoxService.MaximumPasswordLength = scanToMailbox.MaximumCodewordLengthValue;
                bUpdated = true;
            }
            // Apply or CheckCompliance is called only when at least one setting is enabled in the
            // set; otherwise the empty result set created at the top is returned.
            if(bUpdated)
            {
                //Apply the setting
                if(bCompCheck)
                    FinalResults = scanServiceServices.ScanToMailBoxService.CheckCompliance();
                else
                    FinalResults = scanServiceServices.ScanToMailBoxService.Apply();
            }
            return FinalResults;
        }


        /// <summary>
        /// Copies each enabled scan-to-home setting onto the device service, applies it or checks
        /// compliance, then turns integer results for some properties into localized enum names for
        /// the report.
        /// </summary>
        public static ConfigSetResults ScanToHomeUpdateDevice(ScanToHome scanToHome, ref ScanServiceServices scanServiceServices, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults FinalResults = new ConfigSetResults();
            bool bUpdated = false;

            if(scanToHome.ScanToHomeStatusEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.EnabledIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.Enabled = scanToHome.ScanToHomeStatusValue;
                bUpdated = true;
            }
            if(scanToHome.FriendlyNameEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.FriendlyNameIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.FriendlyName = scanToHome.FriendlyNameValue;
                bUpdated = true;
            }
            if(scanToHome.TemplateNameEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.TemplateNameIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.TemplateName = scanToHome.TemplateNameValue;
                bUpdated = true;
            }
            if(scanToHome.HomeDirectoryDeterminationEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.DirectoryDeterminationIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.DirectoryDetermination = scanToHome.HomeDirectoryDeterminationValue == 1 ? true : false;
                bUpdated = true;
            }
            if(scanToHome.HomeDirectoryEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.NetworkHomePathIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.NetworkHomePath = scanToHome.HomeDirectoryValue;
                bUpdated = true;
            }
            if(scanToHome.AutoSubdirectoryCreationEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.AutoCreateSubDirIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.AutoCreateSubDir = scanToHome.AutoSubdirectoryCreationValue;
                bUpdated = true;
            }
            if(scanToHome.SubdirectoryEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.subDirectoryNameIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.subDirectoryName = scanToHome.SubdirectoryValue;
                bUpdated = true;
            }
            if(scanToHome.AppendUserNameEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.AppendPrivateDirToPathIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.AppendPrivateDirToPath = scanToHome.AppendUserNameValue;
                bUpdated = true;
            }
            if(scanToHome.AutoUsernameDirectoryCreationEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.CreateUserPrivateDirIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.CreateUserPrivateDir = scanToHome.AutoUsernameDirectoryCreationValue;
                bUpdated = true;
            }
            if(scanToHome.DirectoryStructureEnabled)
            {
                if(!scanServiceServices.ScanToHomeService.DisableUIDAfterDirIsReadOnly | bConfigset)
                    scanServiceServices.ScanToHomeService.DisableUIDAfterDir = scanToHome.DirectoryStructureValue == 1 ? false : true;
                bUpdated = true;
            }

            if(bUpdated)
            {
                //Apply the setting
                if(bCompCheck)
                    FinalResults = scanServiceServices.ScanToHomeService.CheckCompliance();
                else
                    FinalResults = scanServiceServices.ScanToHomeService.Apply();
            }

            // This loop runs over an empty collection when nothing was enabled, so it is a no-op
            // in that case.
            foreach(ConfigSetResult rslt1 in FinalResults)
            {
                //For device dependent properties which are gotten as Int, we get the enum string values from the model object and use them to set the extra attributes.
                //
                if(rslt1.DevicePropertyID == 898)
                {
                    // Only an int other than -1 is treated as a real device value; -1 or a non-int
                    // result is blanked, so no enum lookup is attempted on it.
                    if(rslt1.OldValue is int && (int)rslt1.OldValue != -1)
                        rslt1.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.OldValue).LocalizationEnum; 
                    else
                    {
                        // Both the value and its string form are cleared so the report shows
                        // nothing rather than a raw number.
                        rslt1.OldValue = "";            //Block the Old Value to be set properly in the Extra attributes
                        rslt1.OldValueString = "";
                    }

                    if(rslt1.NewValue is int && (int)rslt1.NewValue != -1)
                        rslt1.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.NewValue).LocalizationEnum;
                    else
                    {
                        rslt1.NewValue = "";            //Block the New Value to be set properly in the Extra attributes
                        rslt1.NewValueString = "";
                    }
                }
                else if(rslt1.DevicePropertyID == 900)
                {
                    if(rslt1.OldValue is int && (int)rslt1.OldValue != -1)
                        rslt1.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.OldValue).LocalizationEnum; 
                    else
                    {
                        rslt1.OldValue = "";            //Block the Old Value to be set properly in the Extra attributes
                        rslt1.OldValueString = "";
                    }

                    if(rslt1.NewValue is int && (int)rslt1.NewValue != -1)
                        rslt1.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.NewValue).LocalizationEnum;
                    else
                    {
                        rslt1.NewValue = "";            //Block the New Value to be set properly in the Extra attributes
                        rslt1.NewValueString = "";
                    }
                }
                else if(rslt1.DevicePropertyID == 902)
                {
                    if(rslt1.OldValue is int && (int)rslt1.OldValue != -1)
                    {
                        // These two properties are named by switching on the string form, so the
                        // string must hold the same number as the int value; any other number
                        // leaves the raw int in place.
                        switch(rslt1.OldValueString)
                        {
                            case "1":
                                rslt1.OldValue = "SDE_NETWORKSUBDIRECTORYUSER";
                                break;
                            case "2":
                                rslt1.OldValue = "SDE_NETWORKUSERSUBDIRECTORY";
                                break;
                        }
                    }
                    else
                    {
                        rslt1.OldValue = "";            //Block the Old Value to be set properly in the Extra attributes
                        rslt1.OldValueString = "";
                    }

                    if(rslt1.NewValue is int && (int)rslt1.NewValue != -1)
                    {
                        switch(rslt1.NewValueString)
                        {
                            case "1":
                                rslt1.NewValue = "SDE_NETWORKSUBDIRECTORYUSER";
                                break;
                            case "2":
                                rslt1.NewValue = "SDE_NETWORKUSERSUBDIRECTORY";
                                break;
                        }
                    }
                    else
                    {
                        rslt1.NewValue = "";            //Block the New Value to be set properly in the Extra attributes
                        rslt1.NewValueString = "";
                    }
                }
                else if(rslt1.DevicePropertyID == 897)
                {
                    if(rslt1.OldValue is int && (int)rslt1.OldValue != -1)
                        rslt1.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.OldValue).LocalizationEnum; 
                    else
                    {
                        rslt1.OldValue = "";            //Block the Old Value to be set properly in the Extra attributes
                        rslt1.OldValueString = "";
                    }

                    if(rslt1.NewValue is int && (int)rslt1.NewValue != -1)
                        rslt1.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.NewValue).LocalizationEnum;
                    else
                    {
                        rslt1.NewValue = "";            //Block the New Value to be set properly in the Extra attributes
                        rslt1.NewValueString = "";
                    }
                }
                else if(rslt1.DevicePropertyID == 901)
                {
                    if(rslt1.OldValue is int && (int)rslt1.OldValue != -1)
                        rslt1.OldValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.OldValue).LocalizationEnum; 
                    else
                    {
                        rslt1.OldValue = "";            //Block the Old Value to be set properly in the Extra attributes
                        rslt1.OldValueString = "";
                    }

                    if(rslt1.NewValue is int && (int)rslt1.NewValue != -1)
                        rslt1.NewValue = CwwEnumHelper.GetCwwEnumFieldAttribute(typeof(TriState1), (int)rslt1.NewValue).LocalizationEnum;
                    else
                    {
                        rslt1.NewValue = "";            //Block the New Value to be set properly in the Extra attributes
                        rslt1.NewValueString = "";
                    }
                }
            }
            return FinalResults;
        }

        /// <summary>
        /// Find mtch for protocol type
        /// </summary>
        private static ScanFilingProtocol ConvertToScanTemplateType(RepositoryProtocolType repType)
        {
            switch (repType)
            {
                case RepositoryProtocolType.FTP:
                    return ScanFilingProtocol.FTP;
                case RepositoryProtocolType.Netware:
                    return ScanFilingProtocol.Netware;
                case RepositoryProtocolType.SMB:
                    return ScanFilingProtocol.SMB;
                default:
                    return ScanFilingProtocol.SMB;
            }
        }

		/// <summary>
        /// 
        /// Updates the scan template to device.
        /// 
        /// </summary>
        /// 
        /// <param name="scanTemplate">The scan template.</param>
        /// <param name="scanServiceServices">The scan services to update.</param>
        /// <param name="configSetService">The configset service.</param>
        /// <param name="bConfigset">if set to <c>true</c> [based on a config set].</param>
        /// <param name="bCompCheck">if set to <c>true</c> [based on compliance check services].</param>
        public static ConfigSetResults ScanTemplateUpdateDevice(ScanTemplate scanTemplate, ScanServiceServices scanServiceServices, ref ConfigSetService configSetService, bool bConfigset, bool bCompCheck)
        {
            ConfigSetResults FinalResults = new ConfigSetResults();

            // TemplateName must not be null here, since Length is read before anything else.
            if(scanTemplate.TemplateName.Length > 0)
            {
                ScanTemplateService scanTemplateService = configSetService.ScanTemplateService;

                // General and document settings from the stored template are written only for
                // config-set runs; other runs leave the service's current values.
                if(scanTemplate.SuppressJobLogEnabled & bConfigset)
                {
                    scanTemplateService.TemplateGeneralService.SurpressJobLog = scanTemplate.SuppressJobLogValue;
                }

                if(scanTemplate.ConfirmationSheetEnabled & bConfigset)
                    scanTemplateService.TemplateGeneralService.ConfirmationMethod = (JobConfigurationMethod)scanTemplate.ConfirmationSheetValue;

                if(scanTemplate.AttachmentTypeEnabled & bConfigset)
                {
                    scanTemplateService.TemplateDocumentService.DocumentFormat = (OutputDocumentFormat)scanTemplate.AttachmentTypeValue;
                }

                // The document object name is derived from the template name, for example
                // "Invoice" gives "Invoice-Doc".
                scanTemplateService.TemplateDocumentService.DocumentObjectName = scanTemplate.TemplateName + "-Doc";

                // Image settings are copied before the destinations so the template service
                // carries them when Apply or CheckCompliance runs at the end.
                ImageSettingUpdateTemplate(scanTemplate.ScanningDefault, ref scanTemplateService, bConfigset);

                // A template not kept on the device is stored in a remote template pool, which is
                // set up through the file share routine below.
                scanTemplateService.CreateTemplateOnDevice = scanTemplate.LocalEnabled;

                TemplateFileDestinationService filedest;
                if(!scanTemplate.LocalEnabled)
                {
                    //Create a temp remote template pool. 
                    RemoteTemplateRepService ftrr = scanServiceServices.TemplatePoolService;

                    // The pool's share type is forced to 1 before it is pushed, overriding
                    // whatever the stored pool held.
                    scanTemplate.TemplatePool.FileShareType = 1;
                    // The pool result is not merged into FinalResults; only the template's own
                    // results are returned.
                    FileShareUpdateDevice(scanTemplate.TemplatePool, ref scanServiceServices, bConfigset, bCompCheck);
                }

                if( scanTemplate.DocumentNameEnabled & bConfigset )
                {
                    scanTemplateService.TemplateDocumentService.DocumentName = scanTemplate.DocumentNameValue;
                }

                // Each distribution destination adds one filing entry; an empty list adds none,
                // and the default repository entry below is still added.
                if(scanTemplate.DistribDestinationList.Count > 0)
                {
                    foreach(FileShare fs in scanTemplate.DistribDestinationList)
                    {
                        TemplateFileDestinationService tfds = new TemplateFileDestinationService();

                        // The overwrite policy and protocol are cast straight to enums, so the
                        // stored numbers must match those enum values.
                        tfds.DocumentFilingPolicy       =  (OutputDocumentFilingPolicy)fs.OverwritePolicy;
                        tfds.DocumentPath               =  fs.PathValue;
                        tfds.FilingProtocol             =  ConvertToScanTemplateType((RepositoryProtocolType)fs.ProtocolValue);
                        tfds.NdsNameContext             =  fs.NWNDSContextValue;
                        tfds.NdsTree                    =  fs.NWNDSTreeValue;
                        tfds.RepositoryAlias            =  fs.AliasNameValue;

                        // Volume, address and port are set only when enabled in the stored share;
                        // otherwise the new entry keeps its defaults.
                        if( fs.NWSystemVolumeEnabled )
                            tfds.RepositoryVolume = fs.NWSystemVolumeValue;
                        if( fs.IPAddressOrDNSNameEnabled )
                            tfds.SystemNameOrAddress        =  fs.IPAddressOrDNSNameValue;
                        if( fs.PortEnabled )
                            tfds.SystemNameOrAddressPort    = fs.PortValue;

                        tfds.UserNetworkFilingLoginName =  fs.LoginNameValue;
                        // The stored password is kept encrypted and decrypted only at this point,
                        // so the template carries it in plain form.
                        tfds.UserNetworkFilingPassword  =  Common.Decrypt(fs.PasswordValue);

                        scanTemplateService.TemplateFileDestinationServiceList.Add(tfds);
                    }
                }

                // Each document management field becomes one metadata entry; label and name map
                // onto the field name and value respectively.
                if(scanTemplate.DocManagementList.Count > 0)
                {
                    foreach(DocManagement dm in scanTemplate.DocManagementList)
                    {
                        TemplateMetaDataService mds = new TemplateMetaDataService();

                        mds.MetaDataDefaultValue        = dm.DefaultValue;
                        mds.MetaDataFieldName           = dm.FieldLabel;
                        mds.MetaDataValue               = dm.FieldName;

                        scanTemplateService.TemplateMetaDataServiceList.Add(mds);
                    }
                }
                // The template language version is fixed for every template built here.
                scanTemplateService.TemplateGeneralService.JobTemplateLanguageVersion = "4.2.00";
                // The job template name gets the ".XST" extension, so "Invoice" becomes
                // "Invoice.XST".
                scanTemplateService.TemplateGeneralService.JobTemplateName          = scanTemplate.TemplateName + ".XST";
                scanTemplateService.TemplateGeneralService.JobTemplateDescription   = scanTemplate.TemplateComment;
                scanTemplateService.TemplateGeneralService.JobTemplateCreator       = scanTemplate.TemplateOwner;

                // A repository entry is always appended after any distribution destinations, so
                // the list holds at least one filing destination.
                filedest = new TemplateFileDestinationService();
                filedest.DocumentFilingPolicy   = (OutputDocumentFilingPolicy)scanTemplate.FilingPolicy;
                // A destination value outside the five listed cases leaves RepositoryAlias unset
                // on this entry.
                switch((ScanTemplateFileDestination)scanTemplate.FileDestination)
                {
                    case ScanTemplateFileDestination.RepositoryDefault:
                        filedest.RepositoryAlias        = "DEFAULT_REP";
                        break;
                    case ScanTemplateFileDestination.RepositoryAlt1:
                        filedest.RepositoryAlias        = "ALT_REP1";
                        break;
                    case ScanTemplateFileDestination.RepositoryAlt2:
                        filedest.RepositoryAlias        = "ALT_REP2";
                        break;
                    case ScanTemplateFileDestination.RepositoryAlt3:
                        filedest.RepositoryAlias        = "ALT_REP3";
                        break;
                    case ScanTemplateFileDestination.RepositoryAlt4:
                        filedest.RepositoryAlias        = "ALT_REP4";
                        break;
                }
                scanTemplateService.TemplateFileDestinationServiceList.Add(filedest);

                // Compliance checking compares against the device without changing it; otherwise
                // the built template is written.
                if(bCompCheck)
                    FinalResults = scanTemplateService.CheckCompliance();
                else
                    FinalResults = scanTemplateService.Apply();
            }
            return FinalResults;
        }
    }
}
