namespace Config_Utility.Pages
{
    partial class FeatureTogglePage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpFeatureToggle = new System.Windows.Forms.GroupBox();
            this.lblFeatureGuidValue = new System.Windows.Forms.Label();
            this.lblFeatureGuid = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtLicenceKey = new System.Windows.Forms.TextBox();
            this.lblLicenseKey = new System.Windows.Forms.Label();
            this.chkFeatureLicenseRequired = new System.Windows.Forms.CheckBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.cmbFeature = new System.Windows.Forms.ComboBox();
            this.lblFeature = new System.Windows.Forms.Label();
            this.grpFeatureToggle.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpFeatureToggle
            // 
            this.grpFeatureToggle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFeatureToggle.Controls.Add(this.lblFeatureGuidValue);
            this.grpFeatureToggle.Controls.Add(this.lblFeatureGuid);
            this.grpFeatureToggle.Controls.Add(this.btnSave);
            this.grpFeatureToggle.Controls.Add(this.txtLicenceKey);
            this.grpFeatureToggle.Controls.Add(this.lblLicenseKey);
            this.grpFeatureToggle.Controls.Add(this.chkFeatureLicenseRequired);
            this.grpFeatureToggle.Controls.Add(this.chkEnable);
            this.grpFeatureToggle.Controls.Add(this.cmbFeature);
            this.grpFeatureToggle.Controls.Add(this.lblFeature);
            this.grpFeatureToggle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpFeatureToggle.Location = new System.Drawing.Point(5, 4);
            this.grpFeatureToggle.Name = "grpFeatureToggle";
            this.grpFeatureToggle.Size = new System.Drawing.Size(539, 293);
            this.grpFeatureToggle.TabIndex = 0;
            this.grpFeatureToggle.TabStop = false;
            this.grpFeatureToggle.Text = "Feature Toggle";
            // 
            // lblFeatureGuidValue
            // 
            this.lblFeatureGuidValue.AutoSize = true;
            this.lblFeatureGuidValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFeatureGuidValue.Location = new System.Drawing.Point(185, 44);
            this.lblFeatureGuidValue.Name = "lblFeatureGuidValue";
            this.lblFeatureGuidValue.Size = new System.Drawing.Size(0, 13);
            this.lblFeatureGuidValue.TabIndex = 9;
            // 
            // lblFeatureGuid
            // 
            this.lblFeatureGuid.AutoSize = true;
            this.lblFeatureGuid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFeatureGuid.Location = new System.Drawing.Point(26, 44);
            this.lblFeatureGuid.Name = "lblFeatureGuid";
            this.lblFeatureGuid.Size = new System.Drawing.Size(80, 13);
            this.lblFeatureGuid.TabIndex = 8;
            this.lblFeatureGuid.Text = "Feature Guid";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(362, 253);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtLicenceKey
            // 
            this.txtLicenceKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicenceKey.Location = new System.Drawing.Point(188, 200);
            this.txtLicenceKey.Name = "txtLicenceKey";
            this.txtLicenceKey.Size = new System.Drawing.Size(249, 20);
            this.txtLicenceKey.TabIndex = 6;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.AutoSize = true;
            this.lblLicenseKey.Location = new System.Drawing.Point(26, 200);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Size = new System.Drawing.Size(76, 13);
            this.lblLicenseKey.TabIndex = 5;
            this.lblLicenseKey.Text = "License Key";
            // 
            // chkFeatureLicenseRequired
            // 
            this.chkFeatureLicenseRequired.AutoSize = true;
            this.chkFeatureLicenseRequired.Location = new System.Drawing.Point(300, 152);
            this.chkFeatureLicenseRequired.Name = "chkFeatureLicenseRequired";
            this.chkFeatureLicenseRequired.Size = new System.Drawing.Size(126, 17);
            this.chkFeatureLicenseRequired.TabIndex = 4;
            this.chkFeatureLicenseRequired.Text = "Licence Required";
            this.chkFeatureLicenseRequired.UseVisualStyleBackColor = true;
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(188, 152);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(72, 17);
            this.chkEnable.TabIndex = 3;
            this.chkEnable.Text = "Enabled";
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // cmbFeature
            // 
            this.cmbFeature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFeature.FormattingEnabled = true;
            this.cmbFeature.Location = new System.Drawing.Point(188, 96);
            this.cmbFeature.Name = "cmbFeature";
            this.cmbFeature.Size = new System.Drawing.Size(249, 21);
            this.cmbFeature.TabIndex = 1;
            this.cmbFeature.SelectedIndexChanged += new System.EventHandler(this.cmbFeature_SelectedIndexChanged);
            // 
            // lblFeature
            // 
            this.lblFeature.AutoSize = true;
            this.lblFeature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFeature.Location = new System.Drawing.Point(23, 104);
            this.lblFeature.Name = "lblFeature";
            this.lblFeature.Size = new System.Drawing.Size(50, 13);
            this.lblFeature.TabIndex = 0;
            this.lblFeature.Text = "Feature";
            // 
            // FeatureTogglePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpFeatureToggle);
            this.Name = "FeatureTogglePage";
            this.Size = new System.Drawing.Size(545, 335);
            this.Load += new System.EventHandler(this.FeatureTogglePage_Load);
            this.grpFeatureToggle.ResumeLayout(false);
            this.grpFeatureToggle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpFeatureToggle;
        private System.Windows.Forms.Label lblFeature;
        private System.Windows.Forms.ComboBox cmbFeature;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.CheckBox chkFeatureLicenseRequired;
        private System.Windows.Forms.TextBox txtLicenceKey;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblFeatureGuid;
        private System.Windows.Forms.Label lblFeatureGuidValue;
    }
}
