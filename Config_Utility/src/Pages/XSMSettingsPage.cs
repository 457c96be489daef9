using System;
using System.Security;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Support;
using Config_Utility.DataAccess;
using MimeZo.SecurityProvider;

namespace Config_Utility.Pages
{
	/// <summary>
	/// Certificate based authentication towards XSM, kept in the global settings through
	/// XSMSettings. Save writes the flag, the certificate name and, when one is typed, the
	/// certificate password.
	/// </summary>
	public class XSMSettingsPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_XSMSettings;
		private System.Windows.Forms.Label lbl_Url;
		private System.Windows.Forms.Label lbl_XSM_Url;
		private System.Windows.Forms.Label lbl_Enable;
		private System.Windows.Forms.CheckBox cxb_Enable;
		private System.Windows.Forms.Label lbl_CertificateName;
		private System.Windows.Forms.TextBox txt_CertificateName;
		private System.Windows.Forms.Label lbl_CertificatePassword;
		private System.Windows.Forms.TextBox txt_CertificatePassword;
		private System.Windows.Forms.Button btn_Save;
		#endregion Form Fields

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public XSMSettingsPage() : base("SDE_XSM_SETTINGS", false)
		{
			InitializeComponent();
			RefreshData();
		}

		/// <summary>
		/// The stored password is never shown; the box stays empty until a new one is typed.
		/// </summary>
		public override void RefreshData()
		{
			grp_XSMSettings.Text = BaseAppContext.GetString("SDE_XSM_SETTINGS");
			lbl_Url.Text = BaseAppContext.GetString("SDE_SERVER_URL");
			lbl_Enable.Text = BaseAppContext.GetString("SDE_ENABLE_CERTIFICATE_BASED");
			lbl_CertificateName.Text = BaseAppContext.GetString("SDE_CERTIFICATE_NAME");
			lbl_CertificatePassword.Text = BaseAppContext.GetString("SDE_CERTIFICATE_PASSWORD");
			btn_Save.Text = BaseAppContext.GetString("SDE_SAVE");
			cxb_Enable.Text = string.Empty;
			txt_CertificatePassword.PasswordChar = '*';
			txt_CertificatePassword.Text = string.Empty;
			// Without database access the page still opens (MainForm then disables it); the
			// failure is logged as MainForm logs its own.
			try
			{
				XSMSettings settings = XSMSettings.getInstance();
				lbl_XSM_Url.Text = settings.XSMUrl;
				cxb_Enable.Checked = settings.gs_EnableCertificateBasedAuthentication;
				txt_CertificateName.Text = settings.gs_CertificateName;
			}
			catch (System.Data.SqlClient.SqlException exception)
			{
				TalriraEventLog.WriteEntry("Obrefen Configuration Utility", exception.Message);
			}
		}

		public void btn_Save_Click(object sender, EventArgs e)
		{
			try
			{
				XSMSettings settings = XSMSettings.getInstance();
				settings.gs_EnableCertificateBasedAuthentication = cxb_Enable.Checked;
				settings.gs_CertificateName = txt_CertificateName.Text;
				if (txt_CertificatePassword.Text.Length > 0)
				{
					settings.gs_CertificatePW = SecurityCommon.ConvertToSecureString(txt_CertificatePassword.Text);
				}
				RefreshData();
			}
			catch (System.Data.SqlClient.SqlException exception)
			{
				AppContext.error(exception);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grp_XSMSettings = new System.Windows.Forms.GroupBox();
			this.lbl_Url = new System.Windows.Forms.Label();
			this.lbl_XSM_Url = new System.Windows.Forms.Label();
			this.lbl_Enable = new System.Windows.Forms.Label();
			this.cxb_Enable = new System.Windows.Forms.CheckBox();
			this.lbl_CertificateName = new System.Windows.Forms.Label();
			this.txt_CertificateName = new System.Windows.Forms.TextBox();
			this.lbl_CertificatePassword = new System.Windows.Forms.Label();
			this.txt_CertificatePassword = new System.Windows.Forms.TextBox();
			this.btn_Save = new System.Windows.Forms.Button();
			this.grp_XSMSettings.SuspendLayout();
			this.SuspendLayout();
			PageLayout.Group(this.grp_XSMSettings, "grp_XSMSettings", 190);
			PageLayout.Row(this.grp_XSMSettings, this.lbl_Url, "lbl_Url", this.lbl_XSM_Url, "lbl_XSM_Url", 0);
			PageLayout.Row(this.grp_XSMSettings, this.lbl_Enable, "lbl_Enable", this.cxb_Enable, "cxb_Enable", 1);
			PageLayout.Row(this.grp_XSMSettings, this.lbl_CertificateName, "lbl_CertificateName", this.txt_CertificateName, "txt_CertificateName", 2);
			PageLayout.Row(this.grp_XSMSettings, this.lbl_CertificatePassword, "lbl_CertificatePassword", this.txt_CertificatePassword, "txt_CertificatePassword", 3);
			PageLayout.Button(this.grp_XSMSettings, this.btn_Save, "btn_Save", 0, new System.EventHandler(this.btn_Save_Click));
			this.Controls.Add(this.grp_XSMSettings);
			this.Name = "XSMSettingsPage";
			this.Size = new System.Drawing.Size(360, 369);
			this.grp_XSMSettings.ResumeLayout(false);
			this.grp_XSMSettings.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
