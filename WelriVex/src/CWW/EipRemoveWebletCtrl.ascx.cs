using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using System.Web.Security;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using MimeZo.Controllers;
using Obrefen.CWW.Controls;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// This Web Control displays the weblets to be removed in a configSet
    /// </summary> 
    public partial class Devices_ConfigSets_Asset_EipRemoveWebletCtrl : CWWConfigSetBaseCtrl
    {
        #region Fields

        private bool _HasErrorMessage;
        /// <summary>
        /// Set by Action_Command and read by ValidateSave_ServerValidate later in the same request.
        /// It starts as NONE, which skips validation.
        /// </summary>
        private EIPRemoveWebletMode _EIPRemoveWebletSelectedAction = EIPRemoveWebletMode.NONE;

        /// <Webleets>
        /// The saved list
        /// </Webleets>
        private List<Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIPWebletsList> removeSavedList = new List<Obrefen.CWW.CWWLib.ConfigurationSet.Asset.EIPWebletsList>();

        /// <summary>
        /// Occurs when [on edit change].
        /// </summary>
        public event EventHandler OnEditChange;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance has error message.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has error message; otherwise, <c>false</c>.
        /// </value>
        public bool HasErrorMessage
        {
            get { return _HasErrorMessage; }
            set { _HasErrorMessage = value; }
        }

        /// <summary>
        /// Gets or sets the EIP remove weblet selected action.
        /// </summary>
        /// <value>
        /// The EIP remove weblet selected action.
        /// </value>
        public EIPRemoveWebletMode EIPRemoveWebletSelectedAction
        {
            get { return _EIPRemoveWebletSelectedAction; }
            set { _EIPRemoveWebletSelectedAction = value; }
        }



        #endregion

        #region Event Handlers
        /// <summary>
        /// When overridden in a derived class, performs the initializations that are required after the construction of the derived class, but before its use.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ValidateSave.ServerValidate += new ServerValidateEventHandler(ValidateSave_ServerValidate);

            // show the table only when it is the user page
            ActionTable.Visible = (ModeType != ModeType.DeviceProperties);

            // set up button click command handlers
            (_BtnTagforRemoval as WidgetWithSkin_TextButton).CommandArgument = EIPRemoveWebletMode.TAGFORREMOVAL.ToString();
            (_BtnTagforRemoval as WidgetWithSkin_TextButton).Command += new CommandEventHandler(Action_Command);
            (_BtnUnTagforRemoval as WidgetWithSkin_TextButton).CommandArgument = EIPRemoveWebletMode.UNTAGFORREMOVAL.ToString();
            (_BtnUnTagforRemoval as WidgetWithSkin_TextButton).Command += new CommandEventHandler(Action_Command);
            (_BtnRefreshList as WidgetWithSkin_TextButton).CommandArgument = EIPRemoveWebletMode.REFRESHLIST.ToString();
            (_BtnRefreshList as WidgetWithSkin_TextButton).Command += new CommandEventHandler(Action_Command);
            (_BtnDelete as WidgetWithSkin_TextButton).CommandArgument = EIPRemoveWebletMode.DELETEFROMLIST.ToString();
            (_BtnDelete as WidgetWithSkin_TextButton).Command += new CommandEventHandler(Action_Command);

            // get the list from the saved set 
            removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
            // The temp saved list is used first. When it is null or empty, the list from the
            // config set is loaded instead. Rows already flagged as deleted are then dropped.
            if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();

            // Column 0 holds the checkboxes. Columns 1 and 2 get localized headers.
            _EIPRemoveWebletGridview.Columns[1].HeaderText = getString("SDE_NAME");
            _EIPRemoveWebletGridview.Columns[2].HeaderText = getString("SDE_REMOVE");

            // The row handler fills each checkbox value with an ID and attaches the client script
            // that updates the hidden field.
            _EIPRemoveWebletGridview.RowDataBound += new GridViewRowEventHandler(_EIPRemoveWebletGridview_RowDataBound);
        }

        #endregion

        #region Methods
        
        #region Event Handlers

        /// <summary>
        /// Handles the Command event of the action menu items.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.CommandEventArgs" /> instance containing the event data.</param>
        protected void Action_Command(object sender, CommandEventArgs e)
        {

            // An empty selection is rejected for every command except REFRESHLIST, which does not
            // depend on any checked row. The command name is upper-cased before the comparison, so
            // any casing of REFRESHLIST passes.
            if (_HidSelectedWebletRemove.Value == "" && e.CommandArgument.ToString().ToUpper() != "REFRESHLIST")
            {
                _LblError.Text = genErrorText(getString("SDE_MIN1_WORKPLACE_APP"));
                _CustomValidator.IsValid = false;
                return;
            }

            // Raised before the selected action runs. It is invoked with no null check, so a
            // handler must be attached.
            OnEditChange(this, EventArgs.Empty);

            // The session entry is keyed by the config set ID when editing a config set, and by
            // the printer ID otherwise. Removing it forces that list to be rebuilt on the next
            // read.
            string EIPWebletsSessionVarKey = "ConfigSetEIPWebletAppID" + (ModeType == ModeType.ConfigSetEdit ? ConfigSetID.ToString() : PrinterID.ToString());
            // remove the existing session which will force it to build the list
            if (Session[EIPWebletsSessionVarKey] != null)
            {
                Session.Remove(EIPWebletsSessionVarKey);
            }
            
            String Selectedtypes = "";
            List<String> selectedlist = new List<string>();
            // Because the client value starts with '|', the first split segment is empty. Only
            // segments that still have text after trimming go into selectedlist.
            foreach (String stype in _HidSelectedWebletRemove.Value.Split('|'))
            {
                if (stype.Trim().Length > 0)
                {
                    selectedlist.Add(stype);
                }
                if (Selectedtypes.Length == 0)
                {
                    Selectedtypes = stype;
                }
            }
            switch (e.CommandArgument.ToString().ToUpper())
            {
                case "TAGFORREMOVAL":
                    EIPRemoveWebletSelectedAction = EIPRemoveWebletMode.TAGFORREMOVAL;
                    TagWebletsForRemoval(selectedlist, true);
                    _HidSelectedWebletRemove.Value = string.Empty;
                    break;
                case "UNTAGFORREMOVAL":
                    EIPRemoveWebletSelectedAction = EIPRemoveWebletMode.UNTAGFORREMOVAL;
                    TagWebletsForRemoval(selectedlist, false);
                    _HidSelectedWebletRemove.Value = string.Empty;
                    break;
                case "REFRESHLIST": 
                    EIPRemoveWebletSelectedAction =  EIPRemoveWebletMode.REFRESHLIST;
                    _HidSelectedWebletRemove.Value = string.Empty;
                    // A refresh always reloads from the config set and ignores the saved temp
                    // list. Every row is then written back through RefreshGridList.
                    removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                   RefreshGridList(removeSavedList);
                    break;
                case "DELETEFROMLIST": EIPRemoveWebletSelectedAction = EIPRemoveWebletMode.DELETEFROMLIST;
                     DeleteRowsFromGrid(selectedlist);
                    _HidSelectedWebletRemove.Value = string.Empty;
                    break;
            }

        }

        /// <summary>
        /// Refreshes the grid list.
        /// </summary>
        /// <param name="eipWebletsLists">The eip weblets lists.</param>
        private void RefreshGridList(List<EIPWebletsList> eipWebletsLists)
        {
            if (eipWebletsLists != null)
                if (eipWebletsLists.Count > 0)
                {
                    foreach (EIPWebletsList eipwebletlist in eipWebletsLists)
                    {
                        EIPWeblets newelement = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                        newelement.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;
                        EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);

                        // The existing weblet ID for this name in RemoveWeblet mode is kept when
                        // one is found. Otherwise a new ID is generated.
                        if (EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet) != Guid.Empty)
                        {
                            newelement.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);
                        }
                        else
                        {
                            newelement.EIPWebletsID = Guid.NewGuid();
                        }
                        // On a refresh, Enabled and TagforRemove come from the stored weblet with
                        // the same name, not from the list item.
                        newelement.Enabled = EIPWeblets.GetWebletIsEnabledbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);             
                        newelement.TagforRemove = EIPWeblets.GetWebletTagForRemovebyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);
                        newelement.EIPActionMode =  (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet;
                        newelement.Name = eipwebletlist.ApplicationName;
                        eipwebletlist.IsDeletedForRemoveWeblet = false;
                        // The list item mirrors the tag that was just read, so the in-memory row
                        // matches what is saved.
                        eipwebletlist.TaggedForRemoval = newelement.TagforRemove;
                        newelement.SaveToTemp();
                    }
                }
            // After saving, the list is reloaded with the same saved-then-config-set fallback and
            // rebound.
            removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
            if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
            DataBind();
        }

        /// <summary>
        /// Deletes the rows from grid.
        /// </summary>
        private void DeleteRowsFromGrid(List<String> selectedList)
        {
            // Delete rows that doesn need to displayed
            if (selectedList.Count > 0)
            {
                List<EIPWebletsList> tempSelectedList = new List<EIPWebletsList>();
                removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
                if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                    removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);

                removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
                if (removeSavedList != null && removeSavedList.Count > 0)
                {
                    foreach (EIPWebletsList list in removeSavedList)
                    {
                        // Rows whose ApplicationID is not among the selected IDs are kept.
                        // Selected rows are only flagged as deleted in memory and are not written
                        // back.
                        if (!(selectedList.Contains(list.ApplicationID.ToString())))
                        {
                            tempSelectedList.Add(list);
                        }
                        else
                            list.IsDeletedForRemoveWeblet = true;
                    }
                    
                }
                // Only the kept rows are saved to temp, each with its existing disabled and tag
                // state.
                if (tempSelectedList != null && tempSelectedList.Count > 0)
                {
                    foreach (EIPWebletsList eipwebletlist in tempSelectedList)
                    {
                        EIPWeblets newelement = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                        newelement.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;
                        EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);

                        if (EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet) != Guid.Empty)
                        {
                            newelement.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(eipwebletlist.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);
                        }
                        else
                        {
                            newelement.EIPWebletsID = Guid.NewGuid();
                        }
                        newelement.EIPActionMode = (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet;
                        newelement.Name = eipwebletlist.ApplicationName;
                        newelement.Enabled = !eipwebletlist.IsDisabled;
                        newelement.TagforRemove = eipwebletlist.TaggedForRemoval;
                        newelement.SaveToTemp();
                    }
                }
                removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
                // The saved temp list is read here without the fallback to the config set list
                // used elsewhere.
                removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
                DataBind();
            }
        }

        /// <summary>
        /// Tags or untags the selected weblets for removal.
        /// </summary>
        private void TagWebletsForRemoval(List<String> selectedList, bool delete)
        {
            // Save every row, updating the removal tag of the selected ones
            if (selectedList != null)
                if (selectedList.Count > 0)
                {
                    removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
                    if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                        removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                    removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
                    if (removeSavedList != null && removeSavedList.Count > 0)
                    {
                        foreach (EIPWebletsList list in removeSavedList)
                        {
                            // keep the current tag of the rows that were not selected
                            if (!(selectedList.Contains(list.ApplicationID.ToString())))
                            {
                                EIPWeblets newelement = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                                newelement.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;
                                EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);

                                if (EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet) != Guid.Empty)
                                {
                                    newelement.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);
                                }
                                else
                                {
                                    newelement.EIPWebletsID = Guid.NewGuid();
                                }
                                newelement.EIPActionMode = (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet;
                                newelement.Name = list.ApplicationName;
                                newelement.Enabled = !(list.IsDisabled);
                                newelement.TagforRemove = list.TaggedForRemoval;
                                newelement.SaveToTemp();
                            }
                            else
                            {
                                // selected rows get the requested tag
                                EIPWeblets newelement = new EIPWeblets(SmartConfigSet.SmartAsset.EIP.EIPID, mCommunicationSystem);
                                newelement.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;
                                EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);

                                if (EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet) != Guid.Empty)
                                {
                                    newelement.EIPWebletsID = EIPWeblets.GetWebletIDbyNameAndMode(list.ApplicationName, SmartConfigSet.SmartAsset.EIP.EIPID, (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet);
                                }
                                else
                                {
                                    newelement.EIPWebletsID = Guid.NewGuid();
                                }
                                newelement.EIPActionMode = (Int32)Obrefen.CWW.CWWLib.ConfigurationSet.Asset.WebletMode.RemoveWeblet;
                                newelement.Name = list.ApplicationName;
                                newelement.Enabled = !(list.IsDisabled);
                                // The delete argument is the tag value itself: true tags the row
                                // for removal, false untags it.
                                list.TaggedForRemoval = delete;
                                newelement.TagforRemove = delete; 
                                newelement.SaveToTemp();
                            }
                        }
                    }
                    removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
                    if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                        removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
                    removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
                    DataBind();
                }
        }

        #endregion

        /// <summary>
        /// When overridden in a derived class, raises the <see cref="E:System.Web.UI.Control.PreRender" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.EventArgs" /> object that contains the event data.</param>
        protected override void OnPreRender(EventArgs e)
        {
            // The list is rebound before the buttons are set, so their enabled state follows the
            // final row count. With zero rows, tag, untag and delete are disabled.
            DataBind();
            (_BtnTagforRemoval as WidgetWithSkin_TextButton).Enabled = (removeSavedList.Count == 0 ? false : true);
            (_BtnUnTagforRemoval as WidgetWithSkin_TextButton).Enabled = (removeSavedList.Count == 0 ? false : true);
            StyledButton_Seperator2.Visible = true;
            (_BtnDelete as WidgetWithSkin_TextButton).Enabled = (removeSavedList.Count == 0 ? false : true);
            base.OnPreRender(e);
        }

        private void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The list is reloaded so that validation sees what was saved during this postback's
            // command.
            removeSavedList = EIPApplication.GetWebletsListfromWebletsSavedList(SmartConfigSet.SmartAsset.EIP.EIPID, Convert.ToInt32(WebletMode.RemoveWeblet));
            if (removeSavedList == null || (removeSavedList != null && removeSavedList.Count == 0))
                removeSavedList = EIPApplication.GetWebletsListByConfigSet(SmartConfigSet.SmartAsset.EIP.EIPID);
            removeSavedList = removeSavedList.FindAll(x => x.IsDeletedForRemoveWeblet == false).ToList<EIPWebletsList>();
            switch (EIPRemoveWebletSelectedAction)
            {
                // With no action chosen in this request, nothing is checked.
                case EIPRemoveWebletMode.NONE: 
                    args.IsValid = true;
                    break;
                case EIPRemoveWebletMode.TAGFORREMOVAL:
                case EIPRemoveWebletMode.UNTAGFORREMOVAL:
                case EIPRemoveWebletMode.REFRESHLIST:
                case EIPRemoveWebletMode.DELETEFROMLIST:
                    // Any action other than NONE is valid only when every remaining row has a
                    // non-null, non-empty ApplicationName. For example, one unnamed row out of
                    // five fails the check.
                    args.IsValid = removeSavedList.Count(c => (c.ApplicationName == "" || c.ApplicationName == null)) == 0;
                    HasError = !args.IsValid;
                    actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                    break;
                default: break;

            }
            // The validator image is shown exactly when validation fails. Its tooltip is set only
            // for the action cases.
            actionValidatorImage.Visible = !args.IsValid;
        }


        public override void DataBind()
        {
            try
            {
                if (removeSavedList != null && removeSavedList.Count > 0)
                {
                    // Rows are bound in ApplicationName order.
                    removeSavedList = removeSavedList.OrderBy(x => x.ApplicationName).ToList<EIPWebletsList>();
                }
                
                _EIPRemoveWebletGridview.DataSource = removeSavedList;
                _EIPRemoveWebletGridview.DataBind();
                // A non-empty ErrorEnum shows the error label and hides the action button, so no
                // action can be started while the device reports an error.
                _ErrorLabel.Visible = (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0);

                ActionButton.Visible = (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0);


                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0) // set up error text label
                {
                    // A missing-credentials error gets a link to admin access, and refresh is
                    // hidden because it reads from the device.
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {
                        //link to admin access page
                        Control adminAccessTab = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        StringBuilder sb = new StringBuilder();
                        string adminAccessLink = "";
                        // The {0} placeholder is filled by string.Format with the tab's click
                        // script. If the control found is neither a TabNav_Tab nor a
                        // TabNav_SubTab, adminAccessLink stays empty.
                        sb.Append("<Span style=\"text-decoration:underline;cursor:pointer;\" onclick=\"javascript:{0}\">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (adminAccessTab != null)
                        {
                            if (adminAccessTab is TabNav_Tab)
                                adminAccessLink = string.Format(sb.ToString(), ((TabNav_Tab)adminAccessTab).JavaScript_doClick());
                            if (adminAccessTab is TabNav_SubTab)
                                adminAccessLink = string.Format(sb.ToString(), ((TabNav_SubTab)adminAccessTab).JavaScript_doClick());
                        }
                        else
                        {
                            // Without the tab, the admin access text is shown as plain text
                            // between non-breaking spaces, with no click handler.
                            adminAccessLink = "&nbsp" + getString("SDE_ADMIN_ACCESS") + "&nbsp";
                        }

                        // The link is escaped before it is placed into the %adminAccess% slot of
                        // the localized message, and then the whole text is decoded so the markup
                        // renders.
                        _ErrorLabel.Text = SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", SecurityCommon.Escape(adminAccessLink)));
                        _BtnRefreshList.Visible = false;
                        
                    }
                    else
                    {
                        // Any other error key is shown with a prompt to verify the password.
                        _ErrorLabel.Text = genErrorText(getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum) + " (" + getString("SDE_PLEASE_VERIFY_PASSWORD") + ")");
                    }
                }


            }
            catch (System.Data.SqlClient.SqlException sqlex)
            {
                // Only SQL, argument and format exceptions are logged here. base.DataBind still
                // runs after them.
                ErrorLog.getInstance().logInfo(sqlex.Message);
            }
            catch (ArgumentException aex)
            {
                ErrorLog.getInstance().logInfo(aex.Message);
            }
            catch (FormatException fex)
            {
                ErrorLog.getInstance().logInfo(fex.Message);
            }
            
            base.DataBind();
        }


        /// <summary>
        /// Handles the RowDataBound event of the _EIPRemoveWebletGridview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        public void _EIPRemoveWebletGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // The header checkbox selects all rows through a client script that takes the
                // grid's client ID. It is hidden in device properties mode, like the row
                // checkboxes.
                CheckBox mChkHeaderLevel1 = (CheckBox)e.Row.FindControl("_ChkHdrLevelEipRemoveWebletID");
                mChkHeaderLevel1.Visible = (ModeType != ModeType.DeviceProperties);
                if (mChkHeaderLevel1.Visible)
                    mChkHeaderLevel1.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _EIPRemoveWebletGridview.ClientID + "');");
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string Applicationid = "";

                if (IsPrinter)
                {
                    // On a printer the checkbox value is also the ApplicationID. The server code
                    // compares the selection against ApplicationID strings.
                    Applicationid = (e.Row.DataItem as EIPWebletsList).ApplicationID.ToString();
                }
                else
                {
                    Applicationid = (e.Row.DataItem as EIPWebletsList).ApplicationID.ToString();
                }

                // Add check box Level selection
                CheckBox mChkLevel1 = (CheckBox)e.Row.FindControl("_ChkEipRemoveWebletID");
                mChkLevel1.Visible = (ModeType != ModeType.DeviceProperties);
                mChkLevel1.Attributes.Add("Value", Applicationid);
                StringBuilder tSBOnclickScript = new StringBuilder();
                tSBOnclickScript.Append("if(checked) {");
                // The hidden field gathers the checked IDs as "|id" fragments. Checking rows 3 and
                // 7 gives "|3|7", and unchecking 3 then removes the whole "|3" entry to leave "|7". The
                // server splits this value on '|'.
                tSBOnclickScript.Append("document.getElementById('" + _HidSelectedWebletRemove.ClientID + "').value += '|");
                tSBOnclickScript.Append(Applicationid.ToString() + "'; } else { ");
                tSBOnclickScript.Append("document.getElementById('" + _HidSelectedWebletRemove.ClientID + "').value = ");
                tSBOnclickScript.Append("(document.getElementById('" + _HidSelectedWebletRemove.ClientID + "').value + '|').replace('|" + Applicationid.ToString() + "|','|').slice(0,-1); }");
                if (mChkLevel1.Visible)
                    mChkLevel1.Attributes.Add("Onclick", tSBOnclickScript.ToString());


            }
        }
        #endregion
    }

}
