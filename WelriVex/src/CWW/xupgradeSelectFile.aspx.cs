using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Text;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Wizard page that lists only the upgrade files that suit every selected printer.
    /// </summary>
    public class xupgradeSelectFile : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected CustomValidator noSelection;
        protected StyledButton btn_AddDelete;
        protected StyledLabel lbl_SelectedModels;
        protected Repeater printerRepeater;
        protected TableControl fileList;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;
        private string tabName = "";
        public xupgradeSelectFile()
        {
            Page.Init += Page_Init;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            fileList.TableTitle = "SDE_SELECT_UPGRADE_FILE";
            fileList.PreferencesButtonVisible = false;
            var deviceDB = new DeviceDB(Dsn);
            var groupDB = new GroupDB(Dsn);
            var checkedPrinters = new ArrayList();
            tabName = Request.Params["tab"];
            string printerString = "";
            // File filtering runs only for the devices tab. For other tabs the list is left
            // without the extra filter.
            if (Request.Params["tab"] == "devices")
            {
                // A device list already held in session takes precedence over the printerIds query
                // parameter.
                if (SecurityCommon.GetFromSessionContainer<string>(Session["PrinterIDList"]) != null)
                {
                    printerString = SecurityCommon.GetFromSessionContainer<string>(SessionGetObject("PrinterIDList"));
                }
                else
                {
                    if (!String.IsNullOrEmpty(Request.Params["printerIds"]))
                    {
                        var requestData = Request.Params["printerIds"];
                        // The query value is stored in session only if it passes the data check.
                        // The page still uses the raw query value for this request.
                        if (DM.SecurityProvider.SecurityCommon.ValidateRequestData(requestData, DM.SecurityProvider.SecurityCommon.ObjectDataType.AlphaNumericPunctuation))
                        {
                            Session["PrinterIDList"] = SecurityCommon.SaveToSessionContainer(requestData);
                        }
                    }

                    printerString = Request.Params["printerIds"];

                }

                lbl_SelectedModels.Visible = true;
                MasterPage.Title = "" + LangObject.getString(LangID, "SDE_UPGRADE_PRINTERS_FMTSTR1")
                    .Replace("{0}",
                        groupDB.getGroupNameByID(int.Parse(GroupID)));
                string[] printerIDArray = printerString.Split(',');
                string upgradeSupported = "";

                // A single printer that cannot be upgraded blocks the whole page rather than being
                // dropped from the list.
                foreach (string printerId in printerIDArray)
                {
                    if ((deviceDB.IsUpgradeSupported(int.Parse(printerId))) ||
                        (deviceDB.IsUpgradeSupportByManufacturer(int.Parse(printerId),
                            (int)Obrefen.CWW.Discovery.ManufacturerType.Other)))
                    {
                        checkedPrinters.Add(printerId);
                        upgradeSupported = upgradeSupported + printerId + ",";
                    }
                    else
                    {
                        noSelection.ErrorMessage = genErrorText(
                            LangObject.getString(LangID, "SDE_SELECTED_DEVICES_WERE"),
                            IconType.Warning);
                        noSelection.IsValid = false;
                        fileList.Visible = false;
                        lbl_SelectedModels.Visible = false;
                        btn_Continue.Enabled = false;
                        btn_Continue.Visible = false;
                        return;
                    }
                }
                if (checkedPrinters.Count == 0)
                {
                    noSelection.ErrorMessage = genErrorText(
                        LangObject.getString(LangID, "SDE_SELECTED_DEVICES_WERE"),
                        IconType.Warning);
                    noSelection.IsValid = false;
                    fileList.Visible = false;
                    lbl_SelectedModels.Visible = false;
                    btn_Continue.Enabled = false;
                    btn_Continue.Visible = false;
                    return;
                }
                if (upgradeSupported.Length > 0)
                {
                    upgradeSupported = upgradeSupported.TrimEnd(',');
                }

                var strBuild = new StringBuilder();
                printerRepeater.DataSource = checkedPrinters;
                printerRepeater.DataBind();
                // The comma-joined id list is passed to the printer queries, so lists longer than
                // 3800 characters are refused.
                if (upgradeSupported.Length > 3800)
                {
                    noSelection.ErrorMessage = genErrorText(
                        LangObject.getString(LangID, "SDE_TOO_MANY_ITEMS"),
                        IconType.Warning);
                    noSelection.IsValid = false;
                    return;
                }
                var puFileDB = new PrinterUpgradeFileDB(Dsn);
                var puModelDB = new PrinterUpgradeModelDB(Dsn);
                NameValueCollection modelSysObjIdHash = new NameValueCollection();
                NameValueCollection modelContainsHash = new NameValueCollection();
                NameValueCollection nicModelHash = new NameValueCollection();
                // Each file is matched by the first non-null of three columns: model id (a
                // sysObjectID prefix), model-contains text, or NIC model. Any later column is
                // ignored.
                using (DataTable upgradefilesData = puFileDB.getDataTable())
                {
                    foreach (DataRow dr in upgradefilesData.Rows)
                    {
                        object modelSysObjId = dr["puf_pumID"];
                        object puContains = dr["puf_modelContains"];
                        object nicModel = dr["puf_nicModel"];
                        int fileId;
                        // File ids go straight into the SQL IN list, so a non-integer id throws
                        // instead of being concatenated.
                        if (!int.TryParse(Convert.ToString(dr["puf_id"]), out fileId))
                        {
                            throw new ArgumentException("Attempt to sql injection in xupgradeSelectFile-PageLoad filter");
                        }
                        if (!(modelSysObjId is DBNull))
                        {
                            string sysobjid = puModelDB.getModelSysObjectidByModelId(int.Parse(modelSysObjId.ToString()));
                            modelSysObjIdHash.Add(fileId.ToString(), sysobjid);
                        }
                        else if (!(puContains is DBNull))
                        {
                            modelContainsHash.Add(fileId.ToString(), puContains.ToString());
                        }
                        else if (!(nicModel is DBNull))
                        {
                            nicModelHash.Add(fileId.ToString(), nicModel.ToString());
                        }
                    }
                }
                bool isValidFile = true;
                // A model-id file is kept only when every selected printer's sysObjectID starts
                // with the file's sysObjectID. Printers with a non-string value do not count
                // against it.
                for (int i = 0; i < modelSysObjIdHash.Count; ++i)
                {
                    isValidFile = true;
                    using (IDataReader reader = deviceDB.getPrintersByPrinterIDList(upgradeSupported))
                    {
                        while (isValidFile && reader.Read())
                        {
                            object sysObjId = reader["p_sysObjectID"];
                            if (sysObjId is string)
                            {
                                if ((sysObjId.ToString().Length < modelSysObjIdHash.Get(i).ToString().Length) ||
                                    (modelSysObjIdHash.Get(i).ToString() !=
                                     sysObjId.ToString().Substring(0, modelSysObjIdHash.Get(i).ToString().Length)))
                                {
                                    isValidFile = false;
                                }
                            }
                        }
                    }
                    if (isValidFile)
                    {
                        strBuild.Append(modelSysObjIdHash.GetKey(i));
                        strBuild.Append(",");
                    }
                }
                bool isValidContainsFile = true;
                // A model-contains file is kept only when every printer's model holds the text,
                // ignoring case.
                for (int i = 0; i < modelContainsHash.Count; ++i)
                {
                    isValidContainsFile = true;
                    using (IDataReader reader = deviceDB.getModelsByPrinterIDList(upgradeSupported))
                    {
                        while (isValidContainsFile && reader.Read())
                        {
                            object model = reader["p_model"];
                            if (model is string)
                            {
                                if (model.ToString().ToLower().IndexOf(modelContainsHash.Get(i).ToLower()) == -1)
                                {
                                    isValidContainsFile = false;
                                }
                            }
                        }
                    }
                    if (isValidContainsFile)
                    {
                        strBuild.Append(modelContainsHash.GetKey(i));
                        strBuild.Append(",");
                    }
                }
                bool nicModelValid = true;
                // A NIC-model file is kept only when every printer's NIC model holds the text.
                // This comparison is case sensitive.
                for (int i = 0; i < nicModelHash.Count; ++i)
                {
                    nicModelValid = true;
                    using (IDataReader reader = deviceDB.getNicModelsByPrinterIDList(upgradeSupported))
                    {
                        if (reader.Read())
                        {
                            do
                            {
                                object nicModel = reader["nic_model"];
                                if (nicModel is string)
                                {
                                    if (nicModel.ToString().IndexOf(nicModelHash.Get(i)) == -1)
                                    {
                                        nicModelValid = false;
                                    }
                                }
                            } while (nicModelValid && reader.Read());
                        }
                        else
                        {
                            //if there is no printer in the query, matching a file to a NIC model doesn't make sense (whereas with the above, you could attempt to negate any model in that case)
                            nicModelValid = false;
                        }
                    }
                    if (nicModelValid)
                    {
                        strBuild.Append(nicModelHash.GetKey(i));
                        strBuild.Append(",");
                    }
                }
                // When no file matches, the filter uses id -1, so the list shows no files.
                if (strBuild.Length > 0)
                {
                    string sqlIn = strBuild.ToString().TrimEnd(',');
                    fileList.AdditionalSql = " UpgradeFile.puf_id IN (" + sqlIn + ") ";
                }
                else
                {
                    fileList.AdditionalSql = " UpgradeFile.puf_id IN ( -1 ) ";
                }
            }

        }
        protected void btnAddDelete_Click(object sender, EventArgs e)
        {
            var tabName = Request.Params["tab"];
            var returnURL = Request.Params["returnUrl"];
            // An empty tab parameter is treated as the wizards tab.
            if (tabName == "")
            {
                tabName = "wizards";
            }
            if (tabName == "devices")
            {
                if (returnURL == "")
                {
                    returnURL = "~/Devices/Printers/displayGroup.aspx";
                }
                Response.Redirect(
                    "~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnUrl=" + returnURL + "&tab=" + tabName);
            }
            else
            {
                if (returnURL == "")
                {
                    returnURL = "~/Wizards/Upgrade/xupgradeStart.aspx";
                }
                Response.Redirect("~/Wizards/Upgrade/xupgradeAddDelete.aspx?returnURL=" + returnURL + "&tab=" + tabName);
            }
        }

        protected void btnContinue_Click(object sender, EventArgs e)
        {
            // Continuing requires a selected file. Otherwise the validator shows a warning and the
            // page stays.
            if (fileList.SelectedItem != null && fileList.SelectedItem.Length != 0)
            {
                var tabName = Request.Params["tab"];
                var returnURL = Request.Params["returnUrl"];
                if (Request.Params["tab"] == "devices")
                {
                    Response.Redirect("~/Wizards/Upgrade/xupgradeSelectPrinters.aspx?fileId=" + fileList.SelectedItem +
                                      "&groupID=" + GroupID + "&returnUrl=" + returnURL + "&tab=devices");
                }
                else
                {
                    Response.Redirect("~/Wizards/Upgrade/xupgradeSelectGroup.aspx?fileId=" + fileList.SelectedItem +
                                      "&returnUrl=" + returnURL + "&tab=wizards");
                }
            }
            else
            {
                noSelection.ErrorMessage = genErrorText(
                    LangObject.getString(LangID, "SDE_NO_FILE_SELECTED"), IconType.Warning);
                noSelection.IsValid = false;
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            var tabName = Request.Params["tab"];
            var returnURL = Request.Params["returnUrl"];
            if (tabName == null)
            {
                tabName = "wizards";
            }
            if (returnURL == null || !IsLocalUrl(returnURL))
            {
                returnURL = "~/Wizards/Upgrade/xupgradeStart.aspx";
            }
            if (tabName == "devices")
            {
                Response.Redirect(returnURL + "?groupId=" + GroupID + "&tab=" + tabName);
            }
            else
            {
                Response.Redirect(returnURL + "?tab=" + tabName);
            }
        }

        /// <summary>
        /// Returns the model name for a printer in the repeater. A trailing "*" marks a printer
        /// that is upgradable only through the manufacturer check.
        /// </summary>
        protected string UpgradableBinder(object container)
        {
            string ret = "";
            var deviceDB = new DeviceDB(Dsn);
            var puModelDB = new PrinterUpgradeModelDB(Dsn);
            int parsedPrinterId = int.Parse(container.ToString());
            using (IDataReader reader = deviceDB.GetSysObjectIDByPrinterID(parsedPrinterId))
            {
                while (reader.Read())
                {
                    reader.GetString(0);
                }
                reader.Close();
            }
            ret = puModelDB.getModelNameByPrinterID(parsedPrinterId);
            if (!deviceDB.IsUpgradeSupported(int.Parse(container.ToString())))
            {
                ret = ret + "*";
            }
            return ret;
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }

        private static bool IsLocalUrl(string url)
        {
            if (url.Length == 0)
            {
                return true;
            }
            foreach (char c in url)
            {
                if (char.IsControl(c) || char.IsWhiteSpace(c) || c == '\\')
                {
                    return false;
                }
            }
            if (url.StartsWith("//"))
            {
                return false;
            }
            Uri absolute;
            return !Uri.TryCreate(url, UriKind.Absolute, out absolute);
        }

        private void InitializeComponent()
        {
        }
    }
}
