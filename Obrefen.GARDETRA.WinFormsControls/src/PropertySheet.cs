using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Obrefen.GARDETRA.WinFormsControls {
	/// <summary>
	/// Dialog wrapping one PropertyControl with OK, Cancel and Apply. Apply starts disabled.
	/// </summary>
	public class PropertySheet : BaseForm {
		protected System.Windows.Forms.Button btnApply;
		protected System.Windows.Forms.Button btnOK;
		protected System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;
		private PropertyControl propertyControl;
		protected System.Windows.Forms.Label lblFootnote;
		private PropertyPageCollection m_alPages = new PropertyPageCollection();

		#region BaseForm Constructor

		public PropertySheet() {
			InitializeComponent();
			// Turns Apply on. PropertyControl's deactivate delegate turns it off again after every
			// loaded page is applied.
			ActivateApplyDelegate = new ActivateApplyDelegate(ActivateApplyButton);
			btnApply.Click += new EventHandler(onApply);
			btnOK.Click += new EventHandler(onOK);
			btnCancel.Click += new EventHandler(onCancel);
			AddChild(propertyControl);
			propertyControl.DeactivateApplyDelegate = new ActivateApplyDelegate(DeactivateApplyButton);
			// A successful OK or Cancel hides the sheet rather than closing it, so the same
			// instance can be shown again.
			propertyControl.OnSuccessDelegate = new OnSuccessDelegate(Hide);
			btnApply.Text = BaseAppContext.GetString("SDE_APPLY");
			btnOK.Text = BaseAppContext.GetString("SDE_OK");
			btnCancel.Text = BaseAppContext.GetString("SDE_CANCEL");
		}
		#endregion

		/// <summary>
		/// Forwards to PropertyControl.Font. It only reaches the tabs if set before the control's
		/// Load event.
		/// </summary>
		public Font TabFont {
			get {
				if (propertyControl != null) {
					return propertyControl.Font;
				}
				return null;
			}
			set {
				if (propertyControl != null) {
					propertyControl.Font = value;
				}
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnApply = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblFootnote = new System.Windows.Forms.Label();
			this.propertyControl = new Obrefen.GARDETRA.WinFormsControls.PropertyControl();
			this.SuspendLayout();
			// 
			// lblFootnote
			// 
			this.lblFootnote.AutoSize = false;
			this.lblFootnote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblFootnote.Name = "lblFootnote";
			this.lblFootnote.Text = "Footnote";
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnApply.Enabled = false;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnApply.Location = new System.Drawing.Point(300, 340);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 6;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(116, 340);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(208, 340);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// propertyControl
			// 
			this.propertyControl.ActivateApplyDelegate = null;
			this.propertyControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.propertyControl.BackColor = System.Drawing.SystemColors.Control;
			this.propertyControl.DeactivateApplyDelegate = null;
			this.propertyControl.ErrorProvider = null;
			this.propertyControl.Location = new System.Drawing.Point(4, 4);
			this.propertyControl.MessageBoxOnValidation = false;
			this.propertyControl.Name = "propertyControl";
			this.propertyControl.Size = new System.Drawing.Size(372, 328);
			this.propertyControl.TabIndex = 7;
			this.propertyControl.TitleEnum = null;
			this.propertyControl.ToolTip = null;
			// 
			// PropertySheet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(380, 385);
			this.Controls.Add(this.lblFootnote);
			this.Controls.Add(this.propertyControl);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Name = "PropertySheet";
			this.ResumeLayout(false);

		}
		#endregion
		public void AddPage(BasePage newPage) {
			propertyControl.AddPage(newPage);
		}
		public string SelectedTab {
			get {
				return propertyControl.SelectedTab;
			}
			set {
				propertyControl.SelectedTab = value;
			}
		}

		public void ActivateApplyButton() {
			btnApply.Enabled = true;
		}
		public void DeactivateApplyButton() {
			btnApply.Enabled = false;
		}
		public void RefreshData() {
			propertyControl.RefreshData();
		}

		private void btnApply_Click(object sender, EventArgs e) {
		}

		private void btnOK_Click(object sender, EventArgs e) {
		}

		private void btnCancel_Click(object sender, EventArgs e) {
		}

	}
}
