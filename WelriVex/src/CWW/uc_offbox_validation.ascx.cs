using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for uc_offbox_validation.
	/// </summary>
	public class uc_offbox_validation : CWWBaseControl
	{
		/// <summary>
		/// The mode decides which of the two validation-server checkboxes the properties read and
		/// write, and which rows are hidden.
		/// </summary>
		public enum ModeType { DeviceProperties, DeviceEdit, ConfigSetEdit };
		/// <summary>
		/// Default mode, used when no request is in progress; the mode set during a request is
		/// kept with that request only.
		/// </summary>
		private static ModeType mode = ModeType.ConfigSetEdit;
		private bool checkboxVisible;
		protected System.Web.UI.HtmlControls.HtmlGenericControl OffBox;
		protected System.Web.UI.WebControls.Table MainContent;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head MainBoundBox;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table Table1;
		#region UI integrity components
		protected System.Web.UI.WebControls.CheckBox chkValidationServer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
		protected System.Web.UI.WebControls.TableRow rowServer;
		protected System.Web.UI.WebControls.TableCell TableCell1;
		protected System.Web.UI.WebControls.Table Table3;
		protected System.Web.UI.WebControls.TableRow trlValidate;
		protected System.Web.UI.WebControls.Image imgValidate;
		protected System.Web.UI.WebControls.Image imgSpace;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblValidatetoServer;
		protected System.Web.UI.WebControls.TableRow TableRow1;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
		protected System.Web.UI.WebControls.CheckBox chkValidateServer;
		protected System.Web.UI.WebControls.TableRow rowDNS;
		protected System.Web.UI.WebControls.Table tblInner;
		protected System.Web.UI.WebControls.TableRow TableRow2;
		protected System.Web.UI.WebControls.RadioButton rbtnDNSName;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblDnsName;
		protected System.Web.UI.WebControls.TableRow rowIPAddr;
		protected System.Web.UI.WebControls.Table Table2;
		protected System.Web.UI.WebControls.TableRow TableRow11;
		protected System.Web.UI.WebControls.RadioButton rbtnIPAddress;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblIpAddr;
		protected System.Web.UI.WebControls.CheckBox chkPolicy;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
		protected System.Web.UI.WebControls.TableRow rowPolicy;
		protected System.Web.UI.WebControls.TableCell TableCell2;
		protected System.Web.UI.WebControls.Table Table4;
		protected System.Web.UI.WebControls.TableRow TableRow5;
		protected System.Web.UI.WebControls.RadioButton rbtnGrantAccess;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
		protected System.Web.UI.WebControls.TableRow TableRow4;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
		protected System.Web.UI.WebControls.TableRow TableRow6;
		protected System.Web.UI.WebControls.RadioButton rbtnBlockAccess;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
		protected System.Web.UI.WebControls.TableRow TableRow8;
		protected System.Web.UI.WebControls.Image Image3;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot Notes;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
		#endregion
		#region properties
		public string OffBoxClientID
		{
			get
			{
				return OffBox.ClientID;
			}
		}

		/// <summary>
		/// Because this is static, callers must set it before Page_Load of the request that uses
		/// it.
		/// </summary>
		public static ModeType Mode
		{
			get
			{
				object m = HttpContext.Current != null ? HttpContext.Current.Items[typeof(uc_offbox_validation)] : null;
				return m != null ? (ModeType)m : mode;
			}
			set
			{
				if (HttpContext.Current != null)
				{
					HttpContext.Current.Items[typeof(uc_offbox_validation)] = value;
				}
				else
				{
					mode = value;
				}
			}
		}	
		
		/// <summary>
		/// boolean property that indicates that wether 
		/// validation failure policy is set or not.        
		/// </summary>
		public Boolean SetValidationFailurePolicy
		{
			get
			{
				return chkPolicy.Checked;
			}
			set
			{
				chkPolicy.Checked = value;
			}
		}

		/// <summary>
		/// boolean property that indicates that wether 
		/// offbox owner authentication failure policy is set or not.       
		/// </summary>
		public Boolean OffBoxValidationFailurePolicy
		{
			get
			{
				return rbtnGrantAccess.Checked;
			}
			set
			{
				rbtnGrantAccess.Checked = value;
			}
		}

		/// <summary>
		/// boolean property that indicates that whether 
		/// this server set as authentication server or not.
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
			}
		}

		/// <summary>
		/// boolean property that indicates that wether 
		/// this server set as validation server or not.        
		/// </summary>
		public Boolean SetThisServerAsValidationServer
		{
			// In DeviceEdit the value comes from chkValidateServer, otherwise from
			// chkValidationServer; both getter and setter must use the same mapping.
			get
			{
				if(Mode == ModeType.DeviceEdit)
				{
					return chkValidateServer.Checked;
				}
				else
				{
					return chkValidationServer.Checked;
				}
			}
			set
			{
				if (Mode == ModeType.DeviceEdit)
				{
					chkValidateServer.Checked = value;
				}
				else
				{
					chkValidationServer.Checked = value;
				}
			}
		}

		/// <summary>
		/// boolean property that indicates that whether 
		/// the server IP or address is selected.       
		/// </summary>
		public Boolean OffboxServerDnsAddressing
		{
			get
			{
				return rbtnDNSName.Checked;
			}
			set
			{
				rbtnDNSName.Checked = value;
			}
		}

		/// <summary>
		/// when modifying a device, the following property sets
		/// the IP of the server at which the ownwership has to be 
		/// verified.
		/// </summary>
		public string ValidationServerIp
		{
			set
			{
				// A null or empty IP hides the validate row and label together, so no empty "( )"
				// text is shown.
				if (value == "" || value == null)
				{
					trlValidate.Visible = false;
					lblValidatetoServer.Visible = false;
				}
				else
				{
					trlValidate.Visible = true;
					lblValidatetoServer.Visible = true;
					lblValidatetoServer.Text = "( " + value + " )";
				}
				
			}
		}
		#endregion
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The client-side onclick handlers toggle the named rows in the browser; the ids
			// passed must match the row ids rendered on the page.
			chkValidationServer.Attributes.Add("onclick","showOrHide1('rowServer')");
			chkPolicy.Attributes.Add("onclick","showOrHide1('rowPolicy')");
			chkValidateServer.Attributes.Add("onclick","showOrHide1('rowValidationServer')");
			if (Mode == ModeType.ConfigSetEdit)
			{
				chkValidateServer.Visible = false;
			}
			// This runs before DataBind so the computed checked states and image urls are in place
			// when bound attributes refresh.
			setUpOffBoxControls();
			// properly refresh all widget_with_skin attributes
			this.DataBind();
		}

		/// <summary>
		/// Setup Offbox configuration controls
		/// </summary>
		public void setUpoffBoxConfigControls()
		{
			lblDnsName.Text = "DNS Name (" + GS.gs_localServerDNSName + " )";
			lblIpAddr.Text = "IP Address (" + GS.gs_localServerIPAddress + " ) ";
		}

		/// <summary>
		/// Setup all offbox controls
		/// </summary>
		public void setUpOffBoxControls()
		{
			lblDnsName.Text = "DNS Name (" + GS.gs_localServerDNSName + " )";
			lblIpAddr.Text = "IP Address (" + GS.gs_localServerIPAddress + " ) ";
			if (Mode == ModeType.ConfigSetEdit)
			{
				chkValidateServer.Visible = false;
				imgValidate.Visible = false;
				trlValidate.Visible = false;
			}

			//when to set validateServer
			if (SetThisServerAsValidationServer)
			{
				if (Mode == ModeType.DeviceEdit)
				{
					chkValidateServer.Checked = true;
					imgValidate.ImageUrl = "~/images/okay.gif";
					// Once this server is confirmed as the validation server in DeviceEdit, the
					// checkbox is locked so it cannot be cleared from the page.
					chkValidateServer.Enabled = false;
				}
			}
			else
			{
				if (Mode == ModeType.DeviceEdit)
				{
					imgValidate.ImageUrl = "~/images/2warning.gif";
					chkValidationServer.Checked = false;
					chkValidateServer.Enabled = true;
				}
			}

			//failure policy
			if (OffBoxValidationFailurePolicy)
			{
				rbtnGrantAccess.Checked = true;
			}
			else
			{
				rbtnBlockAccess.Checked = true;
			}

			//dns and ip addressing
			if (OffboxServerDnsAddressing)
			{
				rbtnDNSName.Checked = true;
			}
			else
			{
				rbtnIPAddress.Checked = true;
			}
		}
	}
}
