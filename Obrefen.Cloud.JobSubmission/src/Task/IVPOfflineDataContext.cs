using System.ComponentModel;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;

namespace Obrefen.Cloud.JobSubmission.Task
{
    /// <summary>
    /// Outcome of the direct-print attempt from the offline dialog; PrintingIgnored means the user
    /// chose not to print directly.
    /// </summary>
    public enum VPOfflinePrintingStatus
    {
        PrintingIgnored,
        PrintingProcessing,
        PrintingFailed,
        PrintingSuccess
    }

	/// <summary>
	/// Data context for the offline dialog; it raises PropertyChanged so bound labels, status text
	/// and image refresh as the printing status changes.
	/// </summary>
	public interface IVPOfflineDataContext : INotifyPropertyChanged
    {
        System.Collections.Generic.List<VirtualPrintDeviceInformation> Printers { get; }

        /// <summary>
        /// Should be one of Printers for the selection to show in the list.
        /// </summary>
        VirtualPrintDeviceInformation SelectedPrinter { get; set; }

        string UnableInternet { get; }

        string IgnoreMessage { get; }

        string DirectlyPrint { get; }

        string SubmissionStatusLabel { get; }

        string JobDocumentLabel { get; }

        string SelectedPrinterLabel { get; }

        string PrintDirectionsLabel { get; }

        string PrintLabel { get; }

        string CloseLabel { get; }

        string IgnoreLabel { get; }

        string PrintStatusMessage { get; }

        string PrintStatusImage { get; }

        VPOfflinePrintingStatus PrintingStatus { get; }

        JobOfflineActionResult PrintResult { get; }

        bool VisibilityFlag { get; }

        string OfflineLabel { get; }

        string OfflineNoteLabel { get; }

        string NoteLabel { get; }

        string CancelButtonLabel { get; }

        string JobNameLabel { get; }

        string PrintNowToolTip { get; }

    }        
}
