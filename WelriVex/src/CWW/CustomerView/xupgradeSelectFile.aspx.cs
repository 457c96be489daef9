using System;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Web.Security;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;


namespace Obrefen.CWW.CustomerView
{
    public class xupgradeSelectFile : CustomerViewCwwBasePage
    {
        protected MasterPage MasterPage;
        protected System.Web.UI.WebControls.CustomValidator noSelection;
        protected StyledButton btn_AddDelete;
        protected StyledLabel lbl_SelectedModels;
        protected System.Web.UI.WebControls.Repeater printerRepeater;
        protected TableControl fileList;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;

        String tabName = "";

        //---------------------------------------------------------------------
        // Function:     Constructor
        // Description:  Initializes the page.  
        //               Note:VS.NET2003 has web form designer code in this 
        //               constructor.  Since it does not work in VS.NET 2002
        //               have to use Init event handler.
        //---------------------------------------------------------------------

        public xupgradeSelectFile()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }
        //---------------------------------------------------------------------
        // Function:     Page_Load
        // Description:  Initialize controls
        //---------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
            fileList.TableTitle = "SDE_SELECT_UPGRADE_FILE";
            fileList.PreferencesButtonVisible = false;
            DeviceDB deviceDB = new DeviceDB(Dsn);
            GroupDB groupDB = new GroupDB(Dsn);
            ArrayList printerIdArray = new ArrayList();

            tabName = Request.Params["tab"];

            //Printer IDs comes with Request.Params...
            string printerIdList = "";

            printerIdList = this.GetFromSession<string>("PrinterIDList", false);
            if (string.IsNullOrEmpty(printerIdList))
            {
                string printerIdsListUntrusted = Request.Params["printerIds"];
                if (SecurityCommon.ValidateRequestData(printerIdsListUntrusted, SecurityCommon.ObjectDataType.IntList))
                {
                    SaveToSession("PrinterIDList", printerIdsListUntrusted);
                    printerIdList = printerIdsListUntrusted;
                }
            }

            lbl_SelectedModels.Visible = true;
            this.MasterPage.Title = LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR1").Replace("{0}", groupDB.getGroupNameByID(Int32.Parse(GroupID)));

            if (printerIdList == null)
            {
                printerIdList = "";
            }

            String[] printerIds = printerIdList.Split(',');

            String realPrinterIdList = "";

            foreach (String printerId in printerIds)
            {
                if (printerId.Length > 0)
                {
                    if (deviceDB.IsUpgradeSupported(Int32.Parse(printerId)) || deviceDB.IsUpgradeSupportByManufacturer(Int32.Parse(printerId), 11) == true)
                    {
                        printerIdArray.Add(printerId);
                        realPrinterIdList += printerId + ",";
                    }
                    else
                    {
                        noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_DEVICES_WERE"));
                        noSelection.IsValid = false;

                        fileList.Visible = false;
                        lbl_SelectedModels.Visible = false;
                        btn_Continue.Enabled = false;
                        btn_Continue.Visible = false;
                        return;
                    }
                }
                else
                {
                    noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_DEVICES_WERE"));
                    noSelection.IsValid = false;

                    fileList.Visible = false;
                    lbl_SelectedModels.Visible = false;
                    btn_Continue.Enabled = false;
                    btn_Continue.Visible = false;
                    return;
                }
            }
            if (printerIdArray.Count == 0)
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECTED_DEVICES_WERE"));
                noSelection.IsValid = false;

                fileList.Visible = false;
                lbl_SelectedModels.Visible = false;
                btn_Continue.Enabled = false;
                btn_Continue.Visible = false;
                return;
            }

            if (realPrinterIdList.Length > 0)
            {
                realPrinterIdList = realPrinterIdList.TrimEnd(new char[] { ',' });
            }

            StringBuilder supportedIds = new StringBuilder();
            printerRepeater.DataSource = printerIdArray;
            printerRepeater.DataBind();

            if (realPrinterIdList.Length > 3800)
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_TOO_MANY_ITEMS"));
                noSelection.IsValid = false;

                return;
            }

            PrinterUpgradeFileDB db = new PrinterUpgradeFileDB(Dsn);
            PrinterUpgradeModelDB model = new PrinterUpgradeModelDB(Dsn);
            NameValueCollection filterNVC = new NameValueCollection();
            NameValueCollection NameFilterNVC = new NameValueCollection();
            NameValueCollection NicFilterNVC = new NameValueCollection();
            
            using (DataTable dt = db.getDataTable())
            {
                foreach (DataRow row in dt.Rows)
                {
                    object modID = row["puf_pumID"];
                    object nameFilter = row["puf_modelContains"];
                    object nicFilter = row["puf_nicModel"];
                    int filterId = -1;

                    if (!Int32.TryParse(Convert.ToString(row["puf_id"]), out filterId))
                    {
                        throw new ArgumentException("Attempt to sql injection in xupgradeSelectFilter-Page_Load filter");
                    }

                    if (!(modID is DBNull))
                    {
                        string oidByModel = model.getModelSysObjectidByModelId(Int32.Parse(modID.ToString()));
                        filterNVC.Add(filterId.ToString(), oidByModel);
                    }
                    else if (!(nameFilter is DBNull))
                    {
                        NameFilterNVC.Add(filterId.ToString(), nameFilter.ToString());
                    }
                    else if (!(nicFilter is DBNull))
                    {
                        NicFilterNVC.Add(filterId.ToString(), nicFilter.ToString());
                    }
                }
            }

            bool matched = true;

            for (int index = 0; index < filterNVC.Count; index++)
            {
                matched = true;
                using (IDataReader reader = deviceDB.getPrintersByPrinterIDList(realPrinterIdList))
                {
                    while (matched && reader.Read())
                    {
                        object p_sysObjectID = reader["p_sysObjectID"];
                        if (p_sysObjectID is string)
                        {
                            if (filterNVC.Get(index).Length <= ((string)p_sysObjectID).Length)
                            {
                                if (filterNVC.Get(index) != ((string)p_sysObjectID).Substring(0, filterNVC.Get(index).Length))
                                {
                                    matched = false;
                                }
                            }
                            else
                            {
                                matched = false;
                            }
                        }
                    }
                }
                if (matched)
                {
                    supportedIds.Append(filterNVC.GetKey(index));
                    supportedIds.Append(",");
                }
            }

            for (int index = 0; index < NameFilterNVC.Count; index++)
            {
                matched = true;
                using (IDataReader reader = deviceDB.getModelsByPrinterIDList(realPrinterIdList))
                {
                    while (matched && reader.Read())
                    {
                        object p_sysObjectID = reader["p_model"];
                        if (p_sysObjectID is string)
                        {
                            if (((string)p_sysObjectID).ToLower().IndexOf(NameFilterNVC.Get(index).ToLower()) == -1)
                            {
                                matched = false;
                            }
                        }
                    }
                }
                if (matched)
                {
                    supportedIds.Append(NameFilterNVC.GetKey(index));
                    supportedIds.Append(",");
                }
            }

            for (int index = 0; index < NicFilterNVC.Count; index++)
            {
                matched = true;
                using (IDataReader reader = deviceDB.getNicModelsByPrinterIDList(realPrinterIdList))
                {
                    if (reader.Read())
                    {
                        do
                        {
                            object p_sysObjectID = reader["nic_model"];
                            if (p_sysObjectID is string)
                            {
                                if (((string)p_sysObjectID).IndexOf(NicFilterNVC.Get(index)) == -1)
                                {
                                    matched = false;
                                }
                            }
                        } while (matched && reader.Read());
                    }
                    else
                    {
                        matched = false;
                    }
                }
                if (matched)
                {
                    supportedIds.Append(NicFilterNVC.GetKey(index));
                    supportedIds.Append(",");
                }
            }

            if (supportedIds.Length > 0)
            {
                String ids = supportedIds.ToString().TrimEnd(new char[] { ',' });
                fileList.AdditionalSql = " UpgradeFile.puf_id IN (" + ids + ") ";
            }
            else
            {
                fileList.AdditionalSql = " UpgradeFile.puf_id IN ( -1 ) ";
            }
        }

        //---------------------------------------------------------------------
        // Function:     btnAddDelete_Click
        // Description:  Go back to printers page
        //---------------------------------------------------------------------
        protected void btnAddDelete_Click(object sender, System.EventArgs e)
        {
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];

            if (tab == "")
            {
                tab = "wizards";
            }

            if (tab == "devices")
            {
                if (returnUrl == "")
                {
                    returnUrl = "~/Devices/Printers/displayGroup.aspx";
                }
                Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnUrl + "&tab=" + tab);
            }
            else
            {
                if (returnUrl == "")
                {
                    returnUrl = "~/Devices/CustomerView/Upgrade/xupgradeStart.aspx";
                }
                Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnUrl + "&tab=" + tab);
            }
        }

        //---------------------------------------------------------------------
        // Function:     btnContinue_Click
        // Description:  If CustomView, use javascript validation instead
        //               If Devices, don't allow selection to continue until 
        //               file added/selected
        //---------------------------------------------------------------------
        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];

            if ((fileList.SelectedItem != null) && fileList.SelectedItem.Length > 0)
            {
                Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeSelectPrinters.aspx?fileId=" + fileList.SelectedItem + "&groupID=" + GroupID + "&returnUrl=" + returnUrl + "&tab=devices");
            }
            else
            {
                noSelection.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_FILE_SELECTED"));
                noSelection.IsValid = false;
            }
        }

        //---------------------------------------------------------------------
        // Function:     btnCancel_Click
        // Description:  If CustomView, go back to wizard selection page
        //               If Devices, go back to printer sub-folder page
        //---------------------------------------------------------------------
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            String tab = Request.Params["tab"];
            String returnUrl = Request.Params["returnUrl"];

            if (returnUrl == null || !IsLocalUrl(returnUrl))
            {
                returnUrl = "~/Devices/CustomerView/Upgrade/xupgradeStart.aspx";
            }
            Response.Redirect(returnUrl + "?groupId=" + GroupID);
        }
        private static bool IsLocalUrl(string url)
        {
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            return path.StartsWith("/") && !path.StartsWith("//") && !path.StartsWith("/\\");
        }
        protected string UpgradableBinder(object container)
        {
            string displayString = "";
            DeviceDB db = new DeviceDB(Dsn);
            PrinterUpgradeModelDB model = new PrinterUpgradeModelDB(Dsn);
            int printerId = Int32.Parse(container.ToString());

            using (IDataReader reader = db.GetSysObjectIDByPrinterID(printerId))
            {
                while (reader.Read())
                {
                    reader.GetString(0);
                }
                reader.Close();
            }

            displayString = model.getModelNameByPrinterID(printerId);

            if (db.IsUpgradeSupported(Int32.Parse(container.ToString())) == false)
            {
                displayString += "*";
            }

            return displayString;
        }
        //---------------------------------------------------------------------
        // Function:     Page_Init
        // Description:  Generated method, called by ASP.Net framework
        //---------------------------------------------------------------------
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }//End Of Class xupgradeSelectFile
}//End of Namespace Obrefen.CWW.CustomerView
