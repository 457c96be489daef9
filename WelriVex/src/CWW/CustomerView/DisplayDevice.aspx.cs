using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using MimeZo.SecurityProvider;
using Widgets = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.CustomerView
{
	public class DisplayDevice : CustomerViewCwwBasePage
	{
        protected MasterPage m;

        protected System.Web.UI.WebControls.Table Table1000;
        protected System.Web.UI.WebControls.TableCell Tablec215;
        protected Literal pagePreTitle;
        protected System.Web.UI.WebControls.TableCell Tablece2l6;
        protected Literal pageTitle1;
        protected System.Web.UI.WebControls.TableCell Tablece2l7;
        protected System.Web.UI.WebControls.TableCell Tablece2l8;
        protected Literal pageTitle2;
        protected HtmlInputHidden printerID;
        protected System.Web.UI.WebControls.TableRow trStatus;
        protected Widgets.BoundBox boxStatus;
        protected Widgets.StyledButton _BtntroubleShoot;
        protected Widgets.StyledLabel statusAgeLabel;
        protected Widgets.StyledLabel lastCommLabel;
        protected Widgets.StyledLabel lastCommAttemptLabel;
        protected System.Web.UI.WebControls.TableRow trMachineUpTime;
        protected Widgets.StyledLabel machineUpTimeLabel;
        protected System.Web.UI.WebControls.TableCell Tablecell2;
        protected System.Web.UI.WebControls.Label statusIconLabel;
        protected Widgets.StyledLabel printerStatusLabel;
        protected System.Web.UI.WebControls.TableRow trExtendedStatusSeparator;
        protected System.Web.UI.WebControls.TableRow trExtendedStatus;
        protected Widgets.StyledLabel StyledLabel13;
        protected Widgets.StyledLabel extendedWarningsLabel;
        protected System.Web.UI.WebControls.TableRow trAlertSeparator;
        protected System.Web.UI.WebControls.TableRow trAlerts;
        protected System.Web.UI.WebControls.TableRow errorTableRow;
        protected System.Web.UI.WebControls.TableRow alertTableRow;
        protected Repeater alertRepeater;
        protected System.Web.UI.WebControls.TableRow managedSeparatorRow;
        protected System.Web.UI.WebControls.Table tableManagedFlag;
        protected Widgets.StyledLabel StyledLabel2;
        protected Widgets.StyledLabel labelManaged;
        protected System.Web.UI.WebControls.TableRow trUnsupported;
        protected Widgets.BoundBox boxUnsupported;
        protected System.Web.UI.WebControls.Image unsupportedImage;
        protected Widgets.StyledLabel unsupportedLabel;
        protected Widgets.StyledButton btnBack;

        public DisplayDevice()
		{
			Page.Init += Page_Init;
		}

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            _BtntroubleShoot.Visible = GS.gs_CustomerViewDisplayTroubleshootPrinters; 
            if (_BtntroubleShoot.Visible)
            {
                _BtntroubleShoot.Click += _BtntroubleShoot_Click;
            }
        }

        private void _BtntroubleShoot_Click(object sender, EventArgs e)
        {
            string qsPrinterID = "";
            string qsGroupID = "";
            if ( Request.QueryString["printerID"] != null )
            {
                qsPrinterID = "?PrinterID=" + Request.QueryString["printerID"];
            }
            if ( Request.QueryString["groupID"] != null )
            {
                qsGroupID = "&groupID=" + Request.QueryString["groupID"];
            }
            Response.Redirect ("~/Devices/CustomerView/TShootDetail.aspx" + qsPrinterID + qsGroupID);
        }

		protected void btnBack_Click(object sender, EventArgs e)
		{
			RedirectToDisplayGroupPage(GroupID);	// as always, return to something reasonable
		}

		private void getAlerts()
		{
			var alertDB = new DeviceAlerts(GS) {LangObject = LangObject};
            DataTable alertsDataTable = alertDB.GetDeviceAlertTable(PrinterID, LangID);
			
			alertRepeater.DataSource = alertsDataTable;
			alertRepeater.DataBind();

			//Determine which row to show based number of alerts
			if (alertsDataTable.Rows.Count > 0)
			{
				errorTableRow.Visible = false;
				alertTableRow.Visible = true;
			}
			else
			{
				errorTableRow.Visible = true;
				alertTableRow.Visible = false;
			}
		}

		private void getDeviceFromDB(bool fetchDeviceData)
		{
			if (PrinterID > 0)
			{
				getEnabledCustomColumns();

				int manufacturerId = 0;
                var device = new DeviceDB(GS.Dsn);
                using(IDataReader dr = device.getDeviceByPrinterID(PrinterID))
				{
					if (dr.Read())
					{
						manufacturerId = getDBInt32(dr, "p_manufacturerID"); // needed for string extraction

						bool isLaserMfg = (253 == manufacturerId || 297 == manufacturerId || 367 == manufacturerId || 2136 == manufacturerId);

						string model = getDBString(dr, "p_model");

						if( CWWPro )
						{
							bool isManaged = getDBBit(dr, "p_managed");
                            labelManaged.Text = CWWLib.Common.getStringForBool(LangObject, LangID, isManaged);
						}
						tableManagedFlag.Visible = CWWPro;

						// last communication

						lastCommAttemptLabel.Text = string.Format("{0:G}", getDBDateTime(dr, "p_lastCommAttempt"));

						statusIconLabel.Text =  "<img src=\"" + Page.ResolveUrl("~/images/" + getDBString(dr, "p_icon").Trim() + ".gif")+"\" width=\"16\" height=\"16\">";

						machineUpTimeLabel.Text = getStatusAge( getDBDateTime(dr, "p_sysUpTime") );

						int printerTypeId = getDBInt32(dr, "p_type");
						if (printerTypeId == (int)PrinterType.NonNetwork || printerTypeId == (int)PrinterType.Unsupported)
						{
							trStatus.Visible = false;
							trUnsupported.Visible = true;
							if (printerTypeId == (int)PrinterType.NonNetwork)
							{
								unsupportedImage.ImageUrl = "~/images/4nonnet.gif";
								unsupportedLabel.Text = LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE1");
							}
							else
							{
								unsupportedImage.ImageUrl = "~/images/0unsupported.gif";
								unsupportedLabel.Text = LangObject.getString(LangID, "SDE_FEATURE_CANNOT_BE");
							}
						}
						else if (printerTypeId == (int)PrinterType.LocalPrinter)
						{
							trUnsupported.Visible = false;

							DateTime latestStatusTimestamp = getDBDateTime(dr, "p_lastComm");
							lastCommLabel.Text = string.Format("{0:G}", latestStatusTimestamp);
							statusAgeLabel.Text = GetStatusAge(latestStatusTimestamp);

							trMachineUpTime.Visible = false;
							trAlertSeparator.Visible = false;
							trAlerts.Visible = false;
						}
						else
						{
							trUnsupported.Visible = false;

							DateTime latestStatusTimestamp = getDBDateTime(dr, "p_lastComm");
							lastCommLabel.Text = string.Format("{0:G}", latestStatusTimestamp);
							statusAgeLabel.Text = GetStatusAge(latestStatusTimestamp);
						}

						var printerType = (PrinterType)getDBInt32(dr, "p_type");
						var statusId = (PrinterStatusIDType)getDBInt64(dr, "p_statusID");
						printerStatusLabel.Text = errorCode.genStatus(printerType, statusId, LangObject, LangID, GS);

						if (printerType != PrinterType.Network)
						{
							trExtendedStatusSeparator.Visible = false;
							trExtendedStatus.Visible = false;
						}
						else
						{
							var extendedStatusMasks = new ExtendedStatusMasks
							{
								SuppliesMask = (Obrefen.CWW.CWWLib.ExtendedSuppliesStatus) getDBInt64(dr, "p2_suppliesStatusMask")
							};
							extendedWarningsLabel.Text = errorCode.genExtendedWarnings(printerType, statusId, extendedStatusMasks, LangObject, LangID, GS);
						}

						if ((statusId & PrinterStatusIDType.NoResponse) > 0)
						{
							trAlerts.Visible = false;
							trAlertSeparator.Visible = false;
						}
						else // get alerts
							getAlerts();
					  }
                }
            }
            else
			{
				RedirectToDisplayGroupPage(GroupID);	// as always, return to something reasonable
			}
		}

		private string GetStatusAge(DateTime statusDateTime)
		{
			string statusAge = getStatusAge(statusDateTime);
			if (statusAge == null || statusAge.Length <= 0)
				statusAge = "0 " + getString("SDE_SECONDS");
			return statusAge;
		}


		public ArrayList GetSuppliesData(int iPrinterID)
		{
            var arrRows = new ArrayList();

            var suppliesDb = new SuppliesDB(GS.Dsn);
            using (IDataReader drReturn = suppliesDb.GetSentRecordsByPrinterID(iPrinterID))
			{
				if (null != drReturn)
				{
				    while(drReturn.Read())
					{
                        var supplyMarkerInfo = new MarkerSuppliesEntry
						{
							prtMarkersSuppliesClass = (eMarkersSuppliesClass) getDBInt32(drReturn, "s_prtMarkersSuppliesClass"), 
							prtMarkersSuppliesDescription = getDBStringEmpty(drReturn, "s_prtMarkersSuppliesDescription"),
							prtMarkersSuppliesLevel = getDBInt64(drReturn, "s_prtMarkersSuppliesLevel"),
							prtMarkersSuppliesMaxCapacity = getDBInt64(drReturn, "s_prtMarkersSuppliesMaxCapacity"),
							prtMarkersSuppliesSupplyUnit = getDBInt32(drReturn, "s_prtMarkersSuppliesSupplyUnit"),
							prtMarkerSuppliesType = getDBInt32(drReturn, "s_prtMarkerSuppliesType"),
							prtMarkerSuppliesIndex = getDBInt32(drReturn, "s_prtMarkerSuppliesIndex"),
							prtMarkerSuppliesMarkerIndex = getDBInt32(drReturn, "s_prtMarkerSuppliesMarkerIndex"),
							prtMarkerSuppliesColorantIndex = getDBInt32(drReturn, "s_prtMarkerSuppliesColorantIndex")
						};

					    arrRows.Add(supplyMarkerInfo);
					}
					drReturn.Close();
				}
			}
			return arrRows;
		}


		protected void Page_Load(object sender, EventArgs e)
		{
            if (!GS.gs_CustomerViewDisplayUnmanaged)
            {
                IsManagedPrinter(PrinterID) ;
            }
			if (!Page.IsPostBack)
			{
				bool fetch = true;

				if ( Request.QueryString["guid"] != null && PrinterID > 0 ) // coming from alerts web service, search again with found printer ID
					Response.Redirect("~/Devices/CustomerView/DisplayDevice.aspx?groupid=" + GroupID + "&printerID=" + PrinterID.ToString());

				SetPageTitle();

				if (PrinterID > 0)
				{
					// polling delay allows only certain updates
					if (GS.gs_displayDeviceCacheMinutes > 0)
					{
                        var device = new DeviceDB(GS.Dsn);
                        using (IDataReader dr = device.getDeviceByPrinterID(PrinterID))
                        {
                            if (dr.Read())
                            {
                                var lc = getDBDateTime(dr, "p_lastCommAttempt");
                                // don't have it in cache
                                if (((System.DateTime.Now - lc).TotalMinutes) > GS.gs_displayDeviceCacheMinutes)
                                {
                                    fetch = true;
                                }
                                else
                                    fetch = false;
                            }
                        }
					}

					if (fetch && PrinterID > 0)
					{
						var device = new Device(GS);
						device.updateDeviceStatusNow(PrinterID, false, mCommunicationSystem, true);
					}
				}

				getDeviceFromDB(fetch);
				Page.DataBind();
			}

			printerID.Value = PrinterID.ToString();
		}


		private void SetPageTitle()
		{
            var device = new DeviceDB(GS.Dsn);
            using (IDataReader dr = device.getDeviceByPrinterID(PrinterID))
            {
                if (dr.Read())
                {
                    pagePreTitle.Text = getString("SDE_PRINTER") + ": ";
                    pageTitle1.Text =
                        MimeZo.SecurityProvider.SecurityCommon.Escape(Device.getPrinterDisplayName(dr, false, LangObject, LangID));
                    string iconUrl = "~/images/" + getDBStringEmpty(dr, "p_icon").Trim() + ".gif";
                    pageTitle1.Text += "&nbsp;<img src=\"" + Page.ResolveUrl(iconUrl) + "\" width=\"16\" height=\"16\">";
                    pageTitle2.Text = MimeZo.SecurityProvider.SecurityCommon.Escape(getDBString(dr, "p_model"));
                }
            }
        }

        protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: この呼び出しは、ASP.NET Web フォーム デザイナで必要です。
			//
			InitializeComponent();
		}


		private void InitializeComponent()
		{    
		}
	}
}
