#region using

using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;

using Obrefen.Gardetra.WidgetsServerControls;
using System.Linq;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.Controls;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

#endregion

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_Asset_EipEnableDisableWebletCtrl : CWWConfigSetBaseCtrl
    {
        #region Eip EnableDisable Variable

        private List<EIPWebletsList> enableDisableSavedList = new List<EIPWebletsList>();

        EIPEnableDisableWebletMode _EIPEnableDisableWebletSelectedAction = EIPEnableDisableWebletMode.DEFAULT;
        public EIPEnableDisableWebletMode EIPEnableDisableWebletSelectedAction
        {
            get { return ViewState["EIPEnableDisableWebletSelectedAction"] != null ? (EIPEnableDisableWebletMode)ViewState["EIPEnableDisableWebletSelectedAction"] : _EIPEnableDisableWebletSelectedAction; }
            set
            {
                _EIPEnableDisableWebletSelectedAction = value; 
                ViewState["EIPEnableDisableWebletSelectedAction"] = value;
            }
        }

        #endregion

        #region Event Handling

        #region event to inform underlying Weblets controls about this cotrol changes
        public event EventHandler OnEditChange;
        #endregion

        #region OnInit()

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Hooking the validator during init makes it take part in page validation on every
            // postback.
            ValidateSave.ServerValidate += new ServerValidateEventHandler(ValidateSave_ServerValidate);
            // The action menu is hidden in device properties mode. The row checkboxes are hidden
            // there too, so the view is read-only.
            ActionTable.Visible = ModeType != ModeType.DeviceProperties;
            // Each button carries its action name as the command argument, and all four share
            // Action_Command.
            _BtnRefreshList.CommandArgument = EIPEnableDisableWebletMode.RESET_LIST.ToString();
            _BtnRefreshList.Command += new CommandEventHandler(Action_Command);
            _BtnDelete.CommandArgument = EIPEnableDisableWebletMode.DELETE_FROM_LIST.ToString();
            _BtnDelete.Command += new CommandEventHandler(Action_Command);
            _BtnEnable.CommandArgument = EIPEnableDisableWebletMode.ENABLE.ToString();
            _BtnEnable.Command += new CommandEventHandler(Action_Command);
            _BtnDisable.CommandArgument = EIPEnableDisableWebletMode.DISABLE.ToString();
            _BtnDisable.Command += new CommandEventHandler(Action_Command);

            #region Refreshing enable disable grids with defaults list or EIP Saved temp list

            // The list is loaded during init so it is ready before any postback command handler
            // runs.
            enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
            // The temp store comes first. When it gives null or nothing, the default list for the
            // config set is used. Rows flagged as deleted are always filtered out, so the grid
            // never shows them.
            if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
            {
                enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            }
            enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

            #endregion

            #region Column Names

            //CW02186009
            _EIPEnableDisableWebletGridview.Columns[1].HeaderText = getString("SDE_NAME");
            _EIPEnableDisableWebletGridview.Columns[2].HeaderText = getString("SDE_DISABLE");

            #endregion

            _EIPEnableDisableWebletGridview.RowDataBound += new GridViewRowEventHandler(_EIPEnableDisableWebletGridview_RowDataBound);
        }
        #endregion

        #region Action_Command

        protected void Action_Command(object sender, CommandEventArgs e)
        {
            // Every action except the refresh needs at least one ticked row. If none is ticked,
            // the error is shown and the command stops.
            if (_HidSelectedWebletEnableDisable.Value == "" && e.CommandArgument.ToString().ToUpper() != "RESET_LIST")
            {
                _LblError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP"), IconType.ERROR);
                _CustomValidator.IsValid = false;
                return;
            }
                  
            OnEditChange(this, EventArgs.Empty);

            #region Remove Session

            //CW02137383 clear out session for configsetmode
            string SessionKey = "ConfigSetEIPWebletEnableAppID" + ((ModeType == ModeType.ConfigSetEdit) ? ConfigSetID.ToString() : PrinterID.ToString());
            if (Session[SessionKey] != null)
            {
                Session.Remove(SessionKey);
            }

            #endregion

            List<string> selectedIdList = new List<string>();

            // The hidden field holds the ticked rows as "|"-prefixed values, e.g. "|12|7" splits
            // to "", "12", "7". Blank tokens are dropped, so this list holds only "12" and "7",
            // and an empty field gives an empty list.
            foreach (string strToken in _HidSelectedWebletEnableDisable.Value.Split('|'))
            {
                if (strToken.Trim().Length > 0)
                {
                    selectedIdList.Add(strToken);
                }
            }

            switch (e.CommandArgument.ToString().ToUpper())
            {
                case "RESET_LIST":
                    {
                        EIPEnableDisableWebletSelectedAction = EIPEnableDisableWebletMode.RESET_LIST;
                        // The selection is cleared after each action, so ticks from one command
                        // never carry over to the next.
                        _HidSelectedWebletEnableDisable.Value = string.Empty;
                        enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                        RefreshGridList(enableDisableSavedList);
                    }
                    break;
                case "DELETE_FROM_LIST":
                    {
                        EIPEnableDisableWebletSelectedAction = EIPEnableDisableWebletMode.DELETE_FROM_LIST;
                        DeleteRowsFromGrid(selectedIdList);
                        _HidSelectedWebletEnableDisable.Value = string.Empty;
                    }
                    break;
                case "ENABLE":
                    {
                        EIPEnableDisableWebletSelectedAction = EIPEnableDisableWebletMode.ENABLE;
                        TagWebletsForDisable(selectedIdList, false);
                        _HidSelectedWebletEnableDisable.Value = string.Empty;
                    }
                    break;
                case "DISABLE":
                    {
                        EIPEnableDisableWebletSelectedAction = EIPEnableDisableWebletMode.DISABLE;
                        TagWebletsForDisable(selectedIdList, true);
                        _HidSelectedWebletEnableDisable.Value = string.Empty;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region  RefreshGrid()

        private void RefreshGridList(List<EIPWebletsList> eipWebletsLists)
        {
            #region foreach(EIPWebletsList)
            // Each default entry is written to temp with the mode set to enable/disable. Null or
            // empty input skips the save, and the list is just reloaded.
            if (eipWebletsLists != null && eipWebletsLists.Count > 0)
            {
                foreach (EIPWebletsList eipWeblet in eipWebletsLists)
                {
                    EIPWeblets weblet = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                    weblet.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;

                    //CW02137382 -- Browse EIP dropdown options needs to be modified in ConfigSet mode
                    EIPWeblets.GetWebletIDbyNameAndMode(eipWeblet.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);

                    // An existing temp weblet with this name and mode keeps its ID, so SaveToTemp
                    // writes to the same entry. A fresh GUID is used only when no entry exists
                    // yet.
                    if(EIPWeblets.GetWebletIDbyNameAndMode(eipWeblet.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID,(int)WebletMode.ENABLE_DISABLE) != Guid.Empty)
                        weblet.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(eipWeblet.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE) ;
                    else
                        weblet.EIPWebletsID = Guid.NewGuid();

                    weblet.Enabled = EIPWeblets.GetWebletIsEnabledbyNameAndMode(eipWeblet.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);
                    weblet.TagforRemove = EIPWeblets.GetWebletTagForRemovebyNameAndMode(eipWeblet.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);
                    weblet.EIPActionMode = (int)WebletMode.ENABLE_DISABLE;
                    weblet.Name = eipWeblet.ApplicationName;
                    weblet.SaveToTemp();

                    // After a reload every row counts as present again. Its disabled state is
                    // taken from the enabled value just written to temp.
                    eipWeblet.IsDeletedForEnableDisable = false;
                    eipWeblet.IsDisabled = !weblet.Enabled;
                }
            }
            #endregion

            enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
            if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
            {
                enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            }
            enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

            DataBind();
        }
        #endregion

        #region  TagWebletsForDisable

        private void TagWebletsForDisable(List<string> selectedList, Boolean disable)
        {
            // An empty selection leaves the list and the temp store untouched.
            if (selectedList.Count > 0)
            {

                enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
                if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
                {
                    enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                }
                enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

                if (enableDisableSavedList != null && enableDisableSavedList.Count > 0)
                {
                    foreach (EIPWebletsList eipWebletsList in enableDisableSavedList)
                    {
                        EIPWeblets weblet = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                        weblet.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;

                        //CW02137382 -- Browse EIP dropdown options needs to be modified in ConfigSet mode
                        EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);

                        if (EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE) != Guid.Empty)
                            weblet.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);
                        else
                            weblet.EIPWebletsID = Guid.NewGuid();

                        weblet.EIPActionMode = (int)WebletMode.ENABLE_DISABLE;
                        weblet.Name = eipWebletsList.ApplicationName;
                        weblet.TagforRemove = eipWebletsList.TaggedForRemoval;

                        // Only the selected rows get the new state. Every other row is still saved
                        // back with its current state, so the whole list is rewritten to temp each
                        // time.
                        if (selectedList.Contains(eipWebletsList.ApplicationID.ToString()))
                        {
                            eipWebletsList.IsDisabled = disable;
                            weblet.Enabled = !disable;
                        }
                        else
                        {
                            weblet.Enabled = !eipWebletsList.IsDisabled;
                        }

                        weblet.SaveToTemp();
                    }
                }

                
                enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
                if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
                {
                    enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                }
                enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

                DataBind();

            }
        }
        #endregion

        #region DeleteRowsFromGrid

        private void DeleteRowsFromGrid(List<string> selectedList)
        {
            // An empty selection changes nothing.
            if (selectedList.Count > 0)
            {
                List<EIPWebletsList> eipWebletsLists = new List<EIPWebletsList>();

  
                enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
                if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
                {
                    enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                }
                enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

                if (enableDisableSavedList != null && enableDisableSavedList.Count > 0)
                {
                    foreach (EIPWebletsList eipWebletsList in enableDisableSavedList)
                    {
                        if (!selectedList.Contains(eipWebletsList.ApplicationID.ToString()))
                        {
                            eipWebletsLists.Add(eipWebletsList);
                        }
                        else
                        {
                            // Selected rows are only flagged in memory and left out of the save
                            // loop below. Only the rows that were not selected are written back to
                            // temp.
                            eipWebletsList.IsDeletedForEnableDisable = true;
                        }
                    }
                }

                #region Save List

                // If every row was selected, nothing is saved here.
                if (eipWebletsLists != null && eipWebletsLists.Count > 0)
                {
                    foreach (EIPWebletsList eipWebletsList in eipWebletsLists)
                    {
                        EIPWeblets weblet = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                        weblet.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;

                        //CW02137382 -- Browse EIP dropdown options needs to be modified in ConfigSet mode
                        EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);

                        if (EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE) != Guid.Empty)
                            weblet.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(eipWebletsList.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (int)WebletMode.ENABLE_DISABLE);
                        else
                            weblet.EIPWebletsID = Guid.NewGuid();

                        weblet.EIPActionMode = (int)WebletMode.ENABLE_DISABLE;
                        weblet.Name = eipWebletsList.ApplicationName;
                        weblet.Enabled = !eipWebletsList.IsDisabled;
                        weblet.TagforRemove = eipWebletsList.TaggedForRemoval;

                        weblet.SaveToTemp();

                    }
                }
                #endregion

                // This reload has no fallback to the default list, unlike the other reloads in
                // this control.
                enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
                enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();
                DataBind();                
            }
        }
        #endregion

        #region Page_preRender

        protected override void OnPreRender(EventArgs e)
        {
            //CW02178555 This to refresh the grid with updated weblets.
            DataBind();
            // Enable, disable and delete need at least one visible row. The list is never null
            // here, because every load path ends with FindAll.
            _BtnEnable.Enabled = enableDisableSavedList.Count == 0 ? false : true;
            _BtnDisable.Enabled = enableDisableSavedList.Count == 0 ? false : true;
            StyledButton_Seperator2.Visible = true;
            _BtnDelete.Enabled = enableDisableSavedList.Count == 0 ? false : true;
            // DataBind runs before the base PreRender, so the grid shows the temp state after any
            // command handled in this postback.
            base.OnPreRender(e);
        }
        #endregion

        #region ValidateSave

        private void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            //CW02175139
            enableDisableSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.ENABLE_DISABLE));
            if (enableDisableSavedList == null || (enableDisableSavedList != null && enableDisableSavedList.Count == 0))
            {   
                enableDisableSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            }
            enableDisableSavedList = enableDisableSavedList.FindAll(x => !x.IsDeletedForEnableDisable).ToList();

            // With no action taken this postback (DEFAULT), the save is always valid. After any
            // list action, every application must have a non-null, non-empty name.
            switch (EIPEnableDisableWebletSelectedAction)
            {
                case EIPEnableDisableWebletMode.DEFAULT:
                    args.IsValid = true;
                    break;
                case EIPEnableDisableWebletMode.RESET_LIST:
                case EIPEnableDisableWebletMode.DELETE_FROM_LIST:
                case EIPEnableDisableWebletMode.ENABLE:
                case EIPEnableDisableWebletMode.DISABLE:
                    {
                        // Check for Empty Applications
                        args.IsValid = enableDisableSavedList.Count(c => c.ApplicationName == "" || c.ApplicationName == null) == 0;
                        HasError = !args.IsValid;
                        actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                        break;
                    }
            }
            // The validator icon shows only when validation fails. The tooltip text is set only
            // for the list actions.
            actionValidatorImage.Visible = !args.IsValid;
        }
        #endregion

        #region DataBind

        public override void DataBind()
        {
            try
            {

                if (enableDisableSavedList != null && enableDisableSavedList.Count > 0)
                {
                    //CW02186009
                    enableDisableSavedList = enableDisableSavedList.OrderBy(x => x.ApplicationName).ToList();
                }

                _EIPEnableDisableWebletGridview.DataSource = enableDisableSavedList;
                _EIPEnableDisableWebletGridview.DataBind();

                _ErrorLabel.Visible = (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0);
                ActionButton.Visible = (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0);
                // A non-empty error code hides the action button, shows the error label and
                // replaces the normal list state.
                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0)
                {
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {
                        // The admin access tab is looked up four parents up, in that ancestor's
                        // naming container. If the page nesting changes, the lookup returns null
                        // and the plain-text fallback below is used.
                        Control ctrl = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        String adminAccessLink = "";

                        // {0} is filled in with the tab's client click script, so the text works
                        // as a link to the admin access settings.
                        sb.Append("<Span style=\"text-decoration:underline;cursor:pointer;\" onclick=\"javascript:{0}\">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (ctrl != null)
                        {
                            if (ctrl is TabNav_Tab)
                                adminAccessLink = string.Format(sb.ToString(), ((TabNav_Tab)ctrl).JavaScript_doClick());

                            if (ctrl is TabNav_SubTab)
                                adminAccessLink = string.Format(sb.ToString(), ((TabNav_SubTab)ctrl).JavaScript_doClick());
                        }
                        else
                        {
                            // When the tab cannot be found, the label text is shown with no link.
                            adminAccessLink = "&nbsp" + getString("SDE_ADMIN_ACCESS") + "&nbsp";
                        }
                        // The %adminAccess% token in the localized message is replaced by the link
                        // markup built above.
                        _ErrorLabel.Text = SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", SecurityCommon.Escape(adminAccessLink)));
                        // Reloading the default list is hidden while the device is not specified.
                        _BtnRefreshList.Visible = false;

                    }
                    else
                    {
                        // Any other error shows its localized text with a request to check the
                        // password.
                        _ErrorLabel.Text = genErrorText(string.Format("{0} ({1})", getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum), getString("SDE_PLEASE_VERIFY_PASSWORD")), IconType.ERROR);
                    }
                    
                }
            }
            catch (SqlException SqlEx)
            {
                ErrorLog.getInstance().logInfo(SqlEx.Message);
            }
            catch (ArgumentException ArgEx)
            {
                ErrorLog.getInstance().logInfo(ArgEx.Message);
            }
            catch (FormatException FormatEx)
            {
                ErrorLog.getInstance().logInfo(FormatEx.Message);
            }

            base.DataBind();
        }

        #endregion

        #endregion

        #region "Row_DataBound"
        public void _EIPEnableDisableWebletGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The select-all checkbox is shown and wired only where rows can be ticked,
                // outside device properties mode.
                CheckBox chkList = (CheckBox)e.Row.FindControl("_ChkHdrLevelEipEnableDisableWebletID");
                chkList.Visible = (ModeType != ModeType.DeviceProperties);
                if (chkList.Visible) chkList.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _EIPEnableDisableWebletGridview.ClientID + "');");
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string rowElementId = "";

                if (IsPrinter)
                {
                    // For printers the checkbox value is also the row's ApplicationID, which the
                    // action handlers compare.
                    rowElementId = ((EIPWebletsList)e.Row.DataItem).ApplicationID.ToString();
                }
                else
                {
                    EIPWebletsList row = (EIPWebletsList)e.Row.DataItem;
                    rowElementId = row.ApplicationID.ToString();
                }

                CheckBox chkBoxId = (CheckBox)e.Row.FindControl("_ChkEipEnableDisableWebletID");
                chkBoxId.Visible = (ModeType != ModeType.DeviceProperties);
                chkBoxId.Attributes.Add("Value", rowElementId);

                StringBuilder returnFun = new StringBuilder();
                returnFun.Append("if(checked) {");
                // Ticking a box appends "|" plus the row value to the hidden field, which gives
                // the format the split in Action_Command expects.
                returnFun.Append("document.getElementById('" + _HidSelectedWebletEnableDisable.ClientID + "').value += '|");
                returnFun.Append(rowElementId.ToString() + "'; } else { ");
                returnFun.Append("document.getElementById('" + _HidSelectedWebletEnableDisable.ClientID + "').value = ");
                // Unticking removes the whole "|value" entry from the hidden field with a string
                // replace. Only the first match is taken out.
                returnFun.Append("(document.getElementById('" + _HidSelectedWebletEnableDisable.ClientID + "').value + '|').replace('|" + rowElementId.ToString() + "|','|').slice(0, -1); }");

                if (chkBoxId.Visible) chkBoxId.Attributes.Add("Onclick", returnFun.ToString());
            }
        }
        #endregion

        #region UI Controls

        protected System.Web.UI.WebControls.Panel _ActionPanel;

        protected System.Web.UI.WebControls.Label _LblEnableDisableWebletError;

        protected System.Web.UI.WebControls.CustomValidator ValidateSave;
        protected System.Web.UI.WebControls.Image actionValidatorImage;
        protected System.Web.UI.WebControls.Table ActionTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton ActionButton;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Menu StyledButton_Menu1;
        
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnEnable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnDisable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnRefreshList;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnDelete;

        protected System.Web.UI.WebControls.Label _LblError;
        protected System.Web.UI.WebControls.CustomValidator _CustomValidator;
        protected System.Web.UI.WebControls.HiddenField _HidSelectedWebletEnableDisable;
                
        protected System.Web.UI.WebControls.Label _ErrorLabel;
        
        protected System.Web.UI.WebControls.GridView _EIPEnableDisableWebletGridview;
        #endregion UI Controls
    }
}
