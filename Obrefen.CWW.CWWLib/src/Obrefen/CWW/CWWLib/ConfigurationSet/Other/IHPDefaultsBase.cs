namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    using System;
    
    /// <summary>
    /// Copy and print defaults. Nearly every setting is a ...Enabled flag plus a ...Value, and the
    /// value applies only when its flag is true.
    /// </summary>
    public interface IHPDefaultsBase
    {
        /// <summary>The HPDefaultsID of the HPDefaults value</summary>
        Guid HPDefaultsID
        {
            get;
            set;
        }

        bool CopyJobAutoInterruptEnabled
        {
            get;
            set;
        }

        bool CopyJobAutoInterruptValue
        {
            get;
            set;
        }

        bool CopyJobScanAheadEnabled
        {
            get;
            set;
        }

        bool CopyJobScanAheadValue
        {
            get;
            set;
        }


        bool DefaultCopierCopiesEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// This is a count, held as an int with no range enforced by this interface.
        /// </summary>
        int DefaultCopierCopiesValue
        {
            get;
            set;
        }

        bool DefaultCopyCollationEnabled
        {
            get;
            set;
        }

        bool DefaultCopyCollationValue
        {
            get;
            set;
        }

        bool DefaultCopyOutputMediaSizeEnabled
        {
            get;
            set;
        }

        int DefaultCopyOutputMediaSizeValue
        {
            get;
            set;
        }

        bool DefaultEdgeToEdgeSettingEnabled
        {
            get;
            set;
        }

        int DefaultEdgeToEdgeSettingValue
        {
            get;
            set;
        }

        bool DefaultNumberSidesEnabled
        {
            get;
            set;
        }

        int DefaultNumberSidesValue
        {
            get;
            set;
        }

        bool DefaultOriginalContentEnabled
        {
            get;
            set;
        }

        int DefaultOriginalContentValue
        {
            get;
            set;
        }

        bool HoldOffPrintJobsDuringCopyEnabled
        {
            get;
            set;
        }

        bool HoldOffPrintJobsDuringCopyValue
        {
            get;
            set;
        }

        bool HoldOffTimeEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// HoldOffTimeEnabled gates this. The unit is set by the device, not by this type.
        /// </summary>
        int HoldOffTimeValue
        {
            get;
            set;
        }

        bool InterruptCopyJobsEnabled
        {
            get;
            set;
        }

        bool InterruptCopyJobsValue
        {
            get;
            set;
        }

        bool ResetCopySendTimeoutEnabled
        {
            get;
            set;
        }

        int ResetCopySendTimeoutValue
        {
            get;
            set;
        }

        bool ResetCopyTimeoutEnabled
        {
            get;
            set;
        }

        int ResetCopyTimeoutValue
        {
            get;
            set;
        }

        bool DefaultNumberCopiesEnabled
        {
            get;
            set;
        }

        int DefaultNumberCopiesValue
        {
            get;
            set;
        }

        bool EconomodeEnabled
        {
            get;
            set;
        }

        bool EconomodeValue
        {
            get;
            set;
        }

        bool HighCapacityOutputModeEnabled
        {
            get;
            set;
        }

        int HighCapacityOutputModeValue
        {
            get;
            set;
        }

        bool JobRetentionEnabled
        {
            get;
            set;
        }

        bool JobRetentionValue
        {
            get;
            set;
        }


        bool JobStorageLimitEnabled
        {
            get;
            set;
        }

        int JobStorageLimitValue
        {
            get;
            set;
        }

        bool DuplexBindingEnabled
        {
            get;
            set;
        }

        int DuplexBindingValue
        {
            get;
            set;
        }


        bool DuplexBlankPagesEnabled
        {
            get;
            set;
        }

        int DuplexBlankPagesValue
        {
            get;
            set;
        }

        bool PowerSaverTimeoutEnabled
        {
            get;
            set;
        }

        int PowerSaverTimeoutValue
        {
            get;
            set;
        }

        bool SuppressBlankPagesEnabled
        {
            get;
            set;
        }

        bool SuppressBlankPagesValue
        {
            get;
            set;
        }

        bool FileSystemPWEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The file system password is held as a plain string in this set. FileSystemPWEnabled
        /// gates it.
        /// </summary>
        string FileSystemPasswordValue
        {
            get;
            set;
        }

        bool FileSystemExternalAccessEnabled
        {
            get;
            set;
        }

        bool FileSystemExternalAccessValue
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPJLEnabled
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPJLValue
        {
            get;
            set;
        }

        bool FileSystemExternalAccessNFSEnabled
        {
            get;
            set;
        }

        bool FileSystemExternalAccessNFSValue
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPMLEnabled
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPMLValue
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPostScriptEnabled
        {
            get;
            set;
        }

        bool FileSystemExternalAccessPostScriptValue
        {
            get;
            set;
        }

        bool SecureFileEraseModeEnabled
        {
            get;
            set;
        }

        int SecureFileEraseModeValue
        {
            get;
            set;
        }

        bool Tray1MediaSizeEnabled
        {
            get;
            set;
        }

        int Tray1MediaSizeValue
        {
            get;
            set;
        }

        bool Tray1MediaTypeEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Tray 1 has both a media size (int) and a media type (string). Trays 2 to 6 carry only a
        /// media type.
        /// </summary>
        string Tray1MediaTypeValue
        {
            get;
            set;
        }

        bool Tray2MediaTypeEnabled
        {
            get;
            set;
        }

        string Tray2MediaTypeValue
        {
            get;
            set;
        }

        bool Tray3MediaTypeEnabled
        {
            get;
            set;
        }

        string Tray3MediaTypeValue
        {
            get;
            set;
        }

        bool Tray4MediaTypeEnabled
        {
            get;
            set;
        }

        string Tray4MediaTypeValue
        {
            get;
            set;
        }

        bool Tray5MediaTypeEnabled
        {
            get;
            set;
        }

        string Tray5MediaTypeValue
        {
            get;
            set;
        }

        bool Tray6MediaTypeEnabled
        {
            get;
            set;
        }

        string Tray6MediaTypeValue
        {
            get;
            set;
        }

        bool OutgoingMailEnabled
        {
            get;
            set;
        }

        bool OutgoingMailValue
        {
            get;
            set;
        }

        bool IncomingMailEnabled
        {
            get;
            set;
        }

        bool IncomingMailValue
        {
            get;
            set;
        }

        bool CancelJobButtonEnabled
        {
            get;
            set;
        }

        bool CancelJobButtonValue
        {
            get;
            set;
        }

        bool GoButtonEnabled
        {
            get;
            set;
        }

        bool GoButtonValue
        {
            get;
            set;
        }

        bool CommandInvokeEnabled
        {
            get;
            set;
        }

        bool CommandInvokeValue
        {
            get;
            set;
        }

        bool CommandDownloadEnabled
        {
            get;
            set;
        }

        bool CommandDownloadValue
        {
            get;
            set;
        }

        bool CommandLoadAndExecuteEnabled
        {
            get;
            set;
        }

        bool CommandLoadAndExecuteValue
        {
            get;
            set;
        }

        bool ContinueButtonEnabled
        {
            get;
            set;
        }

        bool ContinueButtonValue
        {
            get;
            set;
        }

        bool PrintServiceEnabled
        {
            get;
            set;
        }

        bool PrintServiceValue
        {
            get;
            set;
        }

        bool AutoContinueNonCriticalErrorEnabled
        {
            get;
            set;
        }

        bool AutoContinueNonCriticalErrorValue
        {
            get;
            set;
        }

        bool CriticalErrorHandlingEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The error handling mode is an int code, not a bool like the neighbouring auto-continue
        /// settings.
        /// </summary>
        int CriticalErrorHandlingValue
        {
            get;
            set;
        }

        bool AutoContinueMediaTypeNotAvailableEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// The timeout value applies only while AutoContinueTimeoutBeforeContinueEnabled is true.
        /// </summary>
        bool AutoContinueTimeoutBeforeContinueEnabled
        {
            get;
            set;
        }

        int AutoContinueTimeoutBeforeContinueValue
        {
            get;
            set;
        }

        bool AutoContinueActionEnabled
        {
            get;
            set;
        }

        int AutoContinueActionValue
        {
            get;
            set;
        }


        bool SuppliesReplacementEnabled
        {
            get;
            set;
        }

        int SuppliesReplacementValue
        {
            get;
            set;
        }

        bool JobHoldTimeoutEnabled
        {
            get;
            set;
        }

        int JobHoldTimeoutValue
        {
            get;
            set;
        }

        bool JamRecoveryEnabled
        {
            get;
            set;
        }

        int JamRecoveryValue
        {
            get;
            set;
        }

    }
}
