using System.Windows;
using System.Windows.Controls;
using Obrefen.Cloud.JobSubmission.Task;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Interaction logic for StatusPanelCtrl.xaml
    /// </summary>
    public partial class StatusPanelCtrl : UserControl
    {
        /// <summary>
        /// CloseButton is wired by OfflineControl. The progress bar and Close button follow
        /// PrintingStatus through the two converters.
        /// </summary>
        public StatusPanelCtrl()
        {
            InitializeComponent();
        }
    }
}
