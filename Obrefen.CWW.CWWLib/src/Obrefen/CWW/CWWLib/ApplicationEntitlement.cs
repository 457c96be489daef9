using System;
using System.Collections.Generic;
using System.Configuration;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// ApplicationEntitlement is a singleton class that returns the installed license information.
    /// Use this class to determine the application's functionality.
    /// </summary>
    public class ApplicationEntitlement
    {
        /// <summary>
        /// Constructor.  Singleton.
        /// </summary>
        private ApplicationEntitlement()
        {
            // The configuration is read once, when the single instance is built, so a change to
            // FamilyType needs a process restart to take effect.
            Configuration configObj = CommonConfigFileManager.GetConfiguration();
            AppSettingsSection appSet = configObj.AppSettings;

            // This check runs after appSet has already been taken from the same property, so it
            // guards only the indexer call below.
            if (configObj.AppSettings == null)
            {
                throw new Exception("configObj.AppSettings == null");                
            }

            // A missing FamilyType key makes the indexer return null and this line throw; any
            // value other than "DSC", including different case, selects the XDMCWW family.
            String val = appSet.Settings["FamilyType"].Value;
            if (val == "DSC")
                familyType = FamilyType.DSC;
            else
                familyType = FamilyType.XDMCWW; //XSM connected license            

            // Flags not set in a branch keep their field initialisers, so the defaults below are
            // part of each family's feature set; for example DSC leaves
            // blRegisterWithChargeBackCode and blSupportsSuppliesActivation at false.
            switch (familyType)
            {
                case FamilyType.DSC:
                    blDeviceChangeLogHistory = false;
                    blDeviceStatusHistory = false;
                    blDeviceAlertHistory = false;
                    blIsJBAEnabled = false;
                    blIsJTAEnabled = false;
                    blQueuesSupported = false;
                    blComputersSupported = true;
                    blConfigSetSupported = false;
                    blTrapsSupported = false;
                    blSaveScheduledEventStats = false;
                    blPollForSupplies = true;
                    blDeviceManagerAutoRegister = false;
                    blReDiscoverySupport = false;    
                    blSupportRemoteDeviceWebPage = true;
                    blSupportRemoteDeviceManagerWebPage = false;
                    blSendSuppliesDataAsPartOfManagedDataExport = true;
                    blSupportLoggingChanges = false;
                    blSupportLoggingEmails = false;
                    blSendXPAInstalledStatusToXSM = false;
                    blSupportRemoteScheduledFirmwareUpgrade = true;
                    blSupportsAutoUpgradeControlFromXSM = true;
                    blSupportMediaPathTableToDB = false;                    

                    //for standalone without xsm
                    blSupportsStartStopManagingDevicesFromXSM = false;

                    break;
                case FamilyType.XDMCWW:                    
                    blDeviceChangeLogHistory = true;
                    blDeviceStatusHistory = true;
                    blDeviceAlertHistory = true;
                    blIsJBAEnabled = true;
                    blIsJTAEnabled = true;
                    blQueuesSupported = true;
                    blComputersSupported = true;
                    blConfigSetSupported = true;
                    blTrapsSupported = true;
                    blSaveScheduledEventStats = true;
                    blPollForSupplies = false;
                    // The RegisterWithChargeBackCode getter never reads this field, so setting it
                    // here has no effect on what callers see.
                    blRegisterWithChargeBackCode = false;
                    blDeviceManagerAutoRegister = true;
                    blReDiscoverySupport = true;
                    // The SupportsSuppliesActivation getter never reads this field; that property
                    // depends only on the family and a global setting.
                    blSupportsSuppliesActivation = false;
                    blSupportRemoteDeviceWebPage = false;
                    blSupportRemoteDeviceManagerWebPage = false;
                    blSendSuppliesDataAsPartOfManagedDataExport = true;
                    // Only XDMCWW sets this flag; DSC keeps the false initialiser.
                    blSupportSetSiteLicenseRemoteCommand = true;  
                    blSupportLoggingChanges = true;
                    blSupportLoggingEmails = true;
                    blSendXPAInstalledStatusToXSM = true;
                    blSupportRemoteScheduledFirmwareUpgrade = true;
                    blSupportsAutoUpgradeControlFromXSM = false;
                    blSupportMediaPathTableToDB = true;
                  
                    break;
            }
        }

        /// <summary>
        /// Singleton's getInstance method.
        /// </summary>
        public static ApplicationEntitlement getInstance()
        {
            // The whole check and create runs under the lock, so concurrent first callers share
            // one instance and the constructor runs at most once, unless it throws.
            lock (lockObj)
            {
                if (appObj == null)
                {
                    // If the constructor throws, appObj stays null and the next call tries again.
                    appObj = new ApplicationEntitlement();
                }
                return appObj;
            }
        }

        /// <summary>
        /// Gets the family for license related operations 
        /// </summary>
        public FamilyType PlatformFamily
        {
            get
            {
                return familyType;
            }
        }

        /// <summary>
        /// Gets the product type of this license 
        /// </summary>
        public ProductType ProductType
        {
            get
            {

                // For DSC the product type comes from the global settings as an int cast to the
                // enum, so an out-of-range number passes through unchecked; every other family
                // reports XDM.
                if (familyType == FamilyType.DSC)
                        return (ProductType)GlobalSettings.getInstance().gs_ProductType;                
                else
                    return ProductType.XDM;
            }
        }

        /// <summary>
        /// Specifies whether or not the device status history and log should be stored to
        /// the database.
        /// </summary>
        public bool StoreDeviceChangeLogHistory
        {
            get
            {
                return blDeviceChangeLogHistory;
            }
            // The setters change the shared singleton, so an override here is visible to every
            // caller in the process until it ends.
            set
            {
                blDeviceChangeLogHistory = value;
            }
        }

        /// <summary>
        /// Specifies whether or not the device status history and log should be stored to
        /// the database.
        /// </summary>
        public bool StoreDeviceStatusHistory
        {
            get
            {
                return blDeviceStatusHistory;
            }
            set
            {
                blDeviceStatusHistory = value;
            }
        }

        /// <summary>
        /// Specifies whether or not the device alerts history and log should be stored to
        /// the database.
        /// </summary>
        public bool StoreDeviceAlertHistory
        {
            get
            {
                return blDeviceAlertHistory;
            }
            set
            {
                blDeviceAlertHistory = value;
            }
        }

        /// <summary>
        /// Specifies whether or not the Computer (ImageOn Client) Poller should run (collect info)
        /// </summary>
        public bool PollForSupplies
        {
            get
            {
                return blPollForSupplies;
            }
            set
            {
                blPollForSupplies = value;
            }
        }

        /// <summary>
        /// Specifies whether or not to support queue functionality.  When it's turned off, 
        /// users won't be able to see queues.
        /// </summary>
        public bool NeedQueuesFunctionality
        {
            get
            {                
                return blQueuesSupported;
            }
            set
            {
                blQueuesSupported = value;
            }
        }

        /// <summary>
        /// Specifies whether or not to support computers (ImageOn Client) functionality.  
        /// When it's turned off, users won't be able to see Computers.
        /// </summary>
        public bool NeedComputersFunctionality
        {
            get
            {
                return blComputersSupported;
            }
            set
            {
                blComputersSupported = value;
            }
        }

        /// <summary>
        /// Specifies whether or not to support group config functionality.  
        /// When it's turned off, users won't be able to see group config.
        /// </summary>
        public bool NeedConfigSetFunctionality
        {
            get
            {
                return blConfigSetSupported;
            }
            set
            {
                blConfigSetSupported = value;
            }
        }

        /// <summary>
        /// Specifies whether to support trap and syslog functionality.
        /// </summary>
        public bool NeedTrapsFunctionality
        {
            get
            {
                return blTrapsSupported;
            }
            set
            {
                blTrapsSupported = value;
            }
        }

        /// <summary>
        /// Specifies whether JBA is enable or disabled.
        /// </summary>
        public bool NeedJBAFunctionality
        {
            get
            {
                return blIsJBAEnabled;
            }
            set
            {
                blIsJBAEnabled = value;
            }
        }

        /// <summary>
        /// Specifies whether JTA is enable or disabled.
        /// </summary>
        public bool NeedJTAFunctionality
        {
            get
            {
                return blIsJTAEnabled;
            }
            set
            {
                blIsJTAEnabled = value;
            }
        }

        /// <summary>
        /// Specifies whether or not scheduled enterprise events saves their stats
        /// to the events log.
        /// </summary>
        public bool SaveScheduledEventStats
        {
            get
            {
                return blSaveScheduledEventStats;
            }
            set
            {
                blSaveScheduledEventStats = value;
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports registring with
        /// the communication server ChargeBack code or not.
        /// </summary>
        public bool RegisterWithChargeBackCode
        {
            get
            {
                // This is worked out on each read from the family and the global product type, not
                // from blRegisterWithChargeBackCode; it is true only for DSC licences whose
                // product type is XDM.
                if ((this.familyType == FamilyType.DSC) &&
                    (GlobalSettings.getInstance().gs_ProductType == ((int)ProductType.XDM)))
                    return true;
                else
                    return false;                                    
            }
        }

        /// <summary>
        /// If this application is not an immediate standalone-install license, 
        /// then this property will be false by default and the application will wait for
        /// the xsm license (to come second) to register certain extra information with Fleet.
        /// If this application has an immediate standalone-install license, then this
        /// boolean will be initialized to true which will result in the desired registration
        /// behavior.
        /// </summary>
        public bool DeviceManagerAutoRegister
        {
            get
            {
                return blDeviceManagerAutoRegister;
            }
            set
            {
                blDeviceManagerAutoRegister = value;
            }
        }

        /// <summary>
        /// Indicates that the application will support device re-discovery upon a Web Services "Discover" method call
        /// that has an overriding MibFile assigned to device C-Sets.
        /// </summary>
        public bool ReDiscoverySupport
        {
            get
            {
                return blReDiscoverySupport;
            }
            set
            {
                blReDiscoverySupport = value;
            }
        }

        
        /// <summary>
        /// Indicates whether the product supports the ability to determine and store
        /// supplies activation information.
        /// </summary>
        public bool SupportsSuppliesActivation
        {
            get
            {
                // This is true only for DSC with the global flag on; XDMCWW always returns false,
                // whatever the global setting says.
                if ((this.familyType == FamilyType.DSC) &&
                    GlobalSettings.getInstance().gs_i_supportsSuppliesActivation)
                {
                    return true;
                }
                else
                {
                    return false;                   
                }
            }
        }

        /// <summary>
        /// Indicates whether or not the application supports the capability of using the 
        /// device's web page for changing configuration
        /// </summary>
        public bool SupportRemoteDeviceWebPage
        {
            get
            {
                return blSupportRemoteDeviceWebPage;
            }            
        }

        /// <summary>
        /// Indicates whether or not the application supports the capability of using Device Manager's 
        /// web page for changing configuration
        /// </summary>
        public bool SupportRemoteDeviceManagerWebPage
        {
            get
            {
                return blSupportRemoteDeviceManagerWebPage;
            }
        }

        /// <summary>
        /// Indicates whether or not the application supports sending XDM Express device supplies 
        /// as part of the normal data exports to the Fleet.
        /// </summary>
        public bool SendSuppliesDataAsPartOfManagedDataExport
        {
            get
            {
                return blSendSuppliesDataAsPartOfManagedDataExport;
            }
        }

        /// <summary>
        /// Indicates whether or not the application supports the ability for 
        /// a site license remote read/write command from an XSM system.
        /// </summary>
        public bool SupportSetLicenseFromXSM
        {
            get
            {
                return blSupportSetSiteLicenseRemoteCommand;
            }
        }

        /// <summary>
        /// Defaults to true, and only the DSC branch of the constructor clears it.
        /// </summary>
        public bool SupportsStartStopManagingDevicesFromXSM
        {
            get
            {
                return blSupportsStartStopManagingDevicesFromXSM;
            }
        }

        /// <summary>
        /// If this Device Queue is a Direct Printer Queue and the application is the DSC product, we need to display the real status of the printer that is
        /// coming from its web page and Collections.
        /// </summary>
        public bool DirectPrinterCanManage
        {
            get
            {
                // This depends only on the family: true for DSC, false otherwise.
                if (familyType == FamilyType.DSC)
                    return true;
                else
                    return false;                                
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports logging all information change 
        /// data to the device status history log.
        /// </summary>
        public bool SupportLoggingChanges
        {
            get
            {
                return blSupportLoggingChanges;
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports logging all email attachments
        /// to the device status history logging feature.
        /// </summary>
        public bool SupportLoggingEmails
        {
            get
            {
                return blSupportLoggingEmails;
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports sending XPA device installed
        /// status as part of the normal data export to the Fleet.
        /// </summary>
        public bool SendXPAInstalledStatusToXSM
        {
            get
            {
                return blSendXPAInstalledStatusToXSM;
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports scheduled firmware
        /// upgrades from an XSM remote command.
        /// </summary>
        public bool SupportRemoteScheduledFirmwareUpgrade
        {
            get
            {                                
                return blSupportRemoteScheduledFirmwareUpgrade;
            }
        }

        /// <summary>
        /// Specifies whether or not the application supports automatic control
        /// over the device's setting to have it download and automatically install
        /// new patches and firmware.
        /// </summary>
        public bool SupportsAutoUpgradeControlFromXSM
        {
            get
            {
                return blSupportsAutoUpgradeControlFromXSM;
            }
        }

        /// <summary>
        /// Specifies that the application will write the media path table
        /// results to the database in addition to a media file that is stored in the CWW datafiles
        /// directory.
        /// </summary>
        public bool SupportsMediaPathTableToDB
        {
            get
            {
                return blSupportMediaPathTableToDB;
            }
        }

        // Private Storage.
        private static object lockObj = new object();
        private static ApplicationEntitlement appObj = null;
        /// <summary>
        /// These initialisers are the effective values for any flag a family branch leaves unset.
        /// </summary>
        private FamilyType familyType = FamilyType.XDMCWW;
        private bool blDeviceChangeLogHistory = false;
        private bool blDeviceStatusHistory = false;
        private bool blDeviceAlertHistory = false;
        private bool blIsJBAEnabled = false;
        private bool blIsJTAEnabled = false;
        private bool blQueuesSupported = false;
        private bool blComputersSupported = false;
        private bool blConfigSetSupported = false;
        private bool blTrapsSupported = false;
        private bool blPollForSupplies = true;
        private bool blSaveScheduledEventStats = true;
        private bool blRegisterWithChargeBackCode = false;
        private bool blDeviceManagerAutoRegister = false;
        private bool blReDiscoverySupport = false;
        private bool blSupportsSuppliesActivation = false;
        private bool blSupportRemoteDeviceManagerWebPage = false;
        private bool blSupportRemoteDeviceWebPage = false;
        private bool blSendSuppliesDataAsPartOfManagedDataExport = false;    
        private bool blSupportSetSiteLicenseRemoteCommand = false;
        private bool blSupportRemoteScheduledFirmwareUpgrade = false;
        private bool blSupportLoggingChanges = false;
        private bool blSupportLoggingEmails = false;
        private bool blSendXPAInstalledStatusToXSM = false;
        private bool blSupportsAutoUpgradeControlFromXSM = false;
        private bool blSupportMediaPathTableToDB = false;
        private bool blSupportsStartStopManagingDevicesFromXSM = true;
    }
}
