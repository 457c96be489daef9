using System.Windows;
using System.Windows.Controls;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Interaction logic for PrinterSelectionPanelCtrl.xaml
    /// </summary>
    public partial class PrinterSelectionPanelCtrl : UserControl
    {
        /// <summary>
        /// The named parts are wired from OfflineControl, which attaches the list and button
        /// handlers.
        /// </summary>
        public PrinterSelectionPanelCtrl()
        {
            InitializeComponent();
        }
    }

}
