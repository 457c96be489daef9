using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using Obrefen.Cloud.JobSubmission.Task;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Capi;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.Cloud.CommonVPClient.Properties;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Sample data context for the XAML designer. All three panels name it as their d:DataContext,
    /// so each bound property must exist here under the same name for the designer to fill it.
    /// </summary>
    public class VPOfflineDesignTimeData : IVPOfflineDataContext, INotifyPropertyChanged
    {
        #region Const and Members

        private VirtualPrintDeviceInformation _selectedPrinter;
        private List<VirtualPrintDeviceInformation> _Printers;
        private string _PrintStatusImage;
        private string _PrintStatusMessage;
        private VPOfflinePrintingStatus _PrintingStatus;
        private JobOfflineActionResult _PrintResult;

        public VPOfflineDesignTimeData()
        {
            // PrintingIgnored is not PrintingProcessing, so in the designer the progress bar is
            // collapsed and the Close button is visible.
            PrintingStatus = VPOfflinePrintingStatus.PrintingIgnored;
            PrintStatusMessage = Strings.SDE_PRINTING;
            PrintStatusImage = "../Resources/loading-blue.gif";
            List<VirtualPrintDeviceInformation> printers = new List<VirtualPrintDeviceInformation>();
            // Seven entries numbered 0 to 6. For example, entry 0 is "Name 0", "Model 0", "Site
            // 0".
            for (int i = 0; i < 7; i++)
            {
                printers.Add(new VirtualPrintDeviceInformation()
                {
                    DeviceModel = string.Format("Model {0}", i),
                    SiteName = string.Format("Site {0}", i),
                    Name = string.Format("Name {0}", i)
                });
            }
            Printers = printers;
            // The list must not be empty, because printers[0] throws on an empty list.
            SelectedPrinter = printers[0];
        }

        /// <summary>
        /// Fixed document name used by every label that shows the job. For example, JobNameLabel
        /// gives the SDE_JOB_NAME11 text, a space, then "DesignTimeData.png".
        /// </summary>
        private string JobDocumentName
        {
            get
            {
                return "DesignTimeData.png";
            }
        }

        #endregion Const and Members

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            // The delegate is copied first, so a handler that unsubscribes between the check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion Protected event handlers

        #region Property

        /// <summary>
        /// Property for changing text labels.
        /// </summary>

        public string UnableInternet
        {
            // Example: "DesignTimeData.png - " followed by SDE_UNABLE_SEND_DOCUMENT with the cloud
            // services name placed at its {0}.
            get { return (string.Format("{0} - {1}", JobDocumentName, string.Format(Strings.SDE_UNABLE_SEND_DOCUMENT, MainApplicationContext.ObrefenCloudServicesName))); }
        }

        public string IgnoreMessage
        {
            get { return (string.Format(Strings.SDE_MAY_CHOOSE_IGNORE, Strings.SDE_OBREFEN_WORKPLACE_CLOUD8)); }
        }

        public string DirectlyPrint
        {
            get { return (string.Format("{0} {1}", Strings.SDE_MAY_CHOOSE_BYPASS, Strings.SDE_TO_PRINT_DOCUMENT3)); }
        }

        #region Private TextBox Labels
        //Top Text    
        public string SubmissionStatusLabel
        {
            get { return (Strings.SDE_SUBMISSION_STATUS); }
        }
        public string JobDocumentLabel
        {
            get { return string.Format(JobDocumentName); }
        }
        public string PrintDirectionsLabel
        {
            get { return (Strings.SDE_TO_PRINT_DOCUMENT3); }
        }
        public string PrintLabel
        {
            get { return (Strings.SDE_PRINT); }
        }
        public string CloseLabel
        {
            get { return (Strings.SDE_CLOSE); }
        }
        

        //Left Text
        public string IgnoreLabel
        {
            get { return (Strings.SDE_IGNORE); }
        }

        public string SelectedPrinterLabel
        {
            // With no selection the name part is empty, so the label still formats instead of
            // throwing.
            get { return (string.Format("{0}: {1}", Strings.SDE_PRINTER, SelectedPrinter != null ? SelectedPrinter.Name : string.Empty)); }
        }

        public VirtualPrintDeviceInformation SelectedPrinter
        {
            get { return _selectedPrinter; }
            set { _selectedPrinter = value; OnPropertyChanged("SelectedPrinter"); }
        }

        //List of downstream devices
        public List<VirtualPrintDeviceInformation> Printers
        {
            get { return _Printers; }
            protected set { _Printers = value; OnPropertyChanged("Printers"); }
        }

        public string PrintStatusImage
        {
            get { return _PrintStatusImage; }
            protected set { _PrintStatusImage = value; OnPropertyChanged("PrintStatusImage"); }
        }

        public string PrintStatusMessage
        {
            get { return _PrintStatusMessage; }
            protected set { _PrintStatusMessage = value; OnPropertyChanged("PrintStatusMessage"); }
        }

        public VPOfflinePrintingStatus PrintingStatus
        {
            get { return _PrintingStatus; }
            protected set { _PrintingStatus = value; OnPropertyChanged("PrintingStatus"); }
        }

        public JobOfflineActionResult PrintResult
        {
            get { return _PrintResult; }
            protected set
            {
                Thread.Sleep(5000);
                // Any PrintCode other than Success is shown as failed.
                if (value.PrintCode == PrintDirectError.OK)
                {
                    PrintStatusImage = "../Resources/icon_success_48.png";
                    PrintStatusMessage = Strings.SDE_PRINTING + " " + Strings.SDE_COMPLETED;
                    PrintingStatus = VPOfflinePrintingStatus.PrintingSuccess;
                }
                else
                {
                    PrintStatusImage = "../Resources/Fault_Enabled.png";
                    PrintStatusMessage = Strings.SDE_PRINTING + " " + Strings.SDE_FAILED;
                    PrintingStatus = VPOfflinePrintingStatus.PrintingFailed;
                }
                // Image, message and status are updated before the result is stored and announced,
                // so PrintResult listeners already see the final status.
                _PrintResult = value;
                OnPropertyChanged("PrintResult");
            }
        }

        /// <summary>
        /// False only while printing is processing. Every other status returns true, including
        /// failure and ignore.
        /// </summary>
        public bool VisibilityFlag
        {
            get
            {
                if (PrintingStatus == VPOfflinePrintingStatus.PrintingProcessing)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public string OfflineLabel
        {
            get
            {
                // string.Format with no arguments still parses the resource text as a format
                // string, so a lone brace in that text throws FormatException.
                return string.Format(Strings.SDE_UNABLE_SUBMIT_PRINT);
            }
        }

        public string OfflineNoteLabel
        {
            get
            {
                return string.Format(Strings.SDE_CHECK_INTERNET_CONNECTION);
            }
        }
        public string NoteLabel
        {
            get
            {
                return string.Format(Strings.SDE_MAY_IGNORE_ERROR);
            }
        }

        public string CancelButtonLabel
        {
            get
            {
                return Strings.SDE_CANCEL;
            }
        }

        public string JobNameLabel
        {
            get
            {
                return string.Format("{0} {1}", Strings.SDE_JOB_NAME11, JobDocumentName);
            }
        }

        public string PrintNowToolTip
        {
            get
            {
                return string.Format(Strings.SDE_SELECT_PRINTER_FROM);
            }
        }

        
        
        #endregion
    }
}
#endregion
