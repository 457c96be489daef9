using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
    /// <summary>
    /// Common frame of the utility's dialogs: an OK and a Cancel button at the bottom right.
    /// OK calls onOK, which each dialog overrides and in which it sets DialogResult itself;
    /// Cancel closes the dialog with DialogResult.Cancel. The derived designers place the buttons.
    /// </summary>
    public class BaseDialog : BaseForm
    {
        protected System.Windows.Forms.Button btn_OK;
        protected System.Windows.Forms.Button btn_Cancel;

        public BaseDialog()
            : base(BaseAppContext.ProductName)
        {
            InitializeComponent();
            btn_OK.Text = BaseAppContext.GetString("SDE_OK");
            btn_Cancel.Text = BaseAppContext.GetString("SDE_CANCEL");
            btn_OK.Click += new EventHandler(onOK);
            btn_Cancel.Click += new EventHandler(onCancel);
        }

        public override void onCancel(object sender, EventArgs e)
        {
            base.onCancel(sender, e);
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Location = new System.Drawing.Point(128, 240);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 100;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.CausesValidation = false;
            this.btn_Cancel.Location = new System.Drawing.Point(209, 240);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 101;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // BaseDialog
            // 
            this.AcceptButton = this.btn_OK;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BaseDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
