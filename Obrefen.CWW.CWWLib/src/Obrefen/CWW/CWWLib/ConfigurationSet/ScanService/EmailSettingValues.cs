// Values of the email settings of a scan-to-email or internet-fax form that the web pages' email settings control
// offers (EmailSettingCtrl): each drop-down item's value is the number stored in the email setting.
namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    /// <summary>Whether a PDF attachment is image only or searchable.</summary>
    public enum SearchablePdfValue
    {
        None = 0,
        SearchablePDF = 1,
    }

    /// <summary>Password protection of the attachment: off, offered, or required.</summary>
    public enum CodewordProtectionValue
    {
        Off = 0,
        On = 1,
        Required = 2,
    }

    /// <summary>When the job confirmation sheet prints: always, on errors only, or never.</summary>
    public enum JobConfirmationSheetValue
    {
        Both = 0,
        ErrorOnly = 1,
        None = 2,
    }
}
