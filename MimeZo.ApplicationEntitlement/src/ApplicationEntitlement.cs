using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using Obrefen.GARDETRA.XDM.Utils;

namespace Obrefen.DeviceManagement
{
    /// <summary>
    /// Use the Enum to determine the Family Type
    /// </summary>
    public enum FamilyType
    {
        DSC,
        XDMCWW,
        SmartClient3,
    }

    /// <summary>
    /// Enum for distinguishing product type
    /// </summary>
    public enum ProductType
    {
        XDM,
        XDA,
        PPA,
        XDAPE
    }

    /// <summary>
    /// Singleton class which provides the functionality for entitlement of features based on Product type.
    /// </summary>
    public class ApplicationEntitlement
    {
        /// <summary>
        /// Parameterless constructor for the class. This contains the logic to be used to
        /// identify the product type and initialize the entitlement of the features.
        /// </summary>
        private ApplicationEntitlement()
        {
            // The family comes from the host process's appSettings, not from the file found by
            // CommonConfigFileManager. A missing, empty or unrecognised value leaves the family as
            // XDMCWW.
            string FamilyTypeAppSetting = ConfigurationManager.AppSettings["FamilyType"];
            string FamilyTypeStr = "";

            if (!string.IsNullOrEmpty(FamilyTypeAppSetting))
            {
                // ToUpper makes the match case-insensitive under the current culture, so "dsc" and
                // "Dsc" both select DSC.
                FamilyTypeStr = FamilyTypeAppSetting.ToUpper();
            }

            if (FamilyTypeStr == "DSC")
            {
                familyType = FamilyType.DSC;
            }
            else if (FamilyTypeStr == "XDMCWW")
            {
                familyType = FamilyType.XDMCWW;
            }
            else
            {
                // Any value other than DSC or XDMCWW falls back to XDMCWW, the fuller feature set,
                // rather than failing.
                familyType = FamilyType.XDMCWW;
            }

            // Every family case must assign each flag explicitly. A flag left unset keeps its
            // field initialiser: false by default, true for blPollForSupplies and
            // blSaveScheduledEventStats.
            switch (familyType)
            {
                case FamilyType.DSC:
                    {
                        this.blDeviceChangeLogHistory = false;
                        this.blDeviceStatusHistory = false;
                        this.blDeviceAlertHistory = false;
                        this.blIsJBAEnabled = false;
                        this.blIsJTAEnabled = false;
                        this.blQueuesSupported = false;
                        this.blComputersSupported = true;
                        this.blConfigSetSupported = false;
                        this.blTrapsSupported = false;
                        this.blSaveScheduledEventStats = false;
                        this.blPollForSupplies = true;
                        this.blDeviceManagerAutoRegister = false;
                        this.blReDiscoverySupport = false;
                        this.blSupportRemoteDeviceWebPage = true;
                        this.blSupportRemoteDeviceManagerWebPage = false;
                        this.blSendSuppliesDataAsPartOfManagedDataExport = true;
                        // blSupportSetSiteLicenseRemoteCommand is not assigned here, so for DSC it
                        // keeps its default of false and SupportSetLicenseFromXSM returns false.
                        this.blSupportLoggingChanges = false;
                        this.blSupportLoggingEmails = false;
                        break;
                    }

                case FamilyType.XDMCWW:
                    {
                        this.blDeviceChangeLogHistory = true;
                        this.blDeviceStatusHistory = true;
                        this.blDeviceAlertHistory = true;
                        this.blIsJBAEnabled = true;
                        this.blIsJTAEnabled = true;
                        this.blQueuesSupported = true;
                        this.blComputersSupported = true;
                        this.blConfigSetSupported = true;
                        this.blTrapsSupported = true;
                        this.blSaveScheduledEventStats = true;
                        // XDMCWW turns separate supply polling off, while DSC turns it on. In both
                        // families supplies data is still sent with the managed data export.
                        this.blPollForSupplies = false;
                        this.blDeviceManagerAutoRegister = true;
                        this.blReDiscoverySupport = true;
                        this.blSupportRemoteDeviceWebPage = true;
                        this.blSupportRemoteDeviceManagerWebPage = true;
                        this.blSendSuppliesDataAsPartOfManagedDataExport = true;
                        this.blSupportSetSiteLicenseRemoteCommand = true;
                        this.blSupportLoggingChanges = true;
                        this.blSupportLoggingEmails = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates the shared instance on first use. The lock makes sure only one instance is built
        /// even when several threads call this at once. Family and flags are fixed from
        /// configuration at that moment; a later change to appSettings has no effect until the
        /// process restarts.
        /// </summary>
        public static ApplicationEntitlement getInstance()
        {
            lock (lockObj)
            {
                if (appObj == null)
                {
                    appObj = new ApplicationEntitlement();
                }
                return appObj;
            }
        }

        /// <summary>
        ///     Enum indicating the platform family: DSC or XDMCWW
        /// </summary>
        public FamilyType PlatformFamily
        {
            get { return familyType; }
        }

        /// <summary>
        ///     Enum indicating the product type: XDM, XDA, PPA, etc.
        /// </summary>
        public ProductType ProductType
        {
            // Always XDM, whatever the family setting.
            get { return ProductType.XDM; }
        }

        /// <summary>
        ///     Indicated whether the device should store device change log history or not
        /// </summary>
        public bool StoreDeviceChangeLogHistory
        {
            // The setters on these flags change the shared instance, so an assignment affects
            // every caller in the application, not just the one that made it.
            get { return this.blDeviceChangeLogHistory; }
            set { this.blDeviceChangeLogHistory = value; }
        }

        /// <summary>
        ///     Indicated whether the device should store device status history or not
        /// </summary>
        public bool StoreDeviceStatusHistory
        {
            get { return this.blDeviceStatusHistory; }
            set { this.blDeviceStatusHistory = value; }
        }

        /// <summary>
        ///     Indicated whether the device should store device alert history or not
        /// </summary>
        public bool StoreDeviceAlertHistory
        {
            get { return this.blDeviceAlertHistory; }
            set { this.blDeviceAlertHistory = value; }
        }

        /// <summary>
        ///     Indicates whether the device management should poll supplies separately
        /// </summary>
        public bool PollForSupplies
        {
            set { this.blPollForSupplies = value; }
            get { return this.blPollForSupplies; }
        }

        /// <summary>
        ///     Indicates whether the device management should provide queues functionality or not
        /// </summary>
        public bool NeedQueuesFunctionality
        {
            set { this.blQueuesSupported = value; }
            get { return this.blQueuesSupported; }
        }

        /// <summary>
        ///     Indicates whether the device management should provide computers functionality or not
        /// </summary>
        public bool NeedComputersFunctionality
        {
            set { this.blComputersSupported = value; }
            get { return this.blComputersSupported; }
        }

        /// <summary>
        ///     Indicates whether the device management should provide ConfigSet functionality or not
        /// </summary>
        public bool NeedConfigSetFunctionality
        {
            set { this.blConfigSetSupported = value; }
            get { return this.blConfigSetSupported; }
        }

        /// <summary>
        ///     Indicates whether the device management should provide traps functionality or not
        /// </summary>
        public bool NeedTrapsFunctionality
        {
            set { this.blTrapsSupported = value; }
            get { return this.blTrapsSupported; }
        }

        /// <summary>
        ///     Indicates whether JBA is enabled
        /// </summary>
        public bool NeedJBAFunctionality
        {
            get { return blIsJBAEnabled; }
            set { blIsJBAEnabled = value; }
        }

        /// <summary>
        ///     Indicates whether JTA is enabled
        /// </summary>
        public bool NeedJTAFunctionality
        {
            get { return blIsJTAEnabled; }
            set { blIsJTAEnabled = value; }
        }

        /// <summary>
        ///     Indicates whether polling component should save the scheduled event statistics
        /// </summary>
        public bool SaveScheduledEventStats
        {
            set { this.blSaveScheduledEventStats = value; }
            get { return this.blSaveScheduledEventStats; }
        }

        /// <summary>
        ///     Indicates whether device to be registered for Charge Back code CFM service
        /// </summary>
        public bool RegisterWithChargeBackCode
        {
            // Hard-coded false; no family enables it.
            get { return false; }
        }

        /// <summary>
        ///     Indicates whether auto registration should happen for device manager
        /// </summary>
        public bool DeviceManagerAutoRegister
        {
            set { this.blDeviceManagerAutoRegister = value; }
            get { return this.blDeviceManagerAutoRegister; }
        }

        /// <summary>
        ///     Indicates whether device re-discovery to be supported
        /// </summary>
        public bool ReDiscoverySupport
        {
            set { this.blReDiscoverySupport = value; }
            get { return this.blReDiscoverySupport; }
        }

        /// <summary>
        ///     Indicates whether the supplies activation happens from the device management component
        /// </summary>
        public bool SupportsSuppliesActivation
        {
            // Hard-coded false; no family enables it.
            get { return false; }
        }

        /// <summary>
        ///     True - XDM will send the device web page and
        ///     False - XDM will include the URL in the managed data
        /// </summary>
        public bool SupportRemoteDeviceWebPage
        {
            // Read-only: unlike the history and functionality flags, this one can only be changed
            // by choosing a different family.
            get { return blSupportRemoteDeviceWebPage; }
        }

        /// <summary>
        ///     Indicates whether Device Manager web page should to be supported as remote command
        /// </summary>
        public bool SupportRemoteDeviceManagerWebPage
        {
            get { return blSupportRemoteDeviceManagerWebPage; }
        }

        /// <summary>
        ///     Indicates whether Supplies data has to be sent as part of managed data export
        /// </summary>
        public bool SendSuppliesDataAsPartOfManagedDataExport
        {
            get { return blSendSuppliesDataAsPartOfManagedDataExport; }
        }

        /// <summary>
        ///     Indicates whether the License information to be set for the device from XSM
        /// </summary>
        public bool SupportSetLicenseFromXSM
        {
            get { return blSupportSetSiteLicenseRemoteCommand; }
        }

        /// <summary>
        ///     Check to see whether the Direct Printer can manage the device
        /// </summary>
        public bool DirectPrinterCanManage
        {
            get
            {
                // Derived from the family rather than from a stored flag, so it is true only for
                // DSC.
                return this.familyType == FamilyType.DSC ? true : false;
            }
        }

        /// <summary>
        ///     Check to see whether needs logging changes to XDM database
        /// </summary>
        public bool SupportLoggingChanges
        {
            get { return blSupportLoggingChanges; }
        }

        /// <summary>
        ///     Check to see whether needs logging all emails sent from the XDM system
        /// </summary>
        public bool SupportLoggingEmails
        {
            get { return blSupportLoggingEmails; }
        }

        private static object lockObj = new object();

        private static ApplicationEntitlement appObj = null;

        /// <summary>
        /// Only the constructor assigns this; the initialiser matches its fallback.
        /// </summary>
        private FamilyType familyType = FamilyType.XDMCWW;

        private bool blDeviceChangeLogHistory;

        private bool blDeviceStatusHistory;

        private bool blDeviceAlertHistory;

        private bool blIsJBAEnabled;

        private bool blIsJTAEnabled;

        /// <summary>
        /// Non-default initialisers are overwritten by both family cases, so they take effect only
        /// if a family branch omits the assignment.
        /// </summary>
        private bool blPollForSupplies = true;

        private bool blQueuesSupported;

        private bool blComputersSupported;

        private bool blConfigSetSupported;

        private bool blTrapsSupported;

        private bool blSaveScheduledEventStats = true;

        private bool blDeviceManagerAutoRegister;

        private bool blReDiscoverySupport;

        private bool blSupportRemoteDeviceManagerWebPage;

        private bool blSupportRemoteDeviceWebPage;

        private bool blSendSuppliesDataAsPartOfManagedDataExport;

        private bool blSupportSetSiteLicenseRemoteCommand;

        private bool blSupportLoggingChanges;

        private bool blSupportLoggingEmails;
    }

    /// <summary>
    /// Locates and caches a configuration file named after this module, searching the executing
    /// assembly's directory and every subdirectory. The cache check is not locked, so two first
    /// callers may both search and map; the later assignment wins.
    /// </summary>
    public class CommonConfigFileManager
    {
        //cached copy of mapped configuration
        private static System.Configuration.Configuration _config;

        /// <summary>
        /// Returns the Mapped Exe Configuration File for ApplicationEntitlement
        /// </summary>
        public static System.Configuration.Configuration GetConfiguration()
        {
            if (_config == null)
            {
                try
                {
                    //Get the absolute path of the assembly's directory
                    FileInfo fi = new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);

                    // SearchOption.AllDirectories can return several matches; only files[0] is
                    // used, and the order Directory.GetFiles returns is not guaranteed, so with
                    // duplicates the chosen file may differ between machines.
                    string[] files = Directory.GetFiles(fi.Directory.FullName, "MimeZo.ApplicationEntitlement.dll.config", SearchOption.AllDirectories);

                    // Return the first file found
                    if (files.Count() > 0)
                    {
                        //Map the configuration file
                        ExeConfigurationFileMap ecfm = new ExeConfigurationFileMap();
                        ecfm.ExeConfigFilename = files[0];
                        _config = ConfigurationManager.OpenMappedExeConfiguration(ecfm, ConfigurationUserLevel.None);
                    }
                    else
                    {
                        // This DMException is thrown inside the try but is not an
                        // ArgumentException, UnauthorizedAccessException or IOException, so it
                        // passes through the catch blocks unchanged, without appended details.
                        throw new DMException("Unable to find MimeZo.ApplicationEntitlement.dll.config file");
                    }
                }
                catch (ArgumentException ae)
                {
                    // Each caught exception is rethrown as DMException with the inner exception's
                    // full text appended directly to the message, with no separator. Because
                    // _config stays null after a failure, the next call retries the whole search.
                    throw new DMException("Unable to find MimeZo.ApplicationEntitlement.dll.config file" + ae.ToString());
                }
                catch (UnauthorizedAccessException uae)
                {
                    throw new DMException("Unable to find MimeZo.ApplicationEntitlement.dll.config file" + uae.ToString());
                }
                catch (IOException ioe)
                {
                    throw new DMException("Unable to find MimeZo.ApplicationEntitlement.dll.config file" + ioe.ToString());
                }
            }
            // Once mapped, the same Configuration object is returned for the life of the process;
            // later edits to the file on disk are not re-read.
            return _config;
        }
    }
}
