using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for uc_onbox_validation.
	/// </summary>
	public class uc_onbox_validation : CWWBaseControl
	{
		/// <summary>
		/// Same mode scheme as the off-box panel, but with its own value kept per request.
		/// </summary>
		public enum ModeType {DeviceProperties, DeviceEdit, ConfigSetEdit};
		private static ModeType mode = ModeType.ConfigSetEdit;
		private static readonly object modeKey = new object();
		private Boolean checkboxVisible;

		#region Widgets with skin
		protected System.Web.UI.HtmlControls.HtmlGenericControl OnBox;
		protected System.Web.UI.WebControls.Table MainContent;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head MainBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table Table1;
		protected System.Web.UI.WebControls.CheckBox chkDeployUsers;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDeplyUsers;
		protected System.Web.UI.WebControls.CheckBox chkDeployUsersSave;
		protected System.Web.UI.WebControls.TableRow rowUsers;
		protected System.Web.UI.WebControls.Table tblOnBox;
		protected System.Web.UI.WebControls.TableRow TableRow1;
		protected System.Web.UI.WebControls.RadioButton rbtnMatchingBillingUnits;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected System.Web.UI.WebControls.TableRow TableRow2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected System.Web.UI.WebControls.TableRow TableRow3;
		protected System.Web.UI.WebControls.RadioButton rbtnAll;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
		protected System.Web.UI.WebControls.TableRow TableRow4;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Notes;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected System.Web.UI.WebControls.Image img;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel BoundBox_Foot_Note2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel BoundBox_Foot_Note3;
		#endregion

		#region Properties
		public static ModeType Mode
		{
			get
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx == null)
				{
					return mode;
				}
				object stored = ctx.Items[modeKey];
				return stored != null ? (ModeType)stored : ModeType.ConfigSetEdit;
			}
			set
			{
				HttpContext ctx = HttpContext.Current;
				if (ctx == null)
				{
					mode = value;
				}
				else
				{
					ctx.Items[modeKey] = value;
				}
			}
		}	

		/// <summary>
		/// boolean property that indicates that wether 
		/// users and chargeback codes will be deployed.        
		/// </summary>
		public bool SetValidationUsers
		{
			// In DeviceEdit the deploy setting is kept in chkDeployUsersSave; in the other modes
			// it is kept in chkDeployUsers.
			get
			{
				if (Mode==ModeType.DeviceEdit)
				{
					return chkDeployUsersSave.Checked;
				}
				else
				{
					return chkDeployUsers.Checked;
				}
			}
			set
			{
				if (Mode==ModeType.DeviceEdit)
				{
					chkDeployUsersSave.Checked = value;
				}
				else
				{
					chkDeployUsers.Checked = value;
				}
			}
		}

		/// <summary>
		/// boolean property that indicates that whether these controls
		/// should be seen or not.
		/// </summary>
		public Boolean CheckBoxVisible 
		{
			get
			{
				return checkboxVisible;
			}
			set
			{
				checkboxVisible = value;
				if (value)
				{
					// The label text follows the flag, so this setter must run after the controls
					// exist and before rendering.
					lblDeplyUsers.Text = getString("SDE_DEPLOY_ALL_USERS");
				}
				else
				{
					lblDeplyUsers.Text = getString("SDE_DEPLOY_USERS_DEVICE");
				}
			}
		}

		#endregion
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// refresh all widget_with_skin attributes
			this.DataBind();
			chkDeployUsers.Attributes.Add("onclick","showOrHide3()");
			// The "%s" placeholder in the localized string is replaced with the resolved
			// application path of the customers page.
			BoundBox_Foot_Note3.Text = getString("SDE_USERS_CHARGEBACK_CODES1").Replace("%s", this.Page.ResolveUrl("~/Administration/UserMngt/Customers.aspx"));
			setupJobAccountingControls();

		}
		
		/// <summary>
		/// Setup Job Accounting controls
		/// </summary>
		public void setupJobAccountingControls()
		{
			// The checkbox is rewritten from the property that reads that same checkbox, so the
			// value it already has is kept.
			if (Mode == ModeType.DeviceEdit)
			{
				if (SetValidationUsers)
				{
					chkDeployUsersSave.Checked = true;
				}
				else
				{
					chkDeployUsersSave.Checked = false;
				}
			}
			else
			{
				if (SetValidationUsers)
				{
					chkDeployUsers.Checked = true;
				}
				else
				{
					chkDeployUsers.Checked = false;
				}
			}
		}
	}
}
