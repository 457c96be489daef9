using Obrefen.Installer.Platform.Core.UI.Controls;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;
using Obrefen.Installer.Platform.Core.UI.Installer.Wizard;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obrefen.Installer.Platform.Core.UI.Installer.WebSite
{
    /// <summary>
    /// Wizard page for choosing a running web site. The choice is exposed through WebSite,
    /// WebSitePort and WebSiteId, which are filled by the combo box selection handler.
    /// </summary>
    public class WebSiteControl : WizardPageBase
    {
        /// <summary>
        /// Guards the one-time copy of VirtualDirectoryName into its label. The name must be set
        /// before the page is first shown.
        /// </summary>
        private bool Activated = false;

        public string VirtualDirectoryName;

        public string WebSite;
        public string WebSitePort;
        public string WebSiteId;
        public bool DisableVDirInfo = false;

        #region Declarations
        private IContainer components;
        private Label webSiteLabel;
        private ComboBox webSiteControlComboBox;
        private Label webSitePortLabel;
        private Label webSitePortNumLabel;
        private Label webSiteControlVDirLabel;
        private Label vDirNameLabel;
        private FlowLayoutPanel webSiteFlowLayoutPanel;
        private ValidationLabel websiteValidationLabel;

        #endregion

        public WebSiteControl()
        {
            this.InitializeComponent();
            // Web Site Control Tab
            this.PageTitle = "SDE_WEB_SITE";
            this.PageSubTitle = "SDE_PLEASE_CHOOSE_WEB";
        }

        public override void OnSetActive()
        {
            if (!Activated)
            {
                Activated = true;
                vDirNameLabel.Text = VirtualDirectoryName;
            }

            // The list is rebuilt from IIS every time the page is shown, so sites started or
            // stopped since the last visit are reflected.
            webSiteControlComboBox.Items.Clear();
            ArrayList sites = IIS.GetRunningSites();
            IWizard parentWizard = WizardUtilities.GetParentWizard(this);
            // With no running sites, Next is disabled so the wizard cannot move on without a site.
            if (sites.Count == 0)
            {
                if (parentWizard != null)
                {
                    parentWizard.SetNextButtonState(false);
                }
                webSiteControlComboBox.Text = "";
                webSiteControlComboBox.Enabled = false;
                SetWebSiteStatus(false);
                webSiteControlVDirLabel.Visible = false;
                vDirNameLabel.Visible = false;
                webSitePortLabel.Visible = false;
                webSitePortNumLabel.Visible = false;
            }
            else
            {
                SetWebSiteStatus(true);
                if (parentWizard != null)
                {
                    parentWizard.SetNextButtonState(true);
                }
                webSiteControlComboBox.Enabled = true;
                webSiteControlComboBox.Items.AddRange(sites.ToArray());
                // Setting the index raises SelectedIndexChanged. That fills WebSite, WebSitePort
                // and WebSiteId for the first site, without waiting for the user to pick one.
                webSiteControlComboBox.SelectedIndex = 0;
                webSiteControlComboBox.BringToFront();
                webSitePortLabel.BringToFront();
                if (DisableVDirInfo == true)
                {
                    webSiteControlVDirLabel.Visible = false;
                    vDirNameLabel.Visible = false;
                }
                else
                {
                    webSiteControlVDirLabel.Visible = true;
                    vDirNameLabel.Visible = true;
                }

                webSitePortLabel.Visible = true;
                webSitePortNumLabel.Visible = true;
            }
        }

        public void SetWebSiteStatus(bool ok)
        {
            // This method may get called from a thread. If we are trying to access a UI
            // element, need to use Control.Invoke() to do so.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => SetWebSiteStatus(ok)));
                return;
            }
            if (ok)
            {
                websiteValidationLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_WEBSITE_VALIDATION_SUCCESSFUL"), ValidationLabel.ValidationLabelStatus.Ok);

            }
            else
            {
                websiteValidationLabel.SetMessageAndStatus(StringResolver.Resolve("SDE_NO_WEB_SITES"), ValidationLabel.ValidationLabelStatus.Error);
            }

            this.Invalidate();
        }

        void webSiteControlComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The site ID is looked up from the displayed name, and the port is then looked up
            // from that ID.
            this.WebSitePort = IIS.GetPortBySiteID(IIS.GetSiteIDByWebSiteName(webSiteControlComboBox.Text));
            this.WebSite = webSiteControlComboBox.Text;
            this.WebSiteId = IIS.GetSiteIDByWebSiteName(webSiteControlComboBox.Text);
            webSitePortNumLabel.Text = WebSitePort;
        }

        #region Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }




		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.webSiteLabel = new System.Windows.Forms.Label();
			this.webSiteControlComboBox = new System.Windows.Forms.ComboBox();
			this.webSitePortLabel = new System.Windows.Forms.Label();
			this.webSitePortNumLabel = new System.Windows.Forms.Label();
			this.webSiteControlVDirLabel = new System.Windows.Forms.Label();
			this.vDirNameLabel = new System.Windows.Forms.Label();
			this.webSiteFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.websiteValidationLabel = new Obrefen.Installer.Platform.Core.UI.Controls.ValidationLabel();
			this.webSiteFlowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// webSiteLabel
			// 
			this.webSiteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webSiteLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.webSiteLabel.Location = new System.Drawing.Point(0, 0);
			this.webSiteLabel.Margin = new System.Windows.Forms.Padding(0);
			this.webSiteLabel.Name = "webSiteLabel";
			this.webSiteLabel.Size = new System.Drawing.Size(464, 20);
			this.webSiteLabel.TabIndex = 0;
			this.webSiteLabel.Text = "SDE_WEB_SITES";
			// 
			// webSiteControlComboBox
			// 
			this.webSiteControlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.webSiteControlComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.webSiteControlComboBox.FormattingEnabled = true;
			this.webSiteControlComboBox.Location = new System.Drawing.Point(0, 3);
			this.webSiteControlComboBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.webSiteControlComboBox.Name = "webSiteControlComboBox";
			this.webSiteControlComboBox.Size = new System.Drawing.Size(374, 21);
			this.webSiteControlComboBox.TabIndex = 0;
			this.webSiteControlComboBox.SelectedIndexChanged += new System.EventHandler(this.webSiteControlComboBox_SelectedIndexChanged);
			// 
			// webSitePortLabel
			// 
			this.webSitePortLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webSitePortLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.webSitePortLabel.Location = new System.Drawing.Point(0, 61);
			this.webSitePortLabel.Margin = new System.Windows.Forms.Padding(0);
			this.webSitePortLabel.Name = "webSitePortLabel";
			this.webSitePortLabel.Size = new System.Drawing.Size(464, 19);
			this.webSitePortLabel.TabIndex = 2;
			this.webSitePortLabel.Text = "SDE_PORT2";
			// 
			// webSitePortNumLabel
			// 
			this.webSitePortNumLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webSitePortNumLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.webSitePortNumLabel.Location = new System.Drawing.Point(0, 80);
			this.webSitePortNumLabel.Margin = new System.Windows.Forms.Padding(0);
			this.webSitePortNumLabel.Name = "webSitePortNumLabel";
			this.webSitePortNumLabel.Size = new System.Drawing.Size(464, 17);
			this.webSitePortNumLabel.TabIndex = 3;
			this.webSitePortNumLabel.Text = "80";
			// 
			// webSiteControlVDirLabel
			// 
			this.webSiteControlVDirLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webSiteControlVDirLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.webSiteControlVDirLabel.Location = new System.Drawing.Point(0, 115);
			this.webSiteControlVDirLabel.Margin = new System.Windows.Forms.Padding(0);
			this.webSiteControlVDirLabel.Name = "webSiteControlVDirLabel";
			this.webSiteControlVDirLabel.Size = new System.Drawing.Size(464, 20);
			this.webSiteControlVDirLabel.TabIndex = 4;
			this.webSiteControlVDirLabel.Text = "SDE_VIRTUAL_DIRECTORY1";
			// 
			// vDirNameLabel
			// 
			this.vDirNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.vDirNameLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.vDirNameLabel.Location = new System.Drawing.Point(0, 134);
			this.vDirNameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.vDirNameLabel.Name = "vDirNameLabel";
			this.vDirNameLabel.Size = new System.Drawing.Size(464, 30);
			this.vDirNameLabel.TabIndex = 5;
			this.vDirNameLabel.Text = "[VDIR_NAME]";
			// 
			// webSiteFlowLayoutPanel
			// 
			this.webSiteFlowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.webSiteFlowLayoutPanel.Controls.Add(this.webSiteControlComboBox);
			this.webSiteFlowLayoutPanel.Location = new System.Drawing.Point(0, 17);
			this.webSiteFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.webSiteFlowLayoutPanel.Name = "webSiteFlowLayoutPanel";
			this.webSiteFlowLayoutPanel.Size = new System.Drawing.Size(464, 31);
			this.webSiteFlowLayoutPanel.TabIndex = 1;
			// 
			// websiteValidationLabel
			// 
			this.websiteValidationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.websiteValidationLabel.BackColor = System.Drawing.SystemColors.Control;
			this.websiteValidationLabel.Location = new System.Drawing.Point(0, 199);
			this.websiteValidationLabel.Name = "websiteValidationLabel";
			this.websiteValidationLabel.Size = new System.Drawing.Size(464, 51);
			this.websiteValidationLabel.TabIndex = 6;
			this.websiteValidationLabel.TabStop = false;
			// 
			// WebSiteControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.websiteValidationLabel);
			this.Controls.Add(this.webSiteFlowLayoutPanel);
			this.Controls.Add(this.vDirNameLabel);
			this.Controls.Add(this.webSiteControlVDirLabel);
			this.Controls.Add(this.webSitePortNumLabel);
			this.Controls.Add(this.webSitePortLabel);
			this.Controls.Add(this.webSiteLabel);
			this.Name = "WebSiteControl";
			this.Size = new System.Drawing.Size(464, 464);
			this.webSiteFlowLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Designer generated code
    }
}
