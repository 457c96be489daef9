using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	/// <summary>
	/// User control that toggles client elements between shown and hidden with plus and minus
	/// images, keeping the state in a hidden input so it can survive a postback.
	/// </summary>
	public class SmartShowHide : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Image imgMinus;
		protected System.Web.UI.WebControls.Image imgPlus;
		protected HtmlInputHidden inpVisibility;

		protected string strOnShow = "";
		protected string strOnHide = "";
		protected string strInitialState = "Hide";
		protected string strOnHideAdditionalJS = "";
		protected string strOnShowAdditionalJS = "";

		public string OperatesOn
		{
			set { strOnShow = value; }
		}

		public string OnShow
		{
			set { strOnShow = value; }
		}

		public string OnHide
		{
			set { strOnHide = value; }
		}

		public string OnShowAdditionalJS
		{
			set { strOnShowAdditionalJS = value; }
		}

		public string OnHideAdditionalJS
		{
			set { strOnHideAdditionalJS = value; }
		}

		public bool IsHidden
		{
			get
			{
				return (inpVisibility.Value == "Hide");
			}
		}

		public bool IsVisible
		{
			get { return !IsHidden; }
		}

		public string InitialState
		{
			get { return strInitialState; }
			set
			{
				strInitialState = value;
				inpVisibility.Value = value;
			}
		}

		/// <summary>
		/// Null until PreRender builds it, so reading ToggleFunctionCall earlier returns null.
		/// </summary>
		private string function_call = null;
		public string ToggleFunctionCall
		{
			get
			{
				return function_call;
			}
		}


		/// <summary>
		/// Defaults to true when nothing was stored, so a posted "Show" or "Hide" value is kept
		/// unless this is set to false.
		/// </summary>
		public bool HoldVisibility
		{
			get
			{
				if (ViewState["HoldVisibility"] != null)
				{
					return (bool)ViewState["HoldVisibility"];
				}
				return true;
			}
			set
			{
				ViewState["HoldVisibility"] = value;
			}
		}

		/// <summary>
		/// Builds a JavaScript array literal of quoted items, e.g. "a,b" gives new Array('a','b').
		/// Items are not escaped, and Split always returns at least one element, so an empty string
		/// gives new Array('').
		/// </summary>
		private string GenArrayList(string items)
		{
			StringBuilder tmp = new StringBuilder("new Array(");
			string[] items_array = items.Split(',');

			int count = 0;
			foreach (string item in items_array)
			{
				count++;
				tmp.Append("'").Append(item).Append("',");
			}

			if (count == 0)
			{
				return "new Array()";
			}
			else
			{
				// Overwrites the trailing comma with the closing parenthesis.
				tmp[tmp.Length - 1] = ')';
			}

			return tmp.ToString();
		}

		private ViewStateCookieManagement pageDataSave;

		/// <summary>
		/// IDs containing '_' or "Master" are taken to be client IDs already; any other ID is
		/// translated here, before PreRender splits strOnShow into client IDs.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// if the control contains IDs with '_', then these IDs are the IDs of client controls, otherwise translate the IDs to the client generated IDs.
			if (strOnShow.Length > 0 && strOnShow.IndexOf("_") == -1 && strOnShow.IndexOf("Master") == -1)
			{
				strOnShow = GetClientIDsForControls(strOnShow);
			}

			Page.ClientScript.RegisterStartupScript(this.GetType(), "SmartShowHideIncludeJS", "<script src=\"" + Page.ResolveUrl("~/Javascript/SmartShowHide.js") + "\"></script>");

		}

		protected void Page_PreRender(object sender, System.EventArgs e)
		{
			if (strOnHide.Length > 0)
			{
				// IndexOf(',') > 0 treats a comma in the first position as a single ID, not a
				// list.
				if (strOnHide.IndexOf(',') > 0)
				{
					if (strOnShow.IndexOf(',') > 0)
					{
						function_call = "iTgSsh2('" + ClientID + "'," + GenArrayList(strOnHide) + "," + GenArrayList(strOnShow) + ");";
					}
					else
					{
						function_call = "iTgSsh2B('" + ClientID + "'," + GenArrayList(strOnHide) + ",'" + strOnShow + "');";
					}
				}
				else
				{
					if (strOnShow.IndexOf(',') > 0)
					{
						function_call = "iTgSsh2A('" + ClientID + "','" + strOnHide + "'," + GenArrayList(strOnShow) + ");";
					}
					else
					{
						function_call = "iTgSsh2C('" + ClientID + "','" + strOnHide + "','" + strOnShow + "');";
					}
				}
			}
			else
			{
				if (strOnShow.IndexOf(',') > 0)
				{
					function_call = "iTgSsh1('" + ClientID + "'," + GenArrayList(strOnShow) + ");";
				}
				else
				{
					function_call = "iTgSsh1A('" + ClientID + "','" + strOnShow + "');";
				}
			}

			// The plus image carries the hide extra script and the minus image the show extra
			// script.
			imgPlus.Attributes.Add("onclick", function_call + strOnHideAdditionalJS);
			imgMinus.Attributes.Add("onclick", function_call + strOnShowAdditionalJS);
			// Keeps the posted value only when it is exactly "Show" or "Hide". Anything else, and
			// every first request, falls back to InitialState.
			if (IsPostBack && HoldVisibility && inpVisibility != null && inpVisibility.Value != null)
			{
				if (inpVisibility.Value != "Show" && inpVisibility.Value != "Hide")
				{
					inpVisibility.Value = InitialState;
				}
			}
			else
			{
				inpVisibility.Value = InitialState;
			}

			string visibility_value = inpVisibility.Value;
			// Plus shows while hidden and minus while shown, so exactly one icon is visible.
			imgPlus.Attributes.Add("style", "display:" + (visibility_value == "Show" ? "none" : "block"));
			imgMinus.Attributes.Add("style", "display:" + (visibility_value == "Show" ? "block" : "none"));

			if (strOnShow != "")
			{
				string[] controls = strOnShow.Split(',');
				foreach (string controlID in controls)
				{
					WebControl control = FindControlByClientID(Page, controlID);
					if (control != null)
					{
						control.Attributes.Add("style", "display:" + (visibility_value == "Show" ? "block" : "none"));
					}
				}
			}

			if (strOnHide != "")
			{
				string[] controls = strOnHide.Split(',');
				foreach (string controlID in controls)
				{
					WebControl control = FindControlByClientID(Page, controlID);
					if (control != null)
					{
						control.Attributes.Add("style", "display:" + (visibility_value == "Show" ? "none" : "block"));
					}
				}
			}
		}

		/// <summary>
		/// Resolves a client ID by splitting at '_' and searching down the naming containers. When
		/// a prefix is not found, up to 10 more segments are joined to it, for IDs that contain '_'
		/// themselves. If no '_' is left while joining, the whole remainder is looked up directly.
		/// </summary>
		private WebControl FindControlByClientID(Control container, string clientID)
		{
			if (clientID.IndexOf("_") > -1)
			{
				string firstLev = clientID.Substring(0, clientID.IndexOf("_"));
				clientID = clientID.Substring(clientID.IndexOf("_") + 1);

				Control ctrl = container.FindControl(firstLev);
				if (ctrl == null)
				{
					int counter = 0;
					while (counter < 10 && ctrl == null)
					{
						if (clientID.IndexOf("_") > -1)
						{
							firstLev = firstLev + "_" + clientID.Substring(0, clientID.IndexOf("_"));
							clientID = clientID.Substring(clientID.IndexOf("_") + 1);
							ctrl = container.FindControl(firstLev);
						}
						else
						{
							// The cast throws when the control found is not a WebControl.
							return (WebControl)container.FindControl(firstLev + "_" + clientID);
						}
						counter++;
					}
				}

				if (ctrl != null)
				{
					return FindControlByClientID(ctrl, clientID);
				}
				else
				{
					return null;
				}
			}

			return (WebControl)container.FindControl(clientID);
		}

		/// <summary>
		/// Translate control IDs to the client IDs
		/// </summary>
		private string GetClientIDsForControls(string controls)
		{
			StringBuilder str = new StringBuilder();
			string[] IDs = controls.Split(',');
			foreach (string ID in IDs)
			{
				Control ctrl = FindControlByClientID(this.Page, ID);
				if (ctrl == null)
				{
					Control parent = this.Parent;
					ctrl = parent.FindControl(ID);
					while (ctrl == null)
					{
						parent = parent.Parent;
						ctrl = parent.FindControl(ID);
					}
				}
				str.AppendFormat("{0},", ctrl.ClientID);
			}
			if (str.Length > 0)
			{
				str.Remove(str.Length - 1, 1);
			}
			return str.ToString();
		}

		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
			// Created after base.OnInit so that Page and ViewState are ready. Turning off
			// EnableViewState afterwards leaves the visibility state to the hidden input.
			pageDataSave = new ViewStateCookieManagement(Page, ViewState, false);
			EnableViewState = false;
		}
		#region Web Form Designer generated code
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
