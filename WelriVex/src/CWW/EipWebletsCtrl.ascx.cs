using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Obrefen.CWW
{
    using Obrefen.CWW.Controls;
    using Obrefen.Gardetra.WidgetsServerControls;

    public partial class Devices_ConfigSets_Asset_EipWebletsCtrl : CWWConfigSetBaseCtrl
    {
        #region Fields (6)
        private List<string> _StoredList;
        private Guid _EIPWebletsID;
        private int _PrinterWebletsID;
        private CWWLib.ConfigurationSet.Asset.EIPWeblets _EIPWeblets;
        private CWWLib.ConfigurationSet.Asset.EIPWebletActionMode _EIPWebletMode = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW;
        private CWWLib.ConfigurationSet.Asset.WebletMode _EIPWebletSelectedAction = CWWLib.ConfigurationSet.Asset.WebletMode.NONE;
        #endregion Fields

        #region Properties (2)

        public CWWLib.ConfigurationSet.Asset.WebletMode EIPWebletSelectedAction
        {
            get
            {
                return _EIPWebletSelectedAction;
            }
            set
            {
                _EIPWebletSelectedAction = value;
            }
        }


        public string EIPWebletsName
        {
            get
            {
                if (_EIPWeblets != null)
                {
                    return _EIPWeblets.Name;
                }
                return "";
            }
        }
        #endregion Properties

        #region Event Handlers (6)

        #region Methods (10)

        // Public Methods (3) 

        public override void DataBind()
        {
            try
            {
                // Config-set edit shows only the CONFIGSET entries. Other modes bind the whole
                // list.
                if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                {
                    _EipWebletGridview.DataSource = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET);
                }
                else
                {
                    _EipWebletGridview.DataSource = SmartConfigSet.SmartAsset.EIP.EIPWebletsList;
                }
                _EipWebletGridview.DataBind();
                // A non-empty ErrorEnum hides the action button and shows a message instead.
                _ErrorLabel.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0;
                ActionButton.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0;
                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0)
                {
                    // This message links to the admin-access tab when that tab is found four
                    // parents up. Otherwise it shows plain text.
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {   //this error comes only when user clicked on device properties
                        // get whether the tab or a subtab is currently active
                        System.Web.UI.Control adminAccessTab = Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        StringBuilder adminTabNavScript = new StringBuilder();
                        String AdminTabLinkString = "";

                        // form an onclick event javascript that's appropriate for the tab type
                        adminTabNavScript.Append(@"<Span style=""text-decoration:underline;cursor:pointer;"" onclick=""javascript:{0}"">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (adminAccessTab != null)
                        {
                            if (adminAccessTab is TabNav_Tab)
                            {
                                AdminTabLinkString = string.Format(adminTabNavScript.ToString(), ((TabNav_Tab)adminAccessTab).JavaScript_doClick());
                            }
                            if (adminAccessTab is TabNav_SubTab)
                            {
                                AdminTabLinkString = string.Format(adminTabNavScript.ToString(), ((TabNav_SubTab)adminAccessTab).JavaScript_doClick());
                            }
                        }
                        else
                        {
                            AdminTabLinkString = "&nbsp" + getString("SDE_ADMIN_ACCESS") + "&nbsp";
                        }
                        //generate the link for root level administration.
                        _ErrorLabel.Text = MimeZo.SecurityProvider.SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", MimeZo.SecurityProvider.SecurityCommon.Escape(AdminTabLinkString)));
                        _BtnRefreshList.Visible = false;
                    }
                    else
                    {
                        _ErrorLabel.Text = genErrorText(String.Format("{0} ({1})", getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum), getString("SDE_PLEASE_VERIFY_PASSWORD")));
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(sex.Message);
            }
            catch (System.ArgumentException aex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(aex.Message);
            }
            catch (System.FormatException fex)
            {
                Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(fex.Message);
            }
            base.DataBind();
        }

        public override void SetValues()
        {
            if (_EIPWeblets != null)
            {
                _TxtName.Value = _EIPWeblets.Name;
                _DdEnabled.BoolValue = _EIPWeblets.Enabled;
            }
            RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
            // The summary lists CONFIGSET apps only when the feature is enabled and the action is
            // add/install. In every other case the entry is cleared.
            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_ADD_INSTALL)
            {
                List<CWWLib.ConfigurationSet.Asset.EIPWeblets> configSetWeblets = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET);
                if (configSetWeblets.Count > 0)
                {
                    foreach (CWWLib.ConfigurationSet.Asset.EIPWeblets weblet in SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET))
                    {
                        AddToSummaryCollection(null, true, CWWLib.Common.GetString(weblet.Name + ":" + weblet.Enabled.ToString()), null, "Asset_EIP_EIPWebletList", false);
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
            }
            base.SetValues();
        }

        public override void GetValues()
        {
            RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
            if (SmartConfigSet.SmartAsset.EIP.IsEIPWebletEnabled && SmartConfigSet.SmartAsset.EIP.EIPActionWeblet == (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_ADD_INSTALL)
            {
                List<CWWLib.ConfigurationSet.Asset.EIPWeblets> configSetWeblets = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET);
                if (configSetWeblets.Count > 0)
                {
                    foreach (CWWLib.ConfigurationSet.Asset.EIPWeblets weblet in SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET))
                    {
                        AddToSummaryCollection(null, false, CWWLib.Common.GetString(weblet.Name + ":" + weblet.Enabled.ToString()), null, "Asset_EIP_EIPWebletList", false);
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPWebletList");
            }
            // Saved entries are always tagged CONFIGSET. This is why config-set views filter on
            // that mode.
            if (_EIPWeblets != null)
            {
                _EIPWeblets.EntityID = SmartConfigSet.SmartAsset.EIP.EIPID;
                if (_EIPWebletMode != CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.EDIT)
                {
                    _EIPWeblets.Name = _TxtName.Value;
                }
                _EIPWeblets.Enabled = _DdEnabled.BoolValue;
                _EIPWeblets.EIPActionMode = (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET;
            }
            base.GetValues();
        }

        // Protected Methods (5) 

        protected void _BtnCancel_Command(object sender, CommandEventArgs e)
        {
            if (_EIPWebletMode == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW && ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // A cancelled NEW drops the placeholder that OnInit appended to the list.
                SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Remove(_EIPWeblets);
            }
            else if (_EIPWebletMode == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW && ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                // A cancelled NEW drops the placeholder that OnInit appended to the full list.
                SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Remove(_EIPWeblets);
            }
            string querystring = string.Empty;
            if (Request.QueryString["NextDM"] != null && Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                // NextDM true returns to tab 0, subtab 4, and carries the flag along. Otherwise it
                // returns to tab 7. This is the same rule as in _BtnConfirm_Command.
                querystring = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                    ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true&configsetType=0";
            }
            else
            {
                querystring = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                    ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&SelectedTab=7";
            }
            if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + querystring);
            }
        }
        protected void _BtnConfirm_Command(object sender, CommandEventArgs e)
        {
            // GetValues copies the form into _EIPWeblets before Page.IsValid is read. This runs
            // the server validator against the edited values.
            string comparer = e.CommandArgument.ToString().ToUpper();
            if (comparer == "NEW" || comparer == "EDIT")
            {
                GetValues();
            }
            if (Page.IsValid)
            {
                comparer = e.CommandArgument.ToString().ToUpper();
                string querystring;

                switch (comparer)
                {
                    case "NEW":
                    case "EDIT":
                        if (!IsPrinter)
                        {
                            _EIPWeblets.Save();
                        }
                        else if (IsPrinter && _EIPWeblets.EipActionWeblet != (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_ADD_INSTALL)
                        {
                            _EIPWeblets.EipActionWeblet = (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_UPDATE;
                        }
                        break;
                    case "DELETE":
                        // _StoredList is filled in OnInit only for DELETE mode and only from
                        // session. If that session entry is missing, this loop throws.
                        foreach (string id in _StoredList)
                        {
                            if (!IsPrinter)
                            {
                                // Outside printer mode the ids are Guids taken from EIPWebletsID,
                                // and the rows are deleted right away.
                                CWWLib.ConfigurationSet.Asset.EIPWeblets.DeleteWeblet(new Guid(id));
                            }
                            else if (IsPrinter)
                            {
                                if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                                {
                                    // In printer mode each stored id is a row index into the list
                                    // the grid showed. The item is marked as uninstalled, not
                                    // removed, so later indexes stay valid while this loop runs.
                                    SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET)[Convert.ToInt32(id)].EipActionWeblet = (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_NONE_UNINSTALLED;
                                }
                                else
                                {
                                    SmartConfigSet.SmartAsset.EIP.EIPWebletsList[Convert.ToInt32(id)].EipActionWeblet = (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_NONE_UNINSTALLED;
                                }
                            }
                        }
                        break;
                }
                // The in-memory list is rebuilt from the database only in non-printer mode. In
                // printer mode the pending flags set above would be lost by a reload.
                if (!IsPrinter)
                {
                    SmartConfigSet.SmartAsset.EIP.ReloadApplicationListFromDB();
                }
                querystring = string.Empty;
                if (Request.QueryString["NextDM"] != null && Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    querystring = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                        ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true&configsetType=0";
                }
                else
                {
                    querystring = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                        ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&SelectedTab=7";
                }
                // The redirect runs only for a local ReturnUrl. Otherwise the request finishes on
                // this page.
                if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"]))
                {
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + querystring);
                }

            }
        }
        /// <summary>
        /// Accepts only app-relative paths: "/x" or "~/x". It rejects "//host" and "/\host", which
        /// browsers read as another host, any control character, and absolute or relative URLs
        /// without a leading slash. For example "/Devices/List.aspx" passes and "//example.org"
        /// fails.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
            {
                return false;
            }
            if (url[0] == '/')
            {
                // A lone "/" is local. Otherwise the second character must not begin a
                // protocol-relative or backslash form.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            if (url.Length > 1 && url[0] == '~' && url[1] == '/')
            {
                // "~/" on its own is local. A third character of '/' or '\' would become "//" once
                // the tilde resolves, so it is rejected.
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\');
            }
            return false;
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ValidateSave.ServerValidate += new ServerValidateEventHandler(ValidateSave_ServerValidate);
            ActionTable.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties;
            // EIPWebletsID is parsed as a Guid outside printer mode and as an int index in printer
            // mode. A malformed value throws here.
            if (Request.QueryString["EIPWebletsID"] != null && Request.QueryString["EIPWebletsID"].Length > 0)
            {
                if (!IsPrinter)
                {
                    _EIPWebletsID = new Guid(Request.QueryString["EIPWebletsID"]);
                }
                else
                {
                    _PrinterWebletsID = Convert.ToInt32(Request.QueryString["EIPWebletsID"]);
                }
            }
            // The action menu is shown only while editing a config set. This overrides the
            // DeviceProperties check above.
            if (ModeType != Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                ActionTable.Visible = false;
            }
            // If EIPWebletEditMode is present, the control is on the edit or confirm page.
            // Otherwise it is the list page, and the list buttons are wired below.
            if (Request.QueryString["EIPWebletEditMode"] != null)
            {
                _ActionPanel.Visible = false;
                _ConfirmEditPanel.Visible = true;
                _EIPWebletMode = (CWWLib.ConfigurationSet.Asset.EIPWebletActionMode)Convert.ToInt32(Request.QueryString["EIPWebletEditMode"]);
                _BtnConfirm.CommandArgument = _EIPWebletMode.ToString();
                _BtnConfirm.Command += new CommandEventHandler(this._BtnConfirm_Command);
                _BtnCancel.Command += new CommandEventHandler(this._BtnCancel_Command);
                if (_EIPWebletMode == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.EDIT)
                {
                    // The name is locked when editing. GetValues also skips copying it in EDIT
                    // mode, so it cannot change.
                    _TxtName.AddControlAttrib("disabled", "disabled");
                    _TxtName.Required = false;
                }

                switch (Int32.Parse(Request.QueryString["EIPWebletEditMode"].ToString()))
                {
                    case (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.DELETE:
                        {   // this we need it for the confirm box
                            _ConfirmBox.Visible = true;

                            if (GetFromSession<List<String>>("ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID))) != null)
                            {
                                _StoredList = GetFromSession<List<String>>("ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)));
                            }

                            // Without stored ids the count is shown as an empty string.
                            _ConfirmLabel.Text = String.Format(getString("SDE_CONFIRM_DELETE_FMTSTR15"), _StoredList != null ? _StoredList.Count.ToString() : "");
                        }
                        break;
                    case (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW:
                    case (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.EDIT:
                        {   // this we need it for the create edit page
                            _NewEditWebletAppBox.Visible = true;
                            if (!IsPrinter)
                            {
                                _EIPWeblets = new CWWLib.ConfigurationSet.Asset.EIPWeblets(_EIPWebletsID, mCommunicationSystem);
                            }
                            else
                            {
                                // Appending only on the first request of a NEW edit keeps
                                // postbacks, such as the confirm click, from adding a second blank
                                // entry.
                                if (!IsPostBack && Int32.Parse(Request.QueryString["EIPWebletEditMode"].ToString()) == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW)
                                {
                                    if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                                    {
                                        // In printer mode the id in the query string is a list
                                        // index, not a Guid. The blank entry is only added when
                                        // that index equals the current count, so a reload does
                                        // not add another. For example, 3 config-set entries and
                                        // id 3 adds a fourth at index 3.
                                        if (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET).Count == _PrinterWebletsID)
                                        {
                                            // The new entry is added to EIPWebletsList itself and
                                            // tagged CONFIGSET, so the filtered list on the next
                                            // line includes it at the last index.
                                            SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Add(new CWWLib.ConfigurationSet.Asset.EIPWeblets(mCommunicationSystem) { EIPActionMode = (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET });
                                            SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET)[_PrinterWebletsID].EipActionWeblet = (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_ADD_INSTALL;
                                        }
                                    }
                                    else
                                    {
                                        // Same append rule as above, applied to the full list.
                                        // Action_Command passes Count as the id for NEW, so the
                                        // new item lands at that index.
                                        if (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Count == _PrinterWebletsID)
                                        {   // now we add a new item
                                            SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Add(new CWWLib.ConfigurationSet.Asset.EIPWeblets(mCommunicationSystem));
                                            SmartConfigSet.SmartAsset.EIP.EIPWebletsList[_PrinterWebletsID].EipActionWeblet = (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_EIP_ADD_INSTALL;
                                        }
                                    }
                                }
                                if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                                {
                                    // This index must match the row index the grid used. Row ids
                                    // come from DataItemIndex over the same filtered or full list,
                                    // so the filter here must match the one DataBind uses.
                                    _EIPWeblets = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET)[_PrinterWebletsID];
                                }
                                else
                                {
                                    _EIPWeblets = SmartConfigSet.SmartAsset.EIP.EIPWebletsList[_PrinterWebletsID];
                                }
                            }
                            if (Request.QueryString["EIPWebletSelectedAction"] != null)
                            {
                                // Enum.Parse throws on a value that is not a WebletMode name or
                                // number.
                                if ((CWWLib.ConfigurationSet.Asset.WebletMode)Enum.Parse(typeof(CWWLib.ConfigurationSet.Asset.WebletMode), Request.QueryString["EIPWebletSelectedAction"].ToString()) == CWWLib.ConfigurationSet.Asset.WebletMode.UPDATE)
                                {
                                    _TxtName.Required = true;
                                    _DdEnabled.Required = false;
                                    _DdEnabled.AddControlAttrib("disabled", "disabled");
                                    _DdEnabled.Visible = false;
                                }
                            }
                        }
                        break;
                }
            }
            else
            {   // now we are in the default page init procedure

                _BtnRefreshList.Click += new EventHandler(this._BtnRefreshList_Click);

                _BtnNewApp.CommandArgument = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW.ToString();
                _BtnNewApp.Command += new CommandEventHandler(this.Action_Command);

                _BtnEdit.CommandArgument = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.EDIT.ToString();
                _BtnEdit.Command += new CommandEventHandler(this.Action_Command);

                _BtnDelete.CommandArgument = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.DELETE.ToString();
                _BtnDelete.Command += new CommandEventHandler(this.Action_Command);

                // These buttons redirect, so they need full postbacks inside an UpdatePanel. NEW
                // is not registered in printer mode, where it is also hidden in OnPreRender.
                if (ScriptManager.GetCurrent(Page) != null)
                {
                    if (!IsPrinter)
                    {
                        ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnNewApp);
                        ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnEdit);
                        ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnDelete);
                    }
                    else
                    {
                        ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnEdit);
                        ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnDelete);
                    }
                }

                _EipWebletGridview.Columns[1].HeaderText = getString("SDE_NAME");
                _EipWebletGridview.Columns[2].HeaderText = getString("SDE_ENABLE");

                _EipWebletGridview.RowDataBound += new GridViewRowEventHandler(_EipWebletGridview_RowDataBound);
            }

        }
        /// <summary>
        /// DataBind runs here, after event handlers, so the grid and error label show list changes
        /// made during this request.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {

            DataBind();
            _BtnNewApp.Visible = !IsPrinter;

            // Edit, Delete and the separator are hidden when the visible list is empty. Config-set
            // edit counts only the CONFIGSET entries.
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                _BtnEdit.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET).Count > 0);
                StyledButton_Seperator1.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET).Count > 0);
                _BtnDelete.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET).Count > 0);
            }
            else
            {
                _BtnEdit.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Count > 0);
                StyledButton_Seperator1.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Count > 0);
                _BtnDelete.Visible = (SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Count > 0);
            }
            base.OnPreRender(e);
        }
        #endregion Methods

        public event EventHandler OnEditChange;

        /// <summary>
        /// OnEditChange is called with no null check, so a handler must be attached before the
        /// refresh button is clicked.
        /// </summary>
        protected void _BtnRefreshList_Click(object sender, EventArgs e)
        {
            // This event is only invoked if the refresh list button is pushed.
            OnEditChange(this, new EventArgs());

            // Admin access is saved before the device list is read, because the device load uses
            // those credentials.
            SmartConfigSet.SmartSecurity.AdminAccess.Save();
            SmartConfigSet.SmartAsset.EIP.LoadWBListFromDevice();
        }

        private void _EipWebletGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox hdrLevelWebAppId = (CheckBox)e.Row.FindControl("_ChkHdrLevelWebletAppID");

                hdrLevelWebAppId.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties;
                if (hdrLevelWebAppId.Visible)
                {
                    hdrLevelWebAppId.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _EipWebletGridview.ClientID + "');");
                }
            }

            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                String selectedWebletId = "";
                if (IsPrinter)
                {
                    // Printer-mode row ids are positions in the bound list. They stay valid only
                    // while the list order does not change between render and postback.
                    selectedWebletId = e.Row.DataItemIndex.ToString();
                }
                else
                {
                    selectedWebletId = ((CWWLib.ConfigurationSet.Asset.EIPWeblets)e.Row.DataItem).EIPWebletsID.ToString();
                }
                CheckBox rowLevelWebAppId = (CheckBox)e.Row.FindControl("_ChkEipWebletID");
                rowLevelWebAppId.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties;
                rowLevelWebAppId.Attributes.Add("Value", selectedWebletId);
                // Native apps cannot be selected, and their rows are disabled below, along with
                // rows already marked uninstalled.
                rowLevelWebAppId.Enabled = !((CWWLib.ConfigurationSet.Asset.EIPWeblets)e.Row.DataItem).IsNative;

                StringBuilder checkBoxClickScript = new StringBuilder();

                // When checked, "|id" is appended to the hidden field. When unchecked, the first
                // "|id" followed by a delimiter or the end is removed, so with ids "1" and "12"
                // unchecking 1 leaves "|12" intact.
                checkBoxClickScript.Append("if(checked) {");
                checkBoxClickScript.Append("document.getElementById('" + _HidSelectedWeblets.ClientID + "').value += '|");
                checkBoxClickScript.Append(selectedWebletId.ToString() + "'; } else { ");
                checkBoxClickScript.Append("document.getElementById('" + _HidSelectedWeblets.ClientID + "').value = ");
                checkBoxClickScript.Append("(document.getElementById('" + _HidSelectedWeblets.ClientID + "').value + '|').replace('|" + selectedWebletId.ToString() + "|','|').slice(0,-1); }");

                if (rowLevelWebAppId.Visible)
                {
                    rowLevelWebAppId.Attributes.Add("Onclick", checkBoxClickScript.ToString());
                }

                if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    e.Row.Enabled = (((CWWLib.ConfigurationSet.Asset.EIPWeblets)e.Row.DataItem).EipActionWeblet != (Int32)CWWLib.ConfigurationSet.Asset.Weblets.WEBLET_NONE_UNINSTALLED && !((CWWLib.ConfigurationSet.Asset.EIPWeblets)e.Row.DataItem).IsNative);
                }
            }
        }

        protected void Action_Command(object sender, CommandEventArgs e)
        {
            // The hidden field holds ids as "|id1|id2". An empty value means nothing is selected.
            // NEW needs no selection.
            if (_HidSelectedWeblets.Value == "" && e.CommandArgument.ToString().ToUpper() != "NEW")
            {
                _LblError.Text = genErrorText(getString("SDE_MIN1_EIP_APPLICATION"));
                _CustomValidator.IsValid = false;
                return;
            }
            else if (_HidSelectedWeblets.Value.Split('|').Length > 2 && e.CommandArgument.ToString().ToUpper() == "EDIT")
            {
                _HidSelectedWeblets.Value = "";
                _LblError.Text = genErrorText(getString("SDE_PLEASE_SELECT_ONLY3"));
                _CustomValidator.IsValid = false;
                return;
            }
            DataBind();

            // As in the refresh handler, this assumes an OnEditChange subscriber exists.
            OnEditChange(this, new EventArgs());


            string selection = "";
            // The session key is "ConfigSetEIPID" plus the config set id, or plus the printer id.
            // OnInit in DELETE mode reads it back with the same key rule.
            Session.Remove("ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? ConfigSetID.ToString() : PrinterID.ToString()));
            StringBuilder redirectUrl = new StringBuilder();
            string returnUrl = "&ReturnURL=" + Page.Request.Path;
            CWWLib.ConfigurationSet.Asset.EIPWebletActionMode actionType = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW;
            List<string> list = new List<string>();
            if (Request.QueryString["NextDM"] != null && Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                redirectUrl.Append("~/AccessControl/DeviceEdit/EIPWebletsEdit.aspx?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                    ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&EIPWebletsID={0}&EIPWebletEditMode={1}&EIPWebletSelectedAction={2}" +
                        returnUrl + "&NextDM=true");
            }
            else
            {
                redirectUrl.Append("~/AccessControl/DeviceEdit/EIPWebletsEdit.aspx?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" +
                    ((int)Obrefen.CWW.Controls.ModeType.PrinterEdit).ToString()) + "&EIPWebletsID={0}&EIPWebletEditMode={1}&EIPWebletSelectedAction={2}" +
                        returnUrl);
            }
            DataBind();

            if (e.CommandArgument.ToString().ToUpper() != "NEW")
            {
                // The leading '|' yields an empty first part, and empty parts are skipped for the
                // list. Note that selection takes the first part, and that part is empty.
                foreach (string wallID in _HidSelectedWeblets.Value.Split('|'))
                {
                    if (wallID.Trim().Length > 0)
                        list.Add(wallID);
                    if (selection.Length == 0)
                        selection = wallID;
                }
            }
            switch (e.CommandArgument.ToString().ToUpper())
            {
                case "NEW":
                    {
                        actionType = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW;
                        break;
                    }
                case "EDIT":
                    {
                        actionType = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.EDIT;
                        break;
                    }
                case "DELETE":
                    {
                        actionType = CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.DELETE;
                        break;
                    }
            }

            // A non-empty list means EDIT or DELETE with a selection. NEW never fills the list, so
            // it goes to the branch below.
            if (list.Count > 0)
            {
                SaveToSession("ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? ConfigSetID.ToString() : PrinterID.ToString()), list);
                // The placeholders {0}, {1} and {2} in redirectUrl are the id, the numeric action
                // mode and the selected WebletMode.
                Response.Redirect(string.Format(redirectUrl.ToString(), selection, ((int)actionType).ToString(), EIPWebletSelectedAction).ToString());
            }
            else if (actionType == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW)
            {
                // A fresh Guid identifies a new record in non-printer mode. In printer mode the id
                // is the list count, which is the index the edit page appends at.
                string createId = Guid.NewGuid().ToString();
                if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
                {
                    if (IsPrinter && actionType == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW)
                    {
                        createId = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET).Count.ToString();
                    }
                }
                else
                {
                    if (IsPrinter && actionType == CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.NEW)
                    {
                        createId = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.Count.ToString();
                    }
                }

                Response.Redirect(string.Format(redirectUrl.ToString(), createId, ((int)actionType).ToString(), EIPWebletSelectedAction).ToString());
            }
        }
        protected void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            List<CWWLib.ConfigurationSet.Asset.EIPWeblets> finalList = null;
            if (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit)
            {
                finalList = SmartConfigSet.SmartAsset.EIP.EIPWebletsList.FindAll(x => x.EIPActionMode == (Int32)CWWLib.ConfigurationSet.Asset.EIPWebletActionMode.CONFIGSET);
            }
            else
            {
                finalList = SmartConfigSet.SmartAsset.EIP.EIPWebletsList;
            }
            // The validator's rule depends on the selected action. NONE always passes. The other
            // actions fail if any listed app has no name.
            switch (EIPWebletSelectedAction)
            {
                case CWWLib.ConfigurationSet.Asset.WebletMode.NONE:
                    {
                        args.IsValid = true;
                        break;
                    }
                case CWWLib.ConfigurationSet.Asset.WebletMode.UPDATE:
                    {
                        args.IsValid = finalList.Count(c => (c.Name == "" || c.Name == null)) == 0;
                        actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                        break;
                    }
                case CWWLib.ConfigurationSet.Asset.WebletMode.DELETE:
                case CWWLib.ConfigurationSet.Asset.WebletMode.INSTALL:
                case CWWLib.ConfigurationSet.Asset.WebletMode.CONFIGSET:
                    {
                        args.IsValid = finalList.Count(c => (String.IsNullOrEmpty(c.Name))) == 0;
                        // Only these actions set HasError. UPDATE shows the image but leaves
                        // HasError unchanged.
                        HasError = !args.IsValid;
                        actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE1");
                        break;
                    }
            }
            actionValidatorImage.Visible = !args.IsValid;
        }
        #endregion

        #region Nongenerated Designer Fields (39)

        /// <summary>
        /// The _ConfirmEditPanel field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel _ConfirmEditPanel;

        /// <summary>
        /// The _ConfirmEditTable field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Table _ConfirmEditTable;

        /// <summary>
        /// The _ConfirmBox field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _ConfirmBox;

        /// <summary>
        /// The BoundBox_Head2 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;

        /// <summary>
        /// The BoundBox_Body2 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;

        /// <summary>
        /// The Table1 field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Table Table1;

        /// <summary>
        /// The TableRow1 field.
        /// </summary>
        protected global::System.Web.UI.WebControls.TableRow TableRow1;

        /// <summary>
        /// The Image1 field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image Image1;

        /// <summary>
        /// The _ConfirmLabel field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _ConfirmLabel;

        /// <summary>
        /// The _NewEditWebletAppBox field.
        /// </summary>
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _NewEditWebletAppBox;

        /// <summary>
        /// The BoundBox_Head1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        /// <summary>
        /// The BoundBox_Body1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        /// <summary>
        /// The CustomPropsTabled field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Table CustomPropsTabled;

        /// <summary>
        /// The _TxtName field.
        /// </summary>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtName;

        /// <summary>
        /// The _DdEnabled field.
        /// </summary>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnabled;

        /// <summary>
        /// The BoundBox_Foot1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;

        /// <summary>
        /// The BoundBox_Foot_Note1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;

        /// <summary>
        /// The BoundBox_Foot_Note2 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;

        /// <summary>
        /// The BoundBox_Foot_Note field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note;

        /// <summary>
        /// The BoundBox_Foot_Note3 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note3;

        /// <summary>
        /// The ButtonContainer1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;

        /// <summary>
        /// The _BtnConfirm field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnConfirm;

        /// <summary>
        /// The _BtnCancel field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnCancel;

        /// <summary>
        /// The _ActionPanel field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel _ActionPanel;

        /// <summary>
        /// The ActionTable field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Table ActionTable;

        /// <summary>
        /// The ActionButton field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton ActionButton;

        /// <summary>
        /// The StyledButton_Menu1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Menu StyledButton_Menu1;

        /// <summary>
        /// The _BtnNewApp field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnNewApp;

        /// <summary>
        /// The _BtnEdit field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnEdit;

        /// <summary>
        /// The StyledButton_Seperator1 field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_Seperator StyledButton_Seperator1;

        /// <summary>
        /// The _BtnDelete field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem _BtnDelete;

        /// <summary>
        /// The _LblError field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label _LblError;

        /// <summary>
        /// The _CustomValidator field.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator _CustomValidator;

        /// <summary>
        /// The ValidateSave field.
        /// </summary>
        protected global::System.Web.UI.WebControls.CustomValidator ValidateSave;

        /// <summary>
        /// The actionValidatorImage field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Image actionValidatorImage;

        /// <summary>
        /// The _HidSelectedWeblets field.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField _HidSelectedWeblets;

        /// <summary>
        /// The _ErrorLabel field.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label _ErrorLabel;

        /// <summary>
        /// The _BtnRefreshList field.
        /// </summary>
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnRefreshList;

        /// <summary>
        /// The _EipWebletGridview field.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView _EipWebletGridview;

        #endregion

        #region Nongenerated Designer Definitions

        /// <remarks>
        /// Do not remove the open and close brace comments included in the follow code block.  Code Gen depends on them.
        /// </remarks>
        /// {%NONGENERATEDDESIGNERDEFINITIONS%}

        #endregion
    }
}
