using System;
using System.Windows.Forms;
using Obrefen.GARDETRA.WinFormsControls;
using Config_Utility.Support;

namespace Config_Utility.Pages
{
	/// <summary>
	/// Product name and the installed version, both from the product's registry entries.
	/// </summary>
	public class AboutPage : BasePage
	{
		private System.ComponentModel.IContainer components;

		#region Form Fields
		private System.Windows.Forms.GroupBox grp_About;
		private System.Windows.Forms.Label lbl_Product;
		private System.Windows.Forms.Label lbl_Product_Name;
		private System.Windows.Forms.Label lbl_Version;
		private System.Windows.Forms.Label lbl_Version_Number;
		#endregion Form Fields

		/// <summary>
		/// Constructor, handle the Tab name for our display
		/// </summary>
		public AboutPage() : base("SDE_ABOUT", false)
		{
			InitializeComponent();
			RefreshData();
		}

		public override void RefreshData()
		{
			grp_About.Text = BaseAppContext.GetString("SDE_ABOUT");
			lbl_Product.Text = BaseAppContext.GetString("SDE_NAME");
			lbl_Version.Text = BaseAppContext.GetString("SDE_VERSION");
			lbl_Product_Name.Text = AppContext.ApplicationName;
			lbl_Version_Number.Text = AppContext.ProductVersion;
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
			this.grp_About = new System.Windows.Forms.GroupBox();
			this.lbl_Product = new System.Windows.Forms.Label();
			this.lbl_Product_Name = new System.Windows.Forms.Label();
			this.lbl_Version = new System.Windows.Forms.Label();
			this.lbl_Version_Number = new System.Windows.Forms.Label();
			this.grp_About.SuspendLayout();
			this.SuspendLayout();
			PageLayout.Group(this.grp_About, "grp_About", 100);
			PageLayout.Row(this.grp_About, this.lbl_Product, "lbl_Product", this.lbl_Product_Name, "lbl_Product_Name", 0);
			PageLayout.Row(this.grp_About, this.lbl_Version, "lbl_Version", this.lbl_Version_Number, "lbl_Version_Number", 1);
			this.Controls.Add(this.grp_About);
			this.Name = "AboutPage";
			this.Size = new System.Drawing.Size(360, 369);
			this.grp_About.ResumeLayout(false);
			this.grp_About.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
	}
}
