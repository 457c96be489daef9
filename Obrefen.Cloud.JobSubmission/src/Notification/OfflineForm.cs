using System;
using System.Windows.Forms;
using Obrefen.Cloud.CommonVPClient.Notification;
using Obrefen.CloudPrint.CloudPrintAgentUI.Utilities;
using Obrefen.Cloud.JobSubmission.Task;
using Obrefen.Cloud.CommonVPClient;
using Obrefen.Cloud.CommonVPClient.Task;
using Obrefen.Cloud.CommonVPClient.Properties;

namespace Obrefen.Cloud.JobSubmission.Notification
{
    /// <summary>
    /// Topmost dialog which hosts an "OfflineControl" in an ElementHost.
    /// Updates the top dialog text labels.
    /// </summary>
    public partial class OfflineForm : Form, IOfflineForm
    {
        private string _serviceBaseUrl;
        private Guid _applicationId;
        
        public OfflineForm(string serviceBaseUrl, Guid applicationId)
        {
            InitializeComponent();

            Localization();
            CultureUIDesign.SetCultureUIDesign(this);
            _serviceBaseUrl = serviceBaseUrl;
            _applicationId = applicationId;

            this.Text = Strings.SDE_OBREFEN_WORKPLACE_CLOUD8;
            // The hosted control closes this form and sets its DialogResult, so this
            // back-reference must be set before the dialog is shown.
            offlineControl.topForm = this;
        }

        private void Localization()
        {
        }
        
        /// <summary>
        /// Show offline dialog.
        /// </summary>
        /// <param name="incomingTask">offline task information</param>
        /// <returns>
        /// DialogResult
        /// </returns>
        public DialogResult ShowDialog(VPOfflineTaskBase incomingTask)
        {
           
            // A task of any other type becomes null here and is passed on as the data context.
            VPOfflineTask Task = incomingTask as VPOfflineTask;
            offlineControl.InitializeContext(Task);
            
            // Blocks until the form closes. The Close button yields OK. Ignore or the title-bar
            // close leave DialogResult unset, so the call returns Cancel.
            return base.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        
         /// <summary>
         /// Exposes the form's own Modal flag through the interface.
         /// </summary>
         bool IOfflineForm.Modal
        {
            get
            {
                return Modal;
            }
        }

       
    }
}
