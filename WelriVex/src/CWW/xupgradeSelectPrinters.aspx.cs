using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.Gardetra.WidgetsServerControls;


namespace Obrefen.CWW
{
    public class xupgradeSelectPrinters : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel lbl_directions;
        protected uc_userPass userPass;
        protected TableControl fileList;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;
        protected CustomValidator noSelection;

        private string tabName = "";
        public xupgradeSelectPrinters()
        {
            Page.Init += new System.EventHandler(this.Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            var printUpgradeFileForSession = new PrinterUpgradeFileDB(Dsn);
            var groupDb = new GroupDB(Dsn);

            tabName = Request.Params["tab"];

            string printerIdList = null;
            if (SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]) != null)
            {
                printerIdList = SecurityCommon.GetFromSessionContainer<string>(SessionGetObject("PrinterIDList"));
            }
            
            if (tabName == "devices")
            { 
                MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR2").Replace("{0}", getGroupName(int.Parse(Request.Params["groupId"]), true));
                fileList.SelectAllChecked = true;
                fileList.SelectedItems = printerIdList;
            }
            else 
            {
                  MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR").Replace("{0}", getGroupName(int.Parse(Request.Params["groupId"]),true));
                  MasterPage.SelectedTopButton = "Wizards";
                  MasterPage.SelectedLeftItem = "upgrade";
            }
            fileList.AdditionalRequiredColumns = "p_firmware";

            string fileId = "";
            int upgradeFileId;
            if (int.TryParse (Request.Params["fileId"], out upgradeFileId))
            {
                fileId = upgradeFileId.ToString();
            }
            else
            {
                throw new Exception("xupgradeSelectPrinter.Page_Load: Invalid file id - " + Request.Params["fileId"]);
            }

            if (fileId != null && fileId.Length != 0)
            {
                int matchType = printUpgradeFileForSession.isExactModel(int.Parse(Request.Params["fileId"]));
                int manufacturer = printUpgradeFileForSession.getManufacturerByPufID(Request.Params["fileId"]);
                switch (matchType)
                {
                    case 0:

                        if (tabName == "devices")
                        {
                            fileList.AdditionalSql = " p_sysObjectID LIKE ( SELECT top 1 pum_sysObjectID from printerUpgradeModel inner join printerUpgradeFile on puf_pumID = pum_id where puf_id = " + fileId + " ) + '%' AND p_printerID IN (" + toIdList(Convert.ToString(SessionGetObject("PrinterIDList"))) + ")";
                        }
                        else
                        {
                            fileList.AdditionalSql = " p_sysObjectID LIKE ( SELECT top 1 pum_sysObjectID from printerUpgradeModel inner join printerUpgradeFile on puf_pumID = pum_id where puf_id = " + fileId + " ) + '%'";
                        }
                        break;
                    case 1:

                        if (manufacturer == 253)
                        {
                            if (tabName == "devices")
                            {
                                fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeModel on p_sysObjectID LIKE pum_sysObjectID + '%' AND pum_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + fileId + " AND p_printerID IN (" + toIdList(Convert.ToString(SessionGetObject("PrinterIDList"))) + ") ) +'%')";
                            }
                            else
                            {
                                fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeModel on p_sysObjectID LIKE pum_sysObjectID + '%' AND pum_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + fileId + ") +'%')";
                            }
                        }
                        else
                        {
                            if (tabName == "devices")
                            {
                                fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeFile on p_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + fileId + " AND p_printerID IN (" + toIdList(Convert.ToString(SessionGetObject("PrinterIDList"))) + ") ) +'%')";
                            }
                            else
                            {
                                fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerUpgradeFile on p_model LIKE '%'+ (select top 1 puf_modelContains from printerUpgradeFile where puf_id = " + fileId + ") +'%')";
                            }
                        }
                        break;
                    case 2:

                        if (tabName == "devices") 
                        {
                            fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerNetworkInterfaceCard on printer.p_printerID = printerNetworkInterfaceCard.nic_printerID AND printerNetworkInterfaceCard.nic_Model LIKE '%' + (select top 1 puf_nicModel from printerUpgradeFile where puf_id = " + fileId + " AND p_printerID IN (" + toIdList(Convert.ToString(SessionGetObject("PrinterIDList"))) + ") ) +'%')";
                        }
                        else 
                        {
                            fileList.AdditionalSql = "p_printerID in (select p_printerID from printer with (nolock) inner join printerNetworkInterfaceCard on printer.p_printerID = printerNetworkInterfaceCard.nic_printerID AND printerNetworkInterfaceCard.nic_Model LIKE '%' + (select top 1 puf_nicModel from printerUpgradeFile where puf_id = " + fileId + ") +'%')";
                        }
                        break;
                }
                showHideUserPasswordControl();
            }
            fileList.ReturnURL = Server.UrlEncode(this.Page.ResolveUrl("~/Wizards/Upgrade/xupgradeSelectPrinters.aspx?fileId=" + fileId + "&groupId=" + GroupID)); 
            fileList.SubPageURLQueryString = "Tab=wizards";
        }

        protected void btnAddDelete_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=~/Wizards/Upgrade/xupgradeSelectFile.aspx&tab=" + Request.Params["tab"]);
        }

        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            if (fileList.SelectedItems.Length != 0)
            {
                if (userPass.Visible == true)
                {
                    Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(fileList.SelectedItems);
                    Session["userName"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedUserName);
                    Session["password"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedPassword);
                    Response.Redirect("~/Wizards/Upgrade/xupgradeAddTask.aspx?fileId=" + Request.Params["fileId"] + "&printerIds=" + fileList.SelectedItems + "&groupId=" + Request.Params["groupId"] + "&tab=" + Request.Params["tab"]);
                }
                else
                {
                    string[] printerids = fileList.SelectedItems.Split(',');
                    DeviceDB deviceDB = new DeviceDB(Dsn);
                    foreach (string printerid in printerids)
                    {
                        int parsedPrinterId;
                        if (! int.TryParse(printerid, out parsedPrinterId))
                        {
                            throw new ArgumentException("Attempt to sql injection in xupgradeSelectPrinters-btnContinue_Click filter");
                        }
                        // get the sysObjectID for this printer
                        string sysObjectId = null;
                        using (IDataReader dr = deviceDB.GetSysObjectIDByPrinterID(int.Parse(printerid)))
                        {
                            while (dr.Read())
                            {
                                sysObjectId = dr.GetString(0);
                            }
                            dr.Close();
                        }

                        //if authenticated upgrade is supported show the user and password controls
                        if (sysObjectId != null && deviceDB.IsUpgradeSupportedAthenticatedHttp(sysObjectId) ) // Upgrade or authenticated HTTP is supported                        
                        {
                            userPass.Visible = true;
                            fileList.SelectAllChecked = true;
                            fileList.AdditionalSql = "p_printerID in (" + toIdList(fileList.SelectedItems) + ")";
                            break;
                        }
                    }
                    lbl_directions.Text = LangObject.getString(LangID, "SDE_PLEASE_SUPPLY_USERNAME");

                    if (userPass.Visible == false)
                    {
                        Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(fileList.SelectedItems);
                        Session["userName"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedUserName);
                        Session["password"] = SecurityCommon.SaveToSessionContainer(userPass.EncryptedPassword);
                        Response.Redirect("~/Wizards/Upgrade/xupgradeAddTask.aspx?fileId=" + Request.Params["fileId"] + "&printerIds=" + fileList.SelectedItems + "&groupId=" + Request.Params["groupId"] + "&tab=" + Request.Params["tab"]);
                    }
                }
            }
            else
            {
                noSelection.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"), IconType.Incomplete);
                noSelection.IsValid = false;
            }
         }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            string tab = Request.Params["tab"];
            string returnURL = Request.Params["returnUrl"];

            if (tab == null)
                tab = "wizards";
            if (returnURL == null || !IsLocalUrl(returnURL))
                returnURL = "~/Wizards/Upgrade/xupgradeStart.aspx";

            if (tab == "devices")
            {
                Response.Redirect (returnURL + "?groupId=" + GroupID + "&tab=" + tab);
            }
            else
            {
                Response.Redirect (returnURL + "?tab=" + tab);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            return path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/\\");
        }

        private void showHideUserPasswordControl ()
        {
            var deviceDB = new DeviceDB(Dsn);
            if (tabName == "devices")
            {
                string pids = Convert.ToString(SessionGetObject("PrinterIDList"));
                if (pids.Length != 0 )
                {
                    foreach (string pid in pids.Split(','))
                    {
                        string sysObjectId = null;
                        using (IDataReader dr = deviceDB.GetSysObjectIDByPrinterID(int.Parse(pid)))
                        {
                            while (dr.Read())
                            {
                                sysObjectId = dr.GetString(0);
                            }

                            //if upgrade over HTTP is supported show the user and password controls
                            if (sysObjectId != null && deviceDB.IsUpgradeSupportedHttp(sysObjectId)) // UPGRADE or authenticated HTTP is supported
                            {
                                userPass.Visible = true;
                                return;
                            }
                        }
                    }
                    return;
                }
                noSelection.ErrorMessage = genErrorText (LangObject.getString(LangID, "SDE_NO_DEVICE_SELECTED"), IconType.Incomplete);
                noSelection.IsValid = false;
            }
            else
            {
                var fileId = Request.Params["fileId"];
                using (var dr1 = deviceDB.GetPrintersUpgradeableByUpgradeFile(int.Parse(fileId)))
                {
                    while (dr1.Read())
                    {
                        var upgradeType = (FirmwareUpgradeEnums.PrinterUpgradeType)(Common.getDBInt32(dr1, "pum_putID"));
                        var printerId = Common.getDBInt32(dr1, "p_printerID");
                        if (upgradeType == (FirmwareUpgradeEnums.PrinterUpgradeType.VersaLink_multiThreaded)
                            || upgradeType == (FirmwareUpgradeEnums.PrinterUpgradeType.AltaLink_multiThreaded)
                            || upgradeType == (FirmwareUpgradeEnums.PrinterUpgradeType.AltaLink_multiThreaded_alternateFWFileAttribute))
                        {
                            userPass.Visible = true;
                            return;
                        }
                    }
                }
            }            
        }

        private static string toIdList(string ids)
        {
            var validIds = new List<string>();
            if (ids != null)
            {
                foreach (string id in ids.Split(','))
                {
                    int value;
                    if (int.TryParse(id, out value))
                    {
                        validIds.Add(value.ToString());
                    }
                }
            }
            return string.Join(",", validIds);
        }

        protected void Page_Init(System.Object sender, System.EventArgs e)
        {
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }
        
        /// <summary>
        ///      Required method for Designer support - do not modify
        ///      the contents of this method with the code editor.
        ///      for an example of how to do this see copyFile.aspx.cs
        /// </summary>
        private void InitializeComponent()
        {    
        }
    }
}
