using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// The list values of the HP defaults controls (PrinterDefaultsCtrl, ErrorHandlingCtrl,
    /// FileSystemDefaultsCtrl): each drop-down item's value is stored in the config set's HPDefaults
    /// and cast by OtherManager to the device's setting. Where the core has the HP enum for the
    /// setting (HPHighCapacityOutputMode, HPErrorHandlingAction, HPErrorHandlingAutoContinueAction,
    /// HPFileSystemSecureErase) its numbers are used; the timeouts are in the units their device
    /// settings name (minutes, hours); the rest are names from the web pages, numbers not among the files.
    /// </summary>
    public static class HpPrinterDefaults
    {
        public enum HighCapacityOutputModeEnum
        {
            MailBox = (int)HPHighCapacityOutputMode.Mailbox, Stacker = (int)HPHighCapacityOutputMode.Stacker,
            Separator = (int)HPHighCapacityOutputMode.Separator, Collator = (int)HPHighCapacityOutputMode.Collator,
            FunctionSeparator = (int)HPHighCapacityOutputMode.FunctionSeprator
        }

        public enum DuplexBindType { None, LongEdge, ShortEdge }

        public enum DuplexBlankPagesValues { Auto, Yes }
    }

    public enum SDE_CriticalErrorHandling_Vals
    {
        SDE_CRITICALERRORHANDLING_REBOOT_WITH_DUMP = (int)HPErrorHandlingAction.DumpThenReboot,
        SDE_CRITICALERRORHANDLING_REBOOT_WITHOUT_DUMP = (int)HPErrorHandlingAction.RebootWithoutDump,
        SDE_CRITICALERRORHANDLING_HALT_WITH_DUMP = (int)HPErrorHandlingAction.DumpThenHalt
    }

    public enum SDE_Action_Vals
    {
        SDE_ACTION_CANCELJOB = (int)HPErrorHandlingAutoContinueAction.CancelJob,
        SDE_ACTION_OVERRIDEMEDIASIZE = (int)HPErrorHandlingAutoContinueAction.OverrideMediaSize,
        SDE_ACTION_OVERRIDEMEDIATYPE = (int)HPErrorHandlingAutoContinueAction.OverrideMediaType,
        SDE_ACTION_OVERRIDEMEDIASTZETYPE = (int)HPErrorHandlingAutoContinueAction.OverrideMediaSizeAndType
    }

    public enum SDE_SecureFileErase_Vals
    {
        SDE_SECURE_FILE_ERASE_MODE_NONSECURE_FAST_ERASE = (int)HPFileSystemSecureErase.NonSecureFastErase,
        SDE_SECURE_FILE_ERASE_MODE_SECURE_FAST_ERASE = (int)HPFileSystemSecureErase.SecureFastErase,
        SDE_SECURE_FILE_ERASE_MODE_SECURE_SANITIZING_ERASE = (int)HPFileSystemSecureErase.SecureSanitizingErase
    }

    /// <summary>Minutes to wait before continuing; infinite waits for the user.</summary>
    public enum SDE_TimeoutBeforeContinue_Vals
    {
        SDE_TIMEOUTBEFORECONTINUE_INFINITE = -1, SDE_TIMEOUTBEFORECONTINUE_ZERO = 0,
        SDE_TIMEOUTBEFORECONTINUE_FIVE_MIN = 5, SDE_TIMEOUTBEFORECONTINUE_TEN_MIN = 10,
        SDE_TIMEOUTBEFORECONTINUE_TWENTY_MIN = 20, SDE_TIMEOUTBEFORECONTINUE_THIRTY_MIN = 30,
        SDE_TIMEOUTBEFORECONTINUE_FOURTYFIVE_MIN = 45, SDE_TIMEOUTBEFORECONTINUE_SIXTY_MIN = 60
    }

    /// <summary>Hours a held job is kept; 0 never deletes it.</summary>
    public enum SDE_JobHoldTimeout_Vals
    {
        SDE_JOBHOLDTIMEOUT_NEVER_DELETE = 0, SDE_JOBHOLDTIMEOUT_ONE_HOUR = 1, SDE_JOBHOLDTIMEOUT_FOUR_HOURS = 4,
        SDE_JOBHOLDTIMEOUT_ONE_DAY = 24, SDE_JOBHOLDTIMEOUT_ONE_WEEK = 168
    }

    public enum SDE_SuppliesReplacement_Vals { SDE_SUPPLIESREPLACEMENT_STOP_AT_LOW = 1, SDE_SUPPLIESREPLACEMENT_STOP_AT_OUT = 2 }

    public enum SDE_JamRecovery_Vals { SDE_JAMRECOVERY_OFF, SDE_JAMRECOVERY_ON, SDE_JAMRECOVERY_AUTO }
}
