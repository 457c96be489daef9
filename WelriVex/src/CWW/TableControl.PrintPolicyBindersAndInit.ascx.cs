namespace Obrefen.CWW
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.CWWLib.AndroidUpgrade;
    using Obrefen.CWW.CWWLib.Entities;
    using Obrefen.CWW.CWWLib.PrinterClone;
    using Obrefen.Gardetra.WidgetsServerControls;

    /// <summary>
    /// Shared list control whose Mode picks the grid, column set and display rules. Dsn is the
    /// connection string used when unloading, and the two scrollbar strings wrap the grid markup
    /// when scrollbars apply.
    /// </summary>
    public partial class TableControl : CWWBaseControl
    {
        #region color binding
        protected string ColorModeBinder(object container)
        {
            string colorModeStr = "-";

            // A null color mode shows "-" instead of throwing in the integer conversion.
            if (!(DataBinder.Eval(container, "ColorMode") is DBNull))
            {
                colorModeStr = Obrefen.CWW.CWWLib.PrintControlRule.GetDisplayString((PrintControlRuleColorData.PrintControlRuleColorMode)Convert.ToInt32(DataBinder.Eval(container, "ColorMode")), LangObject, LangID);
            }

            return colorModeStr;
        }
        #endregion
        #region PrintPolicyLog binding
        protected string PrintControlRuleChargebackPriceBinder(object container)
        {
            string priceStr = "-";

            // make sure none of these values are null
            if (!(DataBinder.Eval(container, "ChargebackPriceComparisonType") is DBNull) &&
                !(DataBinder.Eval(container, "ChargebackPriceAmount") is DBNull))
            {
                // The comparison type is stored as an integer and cast to the enum. Only
                // GreaterThan and LessThan have localized formats.
                PrintControlRuleData.PrintControlRuleComparisonType compType = (PrintControlRuleData.PrintControlRuleComparisonType)
                    Convert.ToInt32(DataBinder.Eval(container, "ChargebackPriceComparisonType"));
                // get the currency string, and create the string out of price amount, and any necessary prefix or suffixes
                string s = Obrefen.CWW.CWWLib.PrintControlRule.CurrencyString + Convert.ToDouble(DataBinder.Eval(container, "ChargebackPriceAmount")).ToString("0.00000");

                if (compType == PrintControlRuleData.PrintControlRuleComparisonType.GreaterThan)
                {
                    priceStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_GREATER_THAN_FMTSTR1"), s);
                }
                else if (compType == PrintControlRuleData.PrintControlRuleComparisonType.LessThan)
                {
                    priceStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_LESS_THAN_FMTSTR1"), s);
                }
                else
                {
                    // not supported
                    priceStr = "Error, unsupported comparison type!";
                }
            }

            return priceStr;
        }

        protected string PrintControlRuleImpressionsBinder(object container)
        {
            // Both the comparison type and the quantity must be non-null, otherwise "-" is shown.
            string impressionsStr = "-";

            // make sure none of these values are null
            if (!(DataBinder.Eval(container, "ImpressionsComparisonType") is DBNull) &&
                !(DataBinder.Eval(container, "ImpressionsQuantity") is DBNull))
            {
                PrintControlRuleData.PrintControlRuleComparisonType compType = (PrintControlRuleData.PrintControlRuleComparisonType)
                    Convert.ToInt32(DataBinder.Eval(container, "ImpressionsComparisonType"));
                // Impression counts are shown as stored, with no number format applied.
                string s = DataBinder.Eval(container, "ImpressionsQuantity").ToString();

                if (compType == PrintControlRuleData.PrintControlRuleComparisonType.GreaterThan)
                {
                    impressionsStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_GREATER_THAN_FMTSTR"), s);
                }
                else if (compType == PrintControlRuleData.PrintControlRuleComparisonType.LessThan)
                {
                    impressionsStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_LESS_THAN_FMTSTR"), s);
                }
                else
                {
                    // not supported
                    impressionsStr = "Error, unsupported comparison type!";
                }
            }

            return impressionsStr;
        }

        protected string PrintControlRuleColorImpressionsBinder(object container)
        {
            string impressionsStr = "-";

            // make sure none of these values are null
            if (!(DataBinder.Eval(container, "ColorImpressionsComparisonType") is DBNull) &&
                !(DataBinder.Eval(container, "ColorImpressionsQuantity") is DBNull))
            {
                PrintControlRuleData.PrintControlRuleComparisonType compType = (PrintControlRuleData.PrintControlRuleComparisonType)
                    Convert.ToInt32(DataBinder.Eval(container, "ColorImpressionsComparisonType"));
                string s = DataBinder.Eval(container, "ColorImpressionsQuantity").ToString();

                if (compType == PrintControlRuleData.PrintControlRuleComparisonType.GreaterThan)
                {
                    impressionsStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_GREATER_THAN_FMTSTR"), s);
                }
                else if (compType == PrintControlRuleData.PrintControlRuleComparisonType.LessThan)
                {
                    impressionsStr = string.Format(LangObject.getStringByEnumName(LangID, "SDE_LESS_THAN_FMTSTR"), s);
                }
                else
                {
                    // not supported
                    impressionsStr = "Error, unsupported comparison type!";
                }
            }

            return impressionsStr;
        }

        protected string PrintPolicyLogBehaviorTypeBinder(object container)
        {
            string behaviorTypeStr = "";
            string MessageBehaviorStr = DataBinder.Eval(container, "MessageBehavior").ToString();

            try
            {
                // Parsing ignores case and accepts a member name or a numeric string. Unparsable
                // text is logged and the cell stays empty instead of failing the bind.
                PrintControlRuleData.PrintControlRuleBehaviorType ActionType = (PrintControlRuleData.PrintControlRuleBehaviorType)Enum.Parse(typeof(PrintControlRuleData.PrintControlRuleBehaviorType), MessageBehaviorStr, true);
                behaviorTypeStr = PrintControlActivityLogEntry.GetDisplayString(ActionType, LangObject, LangID);
            }
            catch (System.ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logInfo(argNullEx.Message);
            }
            catch (System.ArgumentOutOfRangeException argOutOfRangeEx)
            {
                ErrorLog.getInstance().logInfo(argOutOfRangeEx.Message);
            }
            catch (System.ArgumentException argEx)
            {
                ErrorLog.getInstance().logInfo(argEx.Message);
            }
            catch (System.OverflowException overflowEx)
            {
                ErrorLog.getInstance().logInfo(overflowEx.Message);
            }

            return behaviorTypeStr;
        }

        protected string PrintPolicyLogActionBinder(object container)
        {
            string actionStr = "";
            string rawActionStr = DataBinder.Eval(container, "ActionNew").ToString();

            try
            {
                // Same parse-or-empty rule as the behavior column, applied to the ActionNew value.
                PrintControlActivityLogEntryData.ActionTypesNew ActionType = (PrintControlActivityLogEntryData.ActionTypesNew)Enum.Parse(typeof(PrintControlActivityLogEntryData.ActionTypesNew), rawActionStr, true); ;
                actionStr = PrintControlActivityLogEntry.GetDisplayString(ActionType, LangObject, LangID);
            }
            catch (System.ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logInfo(argNullEx.Message);
            }
            catch (System.ArgumentOutOfRangeException argOutOfRangeEx)
            {
                ErrorLog.getInstance().logInfo(argOutOfRangeEx.Message);
            }
            catch (System.ArgumentException argEx)
            {
                ErrorLog.getInstance().logInfo(argEx.Message);
            }
            catch (System.OverflowException overflowEx)
            {
                ErrorLog.getInstance().logInfo(overflowEx.Message);
            }

            return actionStr;
        }

        protected string PrintPolicyLogCustomerNotifiedBinder(object container)
        {
            string customerNotifiedStr = "";
            string rawCustomerNotifiedStr = DataBinder.Eval(container, "ClientNotification").ToString();

            try
            {
                // Same parse-or-empty rule, applied to the ClientNotification value.
                PrintControlActivityLogEntryData.CustomerNotifiedTypes ActionType = (PrintControlActivityLogEntryData.CustomerNotifiedTypes)Enum.Parse(typeof(PrintControlActivityLogEntryData.CustomerNotifiedTypes), rawCustomerNotifiedStr, true);
                customerNotifiedStr = PrintControlActivityLogEntry.GetDisplayString(ActionType, LangObject, LangID);
            }
            catch (System.ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logInfo(argNullEx.Message);
            }
            catch (System.ArgumentOutOfRangeException argOutOfRangeEx)
            {
                ErrorLog.getInstance().logInfo(argOutOfRangeEx.Message);
            }
            catch (System.ArgumentException argEx)
            {
                ErrorLog.getInstance().logInfo(argEx.Message);
            }
            catch (System.OverflowException overflowEx)
            {
                ErrorLog.getInstance().logInfo(overflowEx.Message);
            }

            return customerNotifiedStr;
        }
        #endregion

        #region JavaScript Handling
        protected void webpageSelect_DataBinding(object sender, EventArgs e)
        {
            // The control's own data binding runs first, then the button is changed for remote
            // requests.
            this.OnDataBinding(e);
            // this is a step to remove Asset Manager from custom reports for cwwusers from the xsm integration URL
            if (Request.QueryString["remoteRequest"] != null)
            {
                StyledButton button = (StyledButton)sender;
                button.Action = ButtonAction.None;
                string alertstr = string.Format(getString("SDE_FEATURE_CANNOT_BE4"), getString("SDE_ASSET_MANAGER"));
                button.JavaScript = "alert('" + alertstr + "');";
            }
        }

        protected void remoteConsoleSelect_DataBinding(object sender, EventArgs e)
        {
            this.OnDataBinding(e);
            // if this request comes from the external xsm integration, render the Remote console links with alert()
            if (Request.QueryString["remoteRequest"] != null)
            {
                StyledButton button = (StyledButton)sender;
                button.Action = ButtonAction.None;
                string alertstr = string.Format(getString("SDE_FEATURE_CANNOT_BE4"), getString("SDE_ASSET_MANAGER"));
                button.JavaScript = "alert('" + alertstr + "');";
            }
        }

        protected string PrinterUpgradeFilenameBinder(object container)
        {
            string puf_name = DataBinder.Eval(container, "puf_filename").ToString();
            try
            {
                // The Guid constructor is used only to test the format. A GUID-shaped filename is
                // a hash path, so it is shown as the upgrade label plus puf_id, for example
                // "<label> 42". Any other name fails here, the failure is logged, and the raw
                // filename is shown.
                Guid guid_puf_name = new Guid(puf_name);
                // display puf with puf_id since this is a hash pathname
                puf_name = string.Format("{0} {1}", getString("SDE_REMOTE_UPGRADE"), DataBinder.Eval(container, "puf_id"));
            }
            catch (System.ArgumentNullException argNullEx)
            {
                ErrorLog.getInstance().logInfo(argNullEx.Message);
            }
            catch (System.FormatException formatEx)
            {
                ErrorLog.getInstance().logInfo(formatEx.Message);
            }
            catch (System.OverflowException overflowEx)
            {
                ErrorLog.getInstance().logInfo(overflowEx.Message);
            }
            return puf_name;
        }
        #endregion


        protected bool ShowAndroidTaskIndicatorBinder(object container, string key)
        {
            bool showInd = false;
            // convert the given column of the grid to a task status
            AndroidTaskStatusType? androidTaskStatus = (AndroidTaskStatusType)DataBinder.Eval(container, key);
            // check for active state
            if (androidTaskStatus == AndroidTaskStatusType.Active)
            {
                showInd = true;
            }

            return showInd;
        }
        protected bool ShowClonePrintersIndicatorBinder(object container, string key)
        {
            bool showInd = false;
            // convert the given column of the grid to a task status
            PrinterCloneEnums.TaskStatus? cloneTaskStatus = (PrinterCloneEnums.TaskStatus)DataBinder.Eval(container, key);
            // check for active state
            if (cloneTaskStatus == PrinterCloneEnums.TaskStatus.ACTIVE)
            {
                showInd = true;
            }

            return showInd;
        }

        protected string AndroidTaskStatusIconBinder(object container, string key)
        {
            string img = "";

            // The default branch covers Error and any value not listed, so unknown statuses show
            // the fault icon.
            switch ((AndroidTaskStatusType)DataBinder.Eval(container, key))
            {
                case AndroidTaskStatusType.Complete:
                    img = "icon_Okay.gif";
                    break;
                case AndroidTaskStatusType.Incomplete:
                    img = "icon_Warn.gif";
                    break;
                case AndroidTaskStatusType.Pending:
                    img = "icon_Pending.gif";
                    break;
                case AndroidTaskStatusType.StopRequested:
                    img = "icon_Stopped.gif";
                    break;
                case AndroidTaskStatusType.Active:
                    img = "icon_Gear.gif";
                    break;
                case AndroidTaskStatusType.Error:
                default:
                    img = "icon_Fault.gif";
                    break;
            }
            return img;
        }
        protected string CloneTaskStatusIconBinder(object container, string key)
        {
            string img = "";

            // FAILED and any unlisted status share the fault icon.
            switch ((PrinterCloneEnums.TaskStatus)DataBinder.Eval(container, key))
            {
                case PrinterCloneEnums.TaskStatus.COMPLETE:
                    img = "icon_Okay.gif";
                    break;
                case PrinterCloneEnums.TaskStatus.PENDING:
                    img = "icon_Pending.gif";
                    break;
                case PrinterCloneEnums.TaskStatus.STOPPING:
                    img = "icon_Stopped.gif";
                    break;
                case PrinterCloneEnums.TaskStatus.ACTIVE:
                    img = "icon_Gear.gif";
                    break;
                case PrinterCloneEnums.TaskStatus.FAILED:
                default:
                    img = "icon_Fault.gif";
                    break;
            }
            return img;
        }

        /// <summary>
        /// This is the inverse of the indicator binder: an active task hides the status image and
        /// shows the indicator instead.
        /// </summary>
        protected bool ShowAndroidTaskImageBinder(object container, string key)
        {
            bool showTaskImage = true;
            // convert the given column of the grid to a task status
            AndroidTaskStatusType? androidTaskStatus = (AndroidTaskStatusType)DataBinder.Eval(container, key);
            // check for active state
            if (androidTaskStatus == AndroidTaskStatusType.Active)
            {
                showTaskImage = false;
            }

            return showTaskImage;
        }
        /// <summary>
        /// This is the inverse of ShowClonePrintersIndicatorBinder, so exactly one of image and
        /// indicator shows.
        /// </summary>
        protected bool ShowCloneTaskImageBinder(object container, string key)
        {
            bool showTaskImage = true;
            // convert the given column of the grid to a task status
            PrinterCloneEnums.TaskStatus? taskStatus = (PrinterCloneEnums.TaskStatus)DataBinder.Eval(container, key);
            // check for active state
            if (taskStatus == PrinterCloneEnums.TaskStatus.ACTIVE)
            {
                showTaskImage = false;
            }

            return showTaskImage;
        }
        protected string UpgradeAndroidStatusBinder(object container, string key)
        {
            string upgradeStatus = LangObject.getString(LangID, "SDE_UNKNOWN");
            // The unknown string set just above is always replaced by the task's own status text.
            upgradeStatus = UpgradeAndroidTask.TaskStatusToString(Convert.ToInt32(DataBinder.Eval(container, key)), LangObject, LangID);

            return upgradeStatus;
        }
        protected string ClonePrintersStatusBinder(object container, string key)
        {
            string upgradeStatus = LangObject.getString(LangID, "SDE_UNKNOWN");
            // The initial unknown text is replaced unconditionally here too.
            upgradeStatus = PrinterCloneTask.TaskStatusToString(Convert.ToInt32(DataBinder.Eval(container, key)), LangObject, LangID);

            return upgradeStatus;
        }

        protected string BoolStateBinder(object container, string key)
        {
            // convert the given column of the grid to a bool
            bool bCurrent;
            object o = DataBinder.Eval(container, key);
            // A boxed bool is used directly. Any other value goes through Boolean.Parse, which
            // accepts only "True" or "False" in any case, and other text throws FormatException.
            if (o is Boolean) { bCurrent = (bool)o; }
            else { bCurrent = Boolean.Parse(o.ToString()); }
            // if it is true, then return yes, else return no
            if (bCurrent)
            {
                // Only the two clone-printer modes disable row checkboxes for true values; other
                // modes just show Yes.
                switch (this.Mode)
                {
                    case GridModes.ClonePrintersFileAdd:
                        // Each key gets a new Guid because ClientScript keeps only the first
                        // script registered under the same type and key. A fixed key would disable
                        // the checkbox on the first true row only.
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                                "DisableCheckbox" + Guid.NewGuid(),
                                                "DisableCheckbox('clonePrintersFileList', " + Convert.ToInt32(DataBinder.Eval(container, "idColumn")) + ");", true);
                        break;
                    case GridModes.ClonePrintersTaskAdd:
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(),
                                                "DisableCheckbox" + Guid.NewGuid(),
                                                "DisableCheckbox('taskList', " + Convert.ToInt32(DataBinder.Eval(container, "idColumn")) + ");", true);
                        break;
                }
                return LangObject.getString(LangID, "SDE_YES"); // "Yes";
            }
            else
            {
                return LangObject.getString(LangID, "SDE_NO"); // "No";
            }
        }

        protected string DefaultEmptyStringBinder(object container, string key)
        {
            // Whitespace-only values become empty, so blank cells render as nothing.
            string str = DataBinder.Eval(container, key).ToString();
            if (str == null || str.Trim().Length == 0)
            {
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Designer setup runs before base.OnInit, so anything it wires is in place when the base
        /// init runs.
        /// </summary>
        override protected void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Selected printers for custom reports are kept in a table keyed by session ID. They are
        /// deleted when the control unloads in either report mode, so each render starts with no
        /// leftover selection. The delete runs before base.OnUnload so it happens while Session and
        /// Dsn are still available.
        /// </summary>
        override protected void OnUnload(EventArgs e)
        {
            // Clean up custom reports selected printers
            if (Mode == GridModes.ReportTemplateParameters || Mode == GridModes.CustomReportsAdd)
            {
                // The session ID goes in as a parameter rather than being joined into the SQL
                // text.
                string sqlString = " DELETE tableControlPrinters where tcp_sessionID = @sessionID";
                SqlHelper.ExecuteNonQuery((string)Dsn, CommandType.Text, sqlString, new SqlParameter("@sessionID", Session.SessionID));
            }

            base.OnUnload(e);
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // head the scrollbar grids with column grid for below grid type
            bool isTableHeadRequired = true;

            // Every mode not listed keeps the scrollbar wrapper. The listed modes turn it off.
            switch (Mode)
            {
                case GridModes.DiscoverySearch:
                case GridModes.CustomReports:
                case GridModes.Discovery:
                    isTableHeadRequired = false;
                    break;
                case GridModes.NetworkSummary:
                case GridModes.NetworkSummaryAddGridDisco:
                case GridModes.NetworkSummaryAddGridEvent:
                    isTableHeadRequired = false;
                    break;
                case GridModes.CustomReportsAdd: // 31
                    isTableHeadRequired = true;
                    break;
                case GridModes.PrintPolicyPlans: // 22
                case GridModes.PrintPolicyRulesEdit:
                case GridModes.PrinterAttributionLog: // 28
                    isTableHeadRequired = false;
                    break;
                case GridModes.CustomerGroupEdit:// 29
                    isTableHeadRequired = false;
                    break;
                case GridModes.DocumentTypes:// 27
                    isTableHeadRequired = false;
                    break;
            }

            // The wrapper is added only when the cookie says "yes" and the mode allows it. Width
            // and height come from cookies in pixels; otherwise both strings stay null.
            if (CWWBasePage.getTableScrollbarsEnableFromCookie() == "yes")
            {
                if (isTableHeadRequired)
                {
                    this.strDivScrollbarsTop = "<div style=\"position:relative; width:" + CWWBasePage.getTableScrollbarsWidthFromCookie() + "px; height:" + CWWBasePage.getTableScrollbarsHeightFromCookie() + "px; overflow:scroll;\">";
                    this.strDivScrollbarsBottom = "</div>";
                }
            }

            // The two tooltips differ only by the flag: false is for the current page, true is for
            // all pages.
            dataGridController.SelectAllTooltip = Table.translateSelectAllToolTip(this.LangObject, this.LangID, false);
            dataGridController.SelectAllOnAllPageTooltip = Table.translateSelectAllToolTip(this.LangObject, this.LangID, true);

            // Client requested that the Search link/button be removed
            this.search.ShowClear = false;
        }

        protected void dataGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only header cells get the mouse handlers. The empty message clears the browser
            // status bar on hover and click.
            if (e.Item.ItemType == ListItemType.Header)
            {
                for (int i = 0; i < e.Item.Controls.Count; i++)
                {
                    this.SetStatuBarMesage("", e.Item.Controls[i]);
                }
            }
        }

        /// <summary>
        /// Method : SetStatuBarMesage
        /// </summary>
        /// <param name="sourceControl">Control which needs the status bar window text</param>
        private void SetStatuBarMesage(string statusBarMsg, System.Web.UI.Control sourceControl)
        {
            // The cast requires every header child to be a WebControl; header cells are
            // TableCells, so this holds.
            WebControl webControl = (WebControl)sourceControl;

            // The message is placed inside single quotes in the script, so it must not contain a
            // quote.
            string strMouseOver = "self.status='" + statusBarMsg + "';return true;";
            string strMouseOut = "self.status='';return true;";

            webControl.Attributes.Add("onmouseout", strMouseOut);
            webControl.Attributes.Add("onmouseup", strMouseOut);

            webControl.Attributes.Add("onMouseover", strMouseOver);
            webControl.Attributes.Add("onMousedown", strMouseOver);
            webControl.Attributes.Add("onClick", strMouseOver);
        }

        private string GetAllColumnsStringForGrid()
        {
            DataGridColumnCollection dataGridColumnCollection = null;
            StringBuilder gridData = new StringBuilder();

            // Modes not listed leave the collection null and fall through to an empty result. A
            // new grid mode must be added here to contribute columns.
            switch (this.Mode)
            {
                case GridModes.ReportTemplateParameters:
                case GridModes.DBA:
                case GridModes.Namespaces:
                case GridModes.Discovery_New:
                case GridModes.CustomLogReports:
                case GridModes.CustomReports:
                case GridModes.CustomReportsAdd:
                    dataGridColumnCollection = this.dataGrid.Columns;
                    break;
                case GridModes.PreventiveMaintenance:
                    dataGridColumnCollection = this.dataGridPMH.Columns;
                    break;
                case GridModes.CustomLogReportsRuntime:
                    dataGridColumnCollection = this.dataGridReports.Columns;
                    break;
                case GridModes.AMRTransactionLogs:
                    dataGridColumnCollection = this.dataGridAMRTrxLog.Columns;
                    break;
                case GridModes.NetworkSummary:
                    dataGridColumnCollection = this.dataGridNetworkSummary.Columns;
                    break;
                case GridModes.DiscoverySearch:
                    dataGridColumnCollection = this.dataGridDiscovery.Columns;
                    break;
                case GridModes.ConfigSets:
                    dataGridColumnCollection = this.dataGridConfigSets.Columns;
                    break;
                case GridModes.NetworkSummaryAddGridDisco:
                    dataGridColumnCollection = this.dataGridNetworkSummaryDetailsDisco.Columns;
                    break;
                case GridModes.NetworkSummaryAddGridEvent:
                    dataGridColumnCollection = this.dataGridNetworkSummaryDetailsEvent.Columns;
                    break;
                case GridModes.UpgradeFiles:
                    dataGridColumnCollection = this.dataGridUpgradeFiles.Columns;
                    break;
                case GridModes.UpgradeActivities:
                case GridModes.UpgradeActivitiesHistory:
                    dataGridColumnCollection = this.dataGridUpgradeTasks.Columns;
                    break;
                case GridModes.Users:
                    dataGridColumnCollection = this.dataGridDBAUsers.Columns;
                    break;
                case GridModes.DomainGroups:
                    dataGridColumnCollection = this.mDataGridDomainGroup.Columns;
                    break;
                case GridModes.PrintPolicyPlans:
                    dataGridColumnCollection = this.dataGridPrintPolicyPlans.Columns;
                    break;
                case GridModes.PrintPolicyRulesEdit:
                    dataGridColumnCollection = this.dataGridPrintControlRules.Columns;
                    break;
                case GridModes.ChargebackCodesAdd:
                case GridModes.ChargebackCodes:
                case GridModes.UserManagementActionChargebackCode:
                    dataGridColumnCollection = this.dataGridChargebackCodes.Columns;
                    break;
                case GridModes.DocumentTypes:
                    dataGridColumnCollection = this.dataGridDocumentTypes.Columns;
                    break;//NGA-5839
                case GridModes.PrinterAttributionLog:
                    dataGridColumnCollection = this.dataGridPrintPolicyLog.Columns;
                    break;
                case GridModes.CustomerGroupEdit:
                    dataGridColumnCollection = this.dataGridCustomerGroups.Columns;
                    break;
                case GridModes.ConfigSetTasks:
                    dataGridColumnCollection = this.dataGridConfigSetTasks.Columns;
                    break;
                case GridModes.AuditLog:
                    dataGridColumnCollection = this.dataGridAuditLog.Columns;
                    break;
                case GridModes.UpgradeAndroidFileAdd:
                    dataGridColumnCollection = this.dataGridUpgradeAndroidFiles.Columns;
                    break;
                case GridModes.UpgradeAndroidTaskAdd:
                    dataGridColumnCollection = this.dataGridUpgradeAndroidTasks.Columns;
                    break;
                case GridModes.ClonePrintersFileAdd:
                    dataGridColumnCollection = this.dataGridClonePrintersFiles.Columns;
                    break;
                case GridModes.ClonePrintersTaskAdd:
                    dataGridColumnCollection = this.dataGridClonePrintersTasks.Columns;
                    break;
                case GridModes.DeviceFirmware:
                    dataGridColumnCollection = this.dataGridFirmwareCompliance.Columns;
                    break;
                default:
                    break;
            }

            if (dataGridColumnCollection != null)
            {
                foreach (DataGridColumn dataGridColumn in dataGridColumnCollection)
                {
                    // Blank or whitespace-only sort expressions are skipped, so unsortable columns
                    // add nothing here.
                    if (!String.IsNullOrWhiteSpace(dataGridColumn.SortExpression))
                    {
                        gridData.Append(dataGridColumn.SortExpression.Trim() + "|");
                    }

                    // A header is added only when it differs from the sort expression after
                    // trimming, so a column whose header equals its sort key appears once.
                    if (!String.IsNullOrWhiteSpace(dataGridColumn.HeaderText)
                        && dataGridColumn.HeaderText.Trim() != dataGridColumn.SortExpression.Trim())
                    {
                        gridData.Append(dataGridColumn.HeaderText.Trim() + "|");
                    }
                }
            }

            // The language marker is added only when some column added text, so a mode with no
            // grid, or with no sort or header text, returns an empty string.
            if (!String.IsNullOrWhiteSpace(gridData.ToString()))
            {
                string currentCulture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // The two-letter culture code is tied to the column list, so the same columns in
                // another language yield a different string.
                gridData.Append("l_" + currentCulture + "|"); // condition to check for ltr/rtl.
            }

            // The column keys come out joined by "|" with no trailing separator. For example, a
            // column with sort "Name" and header "Name", plus a column with sort "Date" and header
            // "Created", in an English culture gives "Name|Date|Created|l_en".
            return gridData.ToString().TrimEnd('|');
        }
    }
}
