using System.Windows;
using System.Windows.Controls;


using Obrefen.Cloud.JobSubmission.Task;
using Obrefen.Cloud.CommonVPClient.Capi;

using System.Windows.Forms;
namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Interaction logic for OfflineControl
    /// </summary>
    public partial class OfflineControl : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// Must be set before any button is clicked, because every handler closes this form.
        /// </summary>
        public Form topForm { get; set; }

        public OfflineControl()
        {
           
            InitializeComponent();
            
        }

        private void buttonIgnore_Click(object sender, RoutedEventArgs e)
        {
            topForm.Close();
        }

        private void PerformPrintButton_Click(object sender, RoutedEventArgs e)
        {
            // Both panels share one grid cell. The status panel comes later in the XAML, so it is
            // drawn over the selection panel.
            StatusPanel.Visibility = Visibility.Visible;
            VirtualPrintDeviceInformation printer = PrinterSelectionPanel.PrinterList.SelectedItem as VirtualPrintDeviceInformation;
            
           (this.DataContext as VPOfflineTask).StartPrinting(printer);
            
            
        }

        private void PrinterList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PrinterSelectionPanel.PerformPrintButton.IsEnabled = true;
        }

        
        internal void InitializeContext( VPOfflineTask task)
        {
            // Resets the view for each task: selection panel shown, status panel hidden, no device
            // selected, Print disabled.
            PrinterSelectionPanel.Visibility = Visibility.Visible;
            StatusPanel.Visibility = Visibility.Collapsed;
           
            // Each handler is removed before it is added, so repeated calls on the same control
            // subscribe it only once.
            PrinterSelectionPanel.buttonIgnore.Click -= new RoutedEventHandler(buttonIgnore_Click);
            PrinterSelectionPanel.buttonIgnore.Click += new RoutedEventHandler(buttonIgnore_Click);

            // The selection handler is detached while the selection is cleared, so the clearing
            // cannot re-enable Print.
            PrinterSelectionPanel.PrinterList.SelectionChanged -= new SelectionChangedEventHandler(PrinterList_SelectionChanged);
            PrinterSelectionPanel.PrinterList.SelectedIndex = -1;
            PrinterSelectionPanel.PerformPrintButton.IsEnabled = false;
            PrinterSelectionPanel.PrinterList.SelectionChanged += new SelectionChangedEventHandler(PrinterList_SelectionChanged);

            PrinterSelectionPanel.PerformPrintButton.Click -= new RoutedEventHandler(PerformPrintButton_Click);
            PrinterSelectionPanel.PerformPrintButton.Click += new RoutedEventHandler(PerformPrintButton_Click);

            StatusPanel.CloseButton.Click -= new RoutedEventHandler(CloseButton_Click);
            StatusPanel.CloseButton.Click += new RoutedEventHandler(CloseButton_Click);
            
            
                // Assigned last, after the panels and handlers have been reset for the new task.
                this.DataContext = task;
            

        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Closing from the status panel returns OK. Ignore closes without a result.
            topForm.DialogResult = DialogResult.OK;
            topForm.Close();
        }
    }
}
