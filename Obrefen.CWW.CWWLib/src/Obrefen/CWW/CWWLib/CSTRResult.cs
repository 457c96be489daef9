// CWWLib's configuration-set task result (not among the files), written from ReportWriter, which reads it
// from the PrinterResult and ResultStatus columns of the task details and shows it through CwwEnumHelper.
namespace Obrefen.CWW.CWWLib
{
    public enum CSTRResult
    {
        Unknown = 0,
        Passed = 1,
        Failed = 2,
        Warning = 3,
        NoComm = 4,
        PassedWithGuestAllowed = 5,
        StorageConfigurationNeeded = 6
    }
}
