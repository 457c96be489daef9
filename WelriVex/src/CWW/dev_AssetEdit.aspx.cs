/*
 * Code-behind for the asset edit page of one printer. On first load it reads the device type,
 * sends unknown printers home and shows the New Set button only for network or protocol devices in
 * the Pro edition. It then data-binds the page, or returns at once when there is no printer ID.
 * Save and Cancel both go back through returnCaller, which uses the query returnURL only if
 * isLocalURL accepts it and otherwise uses the display page. When the target has no query string,
 * it adds the printer ID and one context ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
	// code beside idiom
	public class dev_AssetEdit : CWWBasePage
	{
        protected MasterPageTabSwitcher MasterPage;
		protected displayDeviceTitle Displaydevicetitle1;
		protected Devices_ConfigSets_Asset_PrinterInfoCtrl PrinterInfoCtrl1;
		protected Devices_ConfigSets_Asset_UsageStatisticsCtrl UsageStatisticCtrl1;
		protected Devices_ConfigSets_Asset_CustomPropsCtrl CustomPropsCtrl1;
		protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnNewSet;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
		protected System.Web.UI.WebControls.CustomValidator validatorSaveButton;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

		public dev_AssetEdit()
		{
			// Page_Init is attached from the constructor, so InitializeComponent runs during the
			// page's Init event.
			Page.Init += new System.EventHandler(Page_Init);
		}

		/// <summary>
		/// Returns to the caller page.  The code insures that the destination
		/// page always contains the necessary query string variables.
		/// </summary>
		private void returnCaller()
		{
			// Figure out where to return to.
			string returnURL;
			string queryReturnURL = Request.QueryString["returnURL"];
			if (queryReturnURL != null && isLocalURL(queryReturnURL))
			{
				returnURL = queryReturnURL;
			}
			else
			{
				returnURL = "~/Devices/DisplayDevice/displayDevice.aspx";
			}

			// If the URL does not contain a '?' and thus query
			// string variables, add them.
			if (returnURL.IndexOf("?") < 0)
			{
				// Make sure the necessary query string variables are
				// present.  The printerID is always necessary.  The
				// containing context is also necessary.
				returnURL += "?printerID=" + PrinterID.ToString();
				// Only the first non-empty context is added, checked in the order server,
				// directory, group; with none of them, group 3 is used.
				if (ServerID != null && ServerID.Length != 0)
				{
					returnURL += "&serverID=" + ServerID;
				}
				else if (DirectoryID != null && DirectoryID.Length != 0)
				{
					returnURL += "&directoryID=" + DirectoryID;
				}
				else if (GroupID != null && GroupID.Length != 0)
				{
					returnURL += "&groupID=" + GroupID;
				}
				else
				{
					returnURL += "&groupID=3"; // discovery group
				}
			}

			// Redirect to the goal page.
			Response.Redirect(returnURL);
		}

		private static bool isLocalURL(string url)
		{
			string trimmed = url.Trim();
			if (trimmed.StartsWith("//") || trimmed.StartsWith("/\\") || trimmed.StartsWith("\\"))
			{
				return false;
			}
			Uri parsed;
			return !Uri.TryCreate(trimmed, UriKind.Absolute, out parsed);
		}

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			returnCaller();
		}

		protected void btnNewSet_Click(object sender, System.EventArgs e)
		{
			// Opens the asset config set page with an empty ConfigSetTypeID value.
			string url = this.Page.ResolveUrl("~/Devices/ConfigSets/dev_ConfigSets_Asset.aspx?ConfigSetTypeID=");
			Response.Redirect(url);
		}

		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			returnCaller();
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!this.Page.IsPostBack)
			{
				// A missing or non-positive printer ID skips the lookup and returns straight to
				// the caller.
				if (PrinterID > 0)
				{
					DeviceDB deviceDB = new DeviceDB(this.GS.Dsn);
					PrinterType type = default(PrinterType);
					// If no row is found, Response.Redirect ends the request inside the using
					// block, so the code after it runs only for an existing device.
					using (IDataReader reader = deviceDB.getDeviceByPrinterID(PrinterID))
					{
						if (reader.Read())
						{
							type = (PrinterType)getDBInt32(reader, "p_type");
						}
						else
						{
							// Not available
							Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
						}
					}
					// Only network and protocol devices count as printers for the New Set button.
					bool isPrinter = (type == PrinterType.Network || type == PrinterType.ProtocolDevice);

					// We don't want to include the New Set button for non-printers
					if (CWWPro)					
					{
						btnNewSet.Visible = isPrinter;
					}
					// Binding happens only on the first request; postbacks keep the state from
					// earlier.
					this.Page.DataBind();
				}
				else
				{
					returnCaller();
				}
			}
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{    
		}
	}
}
