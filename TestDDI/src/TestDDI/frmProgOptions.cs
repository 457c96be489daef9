using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Obrefen.Net.Utilities;
using Obrefen.Net.Address;
using Microsoft.Win32;

namespace TestDDI
{
	/// <summary>
	/// Modal options dialog. The entry controls are internal, so the caller fills them before
	/// showing the dialog and reads them back after OK. The dialog itself neither loads nor stores
	/// any setting.
	/// </summary>
	public class frmProgOptions : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabApp;
        private System.Windows.Forms.TabPage tabDisc;
        private System.Windows.Forms.Label lblSubnet2;
        internal System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.Label lblSubnet1;
        private System.Windows.Forms.Label lblMRU2;
        private System.Windows.Forms.Label lblMRU1;
        internal System.Windows.Forms.TextBox txtMRUDepth;
        internal System.Windows.Forms.CheckBox chkResultsOnCompletion;
        internal System.Windows.Forms.CheckBox chkReadDBOnStartup;
        internal System.Windows.Forms.TextBox txtForceGETCommStr;
        internal System.Windows.Forms.CheckBox chkForceGETCommStr;
        internal System.Windows.Forms.CheckBox chkSkipCommStrGuessing;
        internal System.Windows.Forms.CheckBox chkSkipMACDetection;
        internal System.Windows.Forms.CheckBox chkForceIPX;
        private System.Windows.Forms.Label lblBulk2;
        internal System.Windows.Forms.TextBox txtBulkAmt;
        private System.Windows.Forms.Label lblBulk1;
        private System.Windows.Forms.Label lblTimeout2;
        internal System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.Label lblTimeout1;
        private System.Windows.Forms.Label lblRetry2;
        internal System.Windows.Forms.TextBox txtRetries;
        private System.Windows.Forms.Label lblRetry1;
        private System.Windows.Forms.TabControl tabOptions;
        internal System.Windows.Forms.CheckBox chkExpertMode;
        internal System.Windows.Forms.CheckBox chkEnableTreeView;
        internal System.Windows.Forms.TextBox txtForceSETCommStr;
        internal System.Windows.Forms.CheckBox chkForceSETCommStr;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;

		public frmProgOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabApp = new System.Windows.Forms.TabPage();
            this.chkEnableTreeView = new System.Windows.Forms.CheckBox();
            this.chkExpertMode = new System.Windows.Forms.CheckBox();
            this.lblBulk2 = new System.Windows.Forms.Label();
            this.txtBulkAmt = new System.Windows.Forms.TextBox();
            this.lblBulk1 = new System.Windows.Forms.Label();
            this.chkResultsOnCompletion = new System.Windows.Forms.CheckBox();
            this.chkReadDBOnStartup = new System.Windows.Forms.CheckBox();
            this.lblSubnet2 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new System.Windows.Forms.TextBox();
            this.lblSubnet1 = new System.Windows.Forms.Label();
            this.lblMRU2 = new System.Windows.Forms.Label();
            this.lblMRU1 = new System.Windows.Forms.Label();
            this.txtMRUDepth = new System.Windows.Forms.TextBox();
            this.tabDisc = new System.Windows.Forms.TabPage();
            this.txtForceSETCommStr = new System.Windows.Forms.TextBox();
            this.chkForceSETCommStr = new System.Windows.Forms.CheckBox();
            this.lblTimeout2 = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lblTimeout1 = new System.Windows.Forms.Label();
            this.lblRetry2 = new System.Windows.Forms.Label();
            this.txtRetries = new System.Windows.Forms.TextBox();
            this.lblRetry1 = new System.Windows.Forms.Label();
            this.chkForceIPX = new System.Windows.Forms.CheckBox();
            this.txtForceGETCommStr = new System.Windows.Forms.TextBox();
            this.chkForceGETCommStr = new System.Windows.Forms.CheckBox();
            this.chkSkipCommStrGuessing = new System.Windows.Forms.CheckBox();
            this.chkSkipMACDetection = new System.Windows.Forms.CheckBox();
            this.tabOptions.SuspendLayout();
            this.tabApp.SuspendLayout();
            this.tabDisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(408, 312);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(88, 32);
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Location = new System.Drawing.Point(312, 312);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(88, 32);
            this.cmdOK.TabIndex = 6;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 312);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 32);
            this.label1.TabIndex = 33;
            this.label1.Text = "Items marked in RED are not persistant. ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabApp);
            this.tabOptions.Controls.Add(this.tabDisc);
            this.tabOptions.Location = new System.Drawing.Point(8, 8);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(488, 296);
            this.tabOptions.TabIndex = 38;
            // 
            // tabApp
            // 
            this.tabApp.Controls.Add(this.chkEnableTreeView);
            this.tabApp.Controls.Add(this.chkExpertMode);
            this.tabApp.Controls.Add(this.lblBulk2);
            this.tabApp.Controls.Add(this.txtBulkAmt);
            this.tabApp.Controls.Add(this.lblBulk1);
            this.tabApp.Controls.Add(this.chkResultsOnCompletion);
            this.tabApp.Controls.Add(this.chkReadDBOnStartup);
            this.tabApp.Controls.Add(this.lblSubnet2);
            this.tabApp.Controls.Add(this.txtSubnetMask);
            this.tabApp.Controls.Add(this.lblSubnet1);
            this.tabApp.Controls.Add(this.lblMRU2);
            this.tabApp.Controls.Add(this.lblMRU1);
            this.tabApp.Controls.Add(this.txtMRUDepth);
            this.tabApp.Location = new System.Drawing.Point(4, 22);
            this.tabApp.Name = "tabApp";
            this.tabApp.Size = new System.Drawing.Size(480, 270);
            this.tabApp.TabIndex = 0;
            this.tabApp.Text = "Application Options";
            // 
            // chkEnableTreeView
            // 
            this.chkEnableTreeView.Location = new System.Drawing.Point(8, 152);
            this.chkEnableTreeView.Name = "chkEnableTreeView";
            this.chkEnableTreeView.Size = new System.Drawing.Size(232, 32);
            this.chkEnableTreeView.TabIndex = 30;
            this.chkEnableTreeView.Text = "Display results in a listview control (instead of a textbox)";
            // 
            // chkExpertMode
            // 
            this.chkExpertMode.Location = new System.Drawing.Point(8, 136);
            this.chkExpertMode.Name = "chkExpertMode";
            this.chkExpertMode.Size = new System.Drawing.Size(232, 16);
            this.chkExpertMode.TabIndex = 29;
            this.chkExpertMode.Text = "Enable expert mode";
            // 
            // lblBulk2
            // 
            this.lblBulk2.Location = new System.Drawing.Point(88, 56);
            this.lblBulk2.Name = "lblBulk2";
            this.lblBulk2.Size = new System.Drawing.Size(208, 20);
            this.lblBulk2.TabIndex = 28;
            this.lblBulk2.Text = "devices at a time to the DDI component";
            this.lblBulk2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtBulkAmt
            // 
            this.txtBulkAmt.Location = new System.Drawing.Point(40, 56);
            this.txtBulkAmt.MaxLength = 15;
            this.txtBulkAmt.Name = "txtBulkAmt";
            this.txtBulkAmt.Size = new System.Drawing.Size(48, 20);
            this.txtBulkAmt.TabIndex = 27;
            // 
            // lblBulk1
            // 
            this.lblBulk1.Location = new System.Drawing.Point(8, 56);
            this.lblBulk1.Name = "lblBulk1";
            this.lblBulk1.Size = new System.Drawing.Size(32, 20);
            this.lblBulk1.TabIndex = 26;
            this.lblBulk1.Text = "Send";
            this.lblBulk1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkResultsOnCompletion
            // 
            this.chkResultsOnCompletion.Location = new System.Drawing.Point(8, 120);
            this.chkResultsOnCompletion.Name = "chkResultsOnCompletion";
            this.chkResultsOnCompletion.Size = new System.Drawing.Size(232, 16);
            this.chkResultsOnCompletion.TabIndex = 25;
            this.chkResultsOnCompletion.Text = "Switch to results tab on query completion.";
            // 
            // chkReadDBOnStartup
            // 
            this.chkReadDBOnStartup.Location = new System.Drawing.Point(8, 88);
            this.chkReadDBOnStartup.Name = "chkReadDBOnStartup";
            this.chkReadDBOnStartup.Size = new System.Drawing.Size(232, 16);
            this.chkReadDBOnStartup.TabIndex = 23;
            this.chkReadDBOnStartup.Text = "Read local DB on application startup.";
            // 
            // lblSubnet2
            // 
            this.lblSubnet2.Location = new System.Drawing.Point(232, 32);
            this.lblSubnet2.Name = "lblSubnet2";
            this.lblSubnet2.Size = new System.Drawing.Size(208, 20);
            this.lblSubnet2.TabIndex = 19;
            this.lblSubnet2.Text = "when filtering devices in the DeviceList.";
            this.lblSubnet2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(144, 32);
            this.txtSubnetMask.MaxLength = 15;
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(88, 20);
            this.txtSubnetMask.TabIndex = 18;
            // 
            // lblSubnet1
            // 
            this.lblSubnet1.Location = new System.Drawing.Point(8, 32);
            this.lblSubnet1.Name = "lblSubnet1";
            this.lblSubnet1.Size = new System.Drawing.Size(136, 20);
            this.lblSubnet1.TabIndex = 17;
            this.lblSubnet1.Text = "Assume a subnet mask of";
            this.lblSubnet1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMRU2
            // 
            this.lblMRU2.Location = new System.Drawing.Point(256, 8);
            this.lblMRU2.Name = "lblMRU2";
            this.lblMRU2.Size = new System.Drawing.Size(40, 20);
            this.lblMRU2.TabIndex = 16;
            this.lblMRU2.Text = "items.";
            this.lblMRU2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMRU1
            // 
            this.lblMRU1.Location = new System.Drawing.Point(8, 8);
            this.lblMRU1.Name = "lblMRU1";
            this.lblMRU1.Size = new System.Drawing.Size(216, 20);
            this.lblMRU1.TabIndex = 15;
            this.lblMRU1.Text = "Recently used server / device list contains";
            this.lblMRU1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMRUDepth
            // 
            this.txtMRUDepth.Location = new System.Drawing.Point(224, 8);
            this.txtMRUDepth.Name = "txtMRUDepth";
            this.txtMRUDepth.Size = new System.Drawing.Size(32, 20);
            this.txtMRUDepth.TabIndex = 14;
            // 
            // tabDisc
            // 
            this.tabDisc.Controls.Add(this.txtForceSETCommStr);
            this.tabDisc.Controls.Add(this.chkForceSETCommStr);
            this.tabDisc.Controls.Add(this.lblTimeout2);
            this.tabDisc.Controls.Add(this.txtTimeout);
            this.tabDisc.Controls.Add(this.lblTimeout1);
            this.tabDisc.Controls.Add(this.lblRetry2);
            this.tabDisc.Controls.Add(this.txtRetries);
            this.tabDisc.Controls.Add(this.lblRetry1);
            this.tabDisc.Controls.Add(this.chkForceIPX);
            this.tabDisc.Controls.Add(this.txtForceGETCommStr);
            this.tabDisc.Controls.Add(this.chkForceGETCommStr);
            this.tabDisc.Controls.Add(this.chkSkipCommStrGuessing);
            this.tabDisc.Controls.Add(this.chkSkipMACDetection);
            this.tabDisc.Location = new System.Drawing.Point(4, 22);
            this.tabDisc.Name = "tabDisc";
            this.tabDisc.Size = new System.Drawing.Size(480, 270);
            this.tabDisc.TabIndex = 1;
            this.tabDisc.Text = "Discovery Options";
            // 
            // txtForceSETCommStr
            // 
            this.txtForceSETCommStr.Enabled = false;
            this.txtForceSETCommStr.Location = new System.Drawing.Point(224, 136);
            this.txtForceSETCommStr.MaxLength = 15;
            this.txtForceSETCommStr.Name = "txtForceSETCommStr";
            this.txtForceSETCommStr.Size = new System.Drawing.Size(88, 20);
            this.txtForceSETCommStr.TabIndex = 56;
            // 
            // chkForceSETCommStr
            // 
            this.chkForceSETCommStr.ForeColor = System.Drawing.Color.Red;
            this.chkForceSETCommStr.Location = new System.Drawing.Point(8, 136);
            this.chkForceSETCommStr.Name = "chkForceSETCommStr";
            this.chkForceSETCommStr.Size = new System.Drawing.Size(216, 16);
            this.chkForceSETCommStr.TabIndex = 55;
            this.chkForceSETCommStr.Text = "Force SNMP SET community string to";
            this.chkForceSETCommStr.CheckedChanged += new System.EventHandler(this.chkForceSETCommStr_CheckedChanged);
            // 
            // lblTimeout2
            // 
            this.lblTimeout2.ForeColor = System.Drawing.Color.Red;
            this.lblTimeout2.Location = new System.Drawing.Point(88, 32);
            this.lblTimeout2.Name = "lblTimeout2";
            this.lblTimeout2.Size = new System.Drawing.Size(200, 20);
            this.lblTimeout2.TabIndex = 53;
            this.lblTimeout2.Text = "seconds before performing a re-query.";
            this.lblTimeout2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTimeout
            // 
            this.txtTimeout.Location = new System.Drawing.Point(40, 32);
            this.txtTimeout.MaxLength = 15;
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(48, 20);
            this.txtTimeout.TabIndex = 52;
            // 
            // lblTimeout1
            // 
            this.lblTimeout1.ForeColor = System.Drawing.Color.Red;
            this.lblTimeout1.Location = new System.Drawing.Point(8, 32);
            this.lblTimeout1.Name = "lblTimeout1";
            this.lblTimeout1.Size = new System.Drawing.Size(32, 20);
            this.lblTimeout1.TabIndex = 51;
            this.lblTimeout1.Text = "Wait";
            this.lblTimeout1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRetry2
            // 
            this.lblRetry2.ForeColor = System.Drawing.Color.Red;
            this.lblRetry2.Location = new System.Drawing.Point(104, 8);
            this.lblRetry2.Name = "lblRetry2";
            this.lblRetry2.Size = new System.Drawing.Size(272, 20);
            this.lblRetry2.TabIndex = 50;
            this.lblRetry2.Text = "additional query attempts if a device doesn\'t respond.";
            this.lblRetry2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtRetries
            // 
            this.txtRetries.Location = new System.Drawing.Point(56, 8);
            this.txtRetries.MaxLength = 15;
            this.txtRetries.Name = "txtRetries";
            this.txtRetries.Size = new System.Drawing.Size(48, 20);
            this.txtRetries.TabIndex = 49;
            // 
            // lblRetry1
            // 
            this.lblRetry1.ForeColor = System.Drawing.Color.Red;
            this.lblRetry1.Location = new System.Drawing.Point(8, 8);
            this.lblRetry1.Name = "lblRetry1";
            this.lblRetry1.Size = new System.Drawing.Size(48, 20);
            this.lblRetry1.TabIndex = 48;
            this.lblRetry1.Text = "Perform";
            this.lblRetry1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkForceIPX
            // 
            this.chkForceIPX.BackColor = System.Drawing.SystemColors.Control;
            this.chkForceIPX.Location = new System.Drawing.Point(8, 64);
            this.chkForceIPX.Name = "chkForceIPX";
            this.chkForceIPX.Size = new System.Drawing.Size(232, 16);
            this.chkForceIPX.TabIndex = 47;
            this.chkForceIPX.Text = "Force use of IPX address";
            this.chkForceIPX.UseVisualStyleBackColor = false;
            // 
            // txtForceGETCommStr
            // 
            this.txtForceGETCommStr.Enabled = false;
            this.txtForceGETCommStr.Location = new System.Drawing.Point(224, 112);
            this.txtForceGETCommStr.MaxLength = 15;
            this.txtForceGETCommStr.Name = "txtForceGETCommStr";
            this.txtForceGETCommStr.Size = new System.Drawing.Size(88, 20);
            this.txtForceGETCommStr.TabIndex = 40;
            // 
            // chkForceGETCommStr
            // 
            this.chkForceGETCommStr.ForeColor = System.Drawing.Color.Red;
            this.chkForceGETCommStr.Location = new System.Drawing.Point(8, 112);
            this.chkForceGETCommStr.Name = "chkForceGETCommStr";
            this.chkForceGETCommStr.Size = new System.Drawing.Size(216, 16);
            this.chkForceGETCommStr.TabIndex = 39;
            this.chkForceGETCommStr.Text = "Force SNMP GET community string to";
            this.chkForceGETCommStr.CheckedChanged += new System.EventHandler(this.chkForceGETCommStr_CheckedChanged);
            // 
            // chkSkipCommStrGuessing
            // 
            this.chkSkipCommStrGuessing.ForeColor = System.Drawing.Color.Red;
            this.chkSkipCommStrGuessing.Location = new System.Drawing.Point(8, 96);
            this.chkSkipCommStrGuessing.Name = "chkSkipCommStrGuessing";
            this.chkSkipCommStrGuessing.Size = new System.Drawing.Size(232, 16);
            this.chkSkipCommStrGuessing.TabIndex = 38;
            this.chkSkipCommStrGuessing.Text = "Skip SNMP community string \"guessing\"";
            // 
            // chkSkipMACDetection
            // 
            this.chkSkipMACDetection.ForeColor = System.Drawing.Color.Red;
            this.chkSkipMACDetection.Location = new System.Drawing.Point(8, 80);
            this.chkSkipMACDetection.Name = "chkSkipMACDetection";
            this.chkSkipMACDetection.Size = new System.Drawing.Size(232, 16);
            this.chkSkipMACDetection.TabIndex = 37;
            this.chkSkipMACDetection.Text = "Skip MAC Address detection.";
            // 
            // frmProgOptions
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(506, 352);
            this.ControlBox = false;
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmProgOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Program Options";
            this.Load += new System.EventHandler(this.frmProgOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.tabApp.ResumeLayout(false);
            this.tabApp.PerformLayout();
            this.tabDisc.ResumeLayout(false);
            this.tabDisc.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, showing a single error box. It
        /// returns true only when every check passes.
        /// </summary>
        private bool MyValidate()
        {
            if (this.txtMRUDepth.Text == "")
            {
                MessageBox.Show(this, "Don't leave any fields blank!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // This runs before the blank checks below, so a bad mask is reported ahead of any
            // empty batch, timeout or retry field.
            if (!AddressUtil.IsSubnetMaskValid(this.txtSubnetMask.Text))
            {
                MessageBox.Show(this, "Your subnet address doesn't appear to be valid!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.txtBulkAmt.Text == "")
            {
                MessageBox.Show(this, "Don't leave any fields blank!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.txtTimeout.Text == "")
            {
                MessageBox.Show(this, "Don't leave any fields blank!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.txtRetries.Text == "")
            {
                MessageBox.Show(this, "Don't leave any fields blank!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The parsed values are thrown away; only whether each text is an Int32 matters. For
            // example, "-5" and " 0 " pass, while "3.5" and "99999999999" fail.
            try
            {
                Int32.Parse(this.txtBulkAmt.Text);
                Int32.Parse(this.txtTimeout.Text);
                Int32.Parse(this.txtRetries.Text);
            }
            catch (ArgumentException)
            {
                MessageBox.Show(this, "One of your entries is not a number when it should be. Please check your settings.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (FormatException)
            {
                MessageBox.Show(this, "One of your entries is not a number when it should be. Please check your settings.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (OverflowException)
            {
                MessageBox.Show(this, "One of your entries is not a number when it should be. Please check your settings.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        public static string REGKEY_BASE = @"Software\Obrefen\CentreWare Web";
        public static string DISCOVERY_FLAGS = "FindDevices";
        public static string SNMP_FLAGS = "SNMP";
        public static string STATUS_FLAGS = "StatusPolling";

		#region Event handlers

        /// <summary>
        /// cmdOK has no DialogResult of its own, so the form stays open when validation fails.
        /// Enter goes through here as well, because this is the AcceptButton.
        /// </summary>
        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (MyValidate())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Closes without validating. Escape also lands here through CancelButton.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmProgOptions_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The text box starts disabled. It follows the check box, and this also fires when the
        /// caller sets Checked before showing the dialog.
        /// </summary>
        private void chkForceGETCommStr_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtForceGETCommStr.Enabled = this.chkForceGETCommStr.Checked;
        }

        private void chkForceSETCommStr_CheckedChanged(object sender, System.EventArgs e)
        {
            this.txtForceSETCommStr.Enabled = this.chkForceSETCommStr.Checked;
        }
		#endregion
    }
}
