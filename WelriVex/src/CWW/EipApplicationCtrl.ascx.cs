using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using Common = Obrefen.CWW.CWWLib.Common;
using SecurityCommon = Obrefen.CWW.CWWLib.SecurityCommon;

namespace Obrefen.CWW
{
    /// <summary>
    /// Settings panel for the embedded web applications of one printer or one configuration set. On
    /// the list view it collects the checked rows and redirects to the edit page; on that page,
    /// selected by the EIPEditMode query value, it shows either the edit form or a confirmation box
    /// and applies the change.
    /// </summary>
    public class Devices_ConfigSets_Asset_EipApplicationCtrl : CWWConfigSetBaseCtrl
    {
        protected System.Web.UI.WebControls.Panel _ConfirmEditPanel;
        protected System.Web.UI.WebControls.Table _ConfirmEditTable;
        protected BoundBox _ConfirmBox;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.TableRow TableRow1;
        protected System.Web.UI.WebControls.Image Image1;
        protected StyledLabel _ConfirmLabel;
        public BoundBox _NewEditEIPAppBox;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table CustomPropsTabled;
        protected System.Web.UI.WebControls.Table Table5;
        protected ConfigSetItemCtrl _DdCannedApps;
        protected ConfigSetItemCtrl _TxtName;
        protected ConfigSetItemCtrl _DdEnabled;
        protected ConfigSetItemCtrl _TxtDescription;
        protected ConfigSetItemCtrl _TxtVendorName;
        protected System.Web.UI.WebControls.Table Table2;
        protected ConfigSetItemCtrl _TxtApplicationURL;
        protected TestConnectionCtrl _TestAppUrlCtrl;
        protected System.Web.UI.WebControls.Table _DesTable;
        protected ConfigSetItemCtrl _TxtDescriptionUrl;
        protected TestConnectionCtrl _TestDescrUrlCtrl;
        protected System.Web.UI.WebControls.Table Table4;
        protected ConfigSetItemCtrl _TxtSmallIconUrl;
        protected System.Web.UI.WebControls.Image _ImgSmallIcon;
        protected System.Web.UI.WebControls.Table Table3;
        protected ConfigSetItemCtrl _TxtLargeIconUrl;
        protected System.Web.UI.WebControls.Image _ImgLargeIcon;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note2;
        protected BoundBox_Foot_Note BoundBox_Foot_Note;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnConfirm;
        protected StyledButton _BtnCancel;
        protected System.Web.UI.WebControls.Panel _ActionPanel;
        protected System.Web.UI.WebControls.Table ActionTable;
        protected StyledButton ActionButton;
        protected StyledButton_Menu StyledButton_Menu1;
        protected StyledButton_MenuItem _BtnNewApp;
        protected StyledButton_MenuItem _BtnEdit;
        protected StyledButton_Seperator StyledButton_Seperator1;
        protected StyledButton_MenuItem _BtnEnable;
        protected StyledButton_MenuItem _BtnDisable;
        protected StyledButton_Seperator StyledButton_Seperator2;
        protected StyledButton_MenuItem _BtnDelete;
        protected System.Web.UI.WebControls.Label _LblError;
        protected System.Web.UI.WebControls.CustomValidator _CustomValidator;
        protected System.Web.UI.WebControls.CustomValidator ValidateSave;
        protected System.Web.UI.WebControls.Image actionValidatorImage;
        protected System.Web.UI.WebControls.HiddenField _HidSelectedApps;
        protected System.Web.UI.WebControls.Label _ErrorLabel;
        protected StyledButton _BtnRefreshList;
        protected System.Web.UI.WebControls.GridView _EipAppGridview;

        private EIPMode _EipMode = EIPMode.New;
        private EIPMode _EipSelectedAction = EIPMode.Unknown;
        private List<string> _StoredList;
        private Guid _EipAppID;
        private int _PrinterAppID;
        private EIPApplication _EIPApplication;

        /// <summary>
        /// Event handler for the OnEditChange event.
        /// </summary>
        public event EventHandler OnEditChange;

        /// <summary>
        /// Property to manage the EIP Application Selection across postback events.
        /// </summary>
        public EIPMode EipSelectedAction
        {
            get
            {
                return _EipSelectedAction;
            }
            set
            {
                _EipSelectedAction = value;
            }
        }
        public string EIPApplicationName
        {
            get {
                if (_EIPApplication != null)
                    return _EIPApplication.Name;
                else
                    return "";
                    }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            this.ValidateSave.ServerValidate += new ServerValidateEventHandler(ValidateSave_ServerValidate);
            // The action menu is hidden on the read-only device properties view. Row checkboxes
            // use the same test.
            ActionTable.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties ? true : false;
            if ((Request.QueryString["EIPID"] != null) && (Request.QueryString["EIPID"].Length > 0))
            {
                 if (!IsPrinter)
                 { 
                     _EipAppID = new Guid(Request.QueryString["EIPID"]);
                 }
                 else
                 {
                     _PrinterAppID = Convert.ToInt32(Request.QueryString["EIPID"]);
                 }
            }

            if (Request.QueryString["EIPEditMode"] != null)
            {
                _ActionPanel.Visible = false;
                _ConfirmEditPanel.Visible = true;
                // The mode arrives as the integer value of EIPMode, as written by Action_Command.
                _EipMode = (EIPMode)Convert.ToInt32(Request.QueryString["EIPEditMode"]);
                // The confirm button carries the mode name, which _BtnConfirm_Command compares in
                // upper case.
                _BtnConfirm.CommandArgument = _EipMode.ToString();
                _BtnConfirm.Command += new CommandEventHandler(_BtnConfirm_Command);
                _BtnCancel.Command += new CommandEventHandler(_BtnCancel_Command);
                _DdCannedApps.Visible = false;
                // An existing application keeps its name. The box is disabled, and GetValues skips
                // the name in Edit mode.
                if (_EipMode == EIPMode.Edit)
                {
                    _TxtName.AddControlAttrib("disabled", "disabled");
                    _TxtName.Required = false;
                }

                switch (int.Parse(Request.QueryString["EIPEditMode"].ToString()))
                {

                    case (int)EIPMode.Edit:
                    case (int)EIPMode.New:
                        {
                            _NewEditEIPAppBox.Visible = true;
                            if (!IsPrinter)
                            {
                                _EIPApplication = new EIPApplication(_EipAppID, mCommunicationSystem);
                            }
                            else
                            {
                                // The new entry is appended only on the first load. A postback
                                // rebuilds the page from the same query, so without the IsPostBack
                                // check every postback would add one more blank entry. EipAction 4
                                // marks the entry as added so that Confirm does not mark it as
                                // changed.
                                if (!IsPostBack
                                    && int.Parse(Request.QueryString["EIPEditMode"].ToString()) == (int)EIPMode.New
                                    && SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count == _PrinterAppID)
                                    {
                                        SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Add(new EIPApplication(mCommunicationSystem));
                                        SmartConfigSet.SmartAsset.EIP.EIPApplicationList[_PrinterAppID].EipAction = 4;
                                    }
                                // On a printer the edited item is the list entry itself, so
                                // GetValues writes directly into the session-held list. Cancel
                                // relies on this to remove the new entry again.
                                _EIPApplication = SmartConfigSet.SmartAsset.EIP.EIPApplicationList[_PrinterAppID];
                            }
                            if (Request.QueryString["EIPSelectedAction"] != null)
                            {
                                // The action name from the query is given a capital first letter
                                // so Enum.Parse matches the EIPMode member (for example "launch"
                                // becomes "Launch"). An empty value would throw at index 0.
                                char[] EIPAppAction = Request.QueryString["EIPSelectedAction"].ToString().ToCharArray();

                                EIPAppAction[0] = char.ToUpper(EIPAppAction[0]);
                                string EiPAppActionString = new string(EIPAppAction);
                                // In Launch mode only the name is entered, so every other field is
                                // made optional, disabled and hidden.
                                if ((EIPMode)Enum.Parse(typeof(EIPMode), EiPAppActionString) == EIPMode.Launch)
                                {
                                    _TxtName.Required = true;
                                    _TxtDescription.Required = false;
                                    _TxtVendorName.Required = false;
                                    _TxtApplicationURL.Required = false;
                                    _TxtDescriptionUrl.Required = false;
                                    _TxtLargeIconUrl.Required = false;
                                    _TxtSmallIconUrl.Required = false;
                                    _DdEnabled.Required = false;

                                    _TxtDescription.AddControlAttrib("disabled", "disabled");
                                    _TxtVendorName.AddControlAttrib("disabled", "disabled");
                                    _TxtDescription.AddControlAttrib("disabled", "disabled");
                                    _TxtApplicationURL.AddControlAttrib("disabled", "disabled");
                                    _TxtDescriptionUrl.AddControlAttrib("disabled", "disabled");
                                    _TxtLargeIconUrl.AddControlAttrib("disabled", "disabled");
                                    _TxtSmallIconUrl.AddControlAttrib("disabled", "disabled");
                                    _DdEnabled.AddControlAttrib("disabled", "disabled");

                                    _TxtDescription.Visible = false;
                                    _TxtVendorName.Visible = false;
                                    _TxtApplicationURL.Visible = false;
                                    _TxtDescriptionUrl.Visible = false;
                                    _TxtLargeIconUrl.Visible = false;
                                    _TxtSmallIconUrl.Visible = false;
                                    _DdEnabled.Visible = false;
                                    _TestAppUrlCtrl.Visible = false;
                                    _TestDescrUrlCtrl.Visible = false;
                                }
                            }
                      
                            if (!String.IsNullOrEmpty(_EIPApplication.SmallIconUrl))
                            {
                                string imgUrl = _EIPApplication.SmallIconUrl;
                                if (_EIPApplication.SmallIconUrl.Contains("http"))
                                    imgUrl = _EIPApplication.SmallIconUrl.Split(':')[1];
                                _ImgSmallIcon.ImageUrl = imgUrl;
                            }
                            else
                            {
                                // The hidden image still takes up its space, so the layout does
                                // not shift when a URL is entered later.
                                _ImgSmallIcon.Attributes.Add("Style", "visibility:hidden;");
                            }

                            if (!String.IsNullOrEmpty(_EIPApplication.LargeIconUrl))
                            {
                                string imgUrl = _EIPApplication.LargeIconUrl;
                                if (_EIPApplication.LargeIconUrl.Contains("http"))
                                    imgUrl = _EIPApplication.LargeIconUrl.Split(':')[1];
                                _ImgLargeIcon.ImageUrl = imgUrl;
                            }
                            else
                            {
                                _ImgLargeIcon.Attributes.Add("Style", "visibility:hidden;");
                            }

                            // The connection test buttons need the client ids of the URL boxes
                            // they check.
                            _TestAppUrlCtrl.ServerCtrlID = _TxtApplicationURL.ControlID;
                            _TestDescrUrlCtrl.ServerCtrlID = _TxtDescriptionUrl.ControlID;
                            break;
                        }

                    case (int)EIPMode.Enable:
                        {
                            _ConfirmBox.Visible = true;
                            // The ids chosen on the list page are read from the session, under a
                            // key made of the config set id or the printer id. When the list is
                            // missing, the count in the message is left empty, and Confirm would
                            // throw on the null list.
                            if (GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false) != null)
                            {
                                _StoredList = GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false);
                            }
                            _ConfirmLabel.Text = string.Format(getString("SDE_CONFIRM_ENABLE_FMTSTR1"), _StoredList != null ? _StoredList.Count.ToString() : "");

                            break;
                        }

                    case (int)EIPMode.Disable:
                        {
                            _ConfirmBox.Visible = true;
                            if (GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false) != null)
                            {
                                _StoredList = GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false);
                            }
                            _ConfirmLabel.Text = string.Format(getString("SDE_CONFIRM_DISABLE_FMTSTR1"), _StoredList != null ? _StoredList.Count.ToString() : "");
                            break;
                        }

                    case (int)EIPMode.Delete:
                        {
                            _ConfirmBox.Visible = true;
                            if (GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false) != null)
                            {
                                _StoredList = GetFromSession<List<string>>(
                                    "ConfigSetEIPID" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? Convert.ToString(ConfigSetID) : Convert.ToString(PrinterID)),
                                    false);
                            }
                            _ConfirmLabel.Text = string.Format(getString("SDE_CONFIRM_DELETE_FMTSTR15"), _StoredList != null ? _StoredList.Count.ToString() : "");
                            break;
                        }

                    default:
                        break;
                }

            }
            else
            {
                // List view: the commands are wired only when no edit mode is requested.
                _BtnRefreshList.Click += new EventHandler(_BtnRefreshList_Click);
                _BtnNewApp.CommandArgument = EIPMode.New.ToString();
                _BtnNewApp.Command += new CommandEventHandler(Action_Command);
                _BtnEdit.CommandArgument = EIPMode.Edit.ToString();
                _BtnEdit.Command += new CommandEventHandler(Action_Command);
                _BtnEnable.CommandArgument = EIPMode.Enable.ToString();
                _BtnEnable.Command += new CommandEventHandler(Action_Command);
                _BtnDisable.CommandArgument = EIPMode.Disable.ToString();
                _BtnDisable.Command += new CommandEventHandler(Action_Command);
                _BtnDelete.CommandArgument = EIPMode.Delete.ToString();
                _BtnDelete.Command += new CommandEventHandler(Action_Command);
                // These buttons must cause full postbacks inside an UpdatePanel, because their
                // handlers call Response.Redirect.
                if (ScriptManager.GetCurrent(this.Page) != null)
                {
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnNewApp);
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnEdit);
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnEnable);
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnDisable);
                    ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnDelete);
                }
                // Column 0 holds the checkboxes. Columns 1 to 8 follow the order of the grid
                // markup, so the indexes must change if the columns change.
                _EipAppGridview.Columns[1].HeaderText = this.getString("SDE_NAME");
                _EipAppGridview.Columns[2].HeaderText = this.getString("SDE_ENABLE");
                _EipAppGridview.Columns[3].HeaderText = this.getString("SDE_DESCRIPTION");
                _EipAppGridview.Columns[4].HeaderText = this.getString("SDE_VENDOR_NAME");
                _EipAppGridview.Columns[5].HeaderText = this.getString("SDE_SMALL_ICON_URL");
                _EipAppGridview.Columns[6].HeaderText = this.getString("SDE_LARGE_ICON_URL");
                _EipAppGridview.Columns[7].HeaderText = this.getString("SDE_APPLICATION_URL");
                _EipAppGridview.Columns[8].HeaderText = this.getString("SDE_DESCRIPTION_URL");

                _EipAppGridview.RowDataBound += new GridViewRowEventHandler(_EipAppGridview_RowDataBound);
            }


            // Predefined applications are offered only in the Pro edition.
            if (!CWWPro)
            {
                _DdCannedApps.Visible = false;
            }
        }

        /// <summary>
        /// Checks the whole application list, not just the edited item. For New and Edit, every
        /// entry needs a name, application URL and vendor name. For Launch, only names are
        /// required.
        /// </summary>
        private void ValidateSave_ServerValidate(object source, ServerValidateEventArgs args)
        {
            List<EIPApplication> tbl = SmartConfigSet.SmartAsset.EIP.EIPApplicationList;
            switch (EipSelectedAction)
            {
                case EIPMode.Unknown:
                case EIPMode.Delete:
                    args.IsValid = true;
                    break;
                case EIPMode.Launch:
                    args.IsValid = tbl.Where(c => c.Name == "" || c.Name == null).Count() == 0;
                    actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE");
                    break;
                case EIPMode.New:
                case EIPMode.Edit:
                    args.IsValid = tbl.Where(c => string.IsNullOrEmpty(c.Name) ||
                        string.IsNullOrEmpty(c.ApplicationUrl) ||
                        string.IsNullOrEmpty(c.VendorName)).Count() == 0;
                    HasError = !args.IsValid;
                    actionValidatorImage.ToolTip = getString("SDE_ALL_APPLICATIONS_REQUIRE1");
                    break;
            }

            actionValidatorImage.Visible = !args.IsValid;
        }

        /// <summary>
        /// The access settings are saved first so that loading from the device uses the current
        /// credentials.
        /// </summary>
        void _BtnRefreshList_Click(object sender, EventArgs e)
        {
            OnEditChange.Invoke(this, EventArgs.Empty);
            SmartConfigSet.SmartSecurity.AdminAccess.Save();
            SmartConfigSet.SmartAsset.EIP.LoadAppListFromDevice();
        }

        /// <summary>
        /// The grid is bound on every request, so it shows list changes made in this request's
        /// handlers. Edit, enable, disable and delete are offered only when the list has entries.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            DataBind();
            _BtnEdit.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;
            StyledButton_Seperator1.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;
            _BtnEnable.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;
            _BtnDisable.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;
            StyledButton_Seperator2.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;
            _BtnDelete.Visible = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0;

            if (_EipMode == EIPMode.New || _EipMode == EIPMode.Edit)
            {
                _TxtSmallIconUrl.AddControlAttrib("OnChange", "IconURL_onchange" + this.ClientID + "(this,'" + _ImgSmallIcon.ClientID + "');");
                _TxtLargeIconUrl.AddControlAttrib("OnChange", "IconURL_onchange" + this.ClientID + "(this,'" + _ImgLargeIcon.ClientID + "');");

                // The script key includes ClientID, so each instance of this control registers its
                // own function once.
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "IconURL_onchange" + this.ClientID,
                          GetIconURL_onchange(),
                          false);
            }

            if (_EipMode == EIPMode.New)
            {
                _DdCannedApps.AddControlAttrib("OnChange", "GetAddCannedApp_onchange" + this.ClientID + "(value);");
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetCannedAppByIDCallback" + this.ClientID,
                   GetCannedAppByIDCallback(),
                    false);
                ScriptManager.RegisterClientScriptBlock(this, typeof(string), "GetAddCannedApp_onchange" + this.ClientID,
                   GetAddCannedApp_onchange(),
                    false);
                // A placeholder entry with value "0" is added so the dropdown is never empty.
                if (_DdCannedApps.DdValue.Items.Count == 0)
                    _DdCannedApps.AddItem(new ListItem(this.getString("-"), "0"), true);
            }
            base.OnPreRender(e);
        }

        public override void DataBind()
        {
            try
            {
                _EipAppGridview.DataSource = SmartConfigSet.SmartAsset.EIP.EIPApplicationList;
                _EipAppGridview.DataBind();
                // A non-empty ErrorEnum is a resource key naming a load error. While an error is
                // set, the action button is hidden.
                _ErrorLabel.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0;
                ActionButton.Visible = SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length == 0;
                if (SmartConfigSet.SmartAsset.EIP.ErrorEnum.Length > 0)
                {
                    if (SmartConfigSet.SmartAsset.EIP.ErrorEnum == "SDE_PLEASE_SPECIFY_DEVICE")
                    {
                        // The admin access tab is looked up four levels up the control tree. The
                        // link can only be built while the page keeps that nesting.
                        Control tabNavTab = this.Parent.Parent.Parent.Parent.NamingContainer.FindControl("AdminAccessTabNav");
                        StringBuilder tabPostBackJs = new StringBuilder();
                        string jstodotabpostback = "";
                        // {0} receives the tab's click script, making the resource text a link to
                        // that tab.
                        tabPostBackJs.Append("<Span style=\"text-decoration:underline;cursor:pointer;\" onclick=\"javascript:{0}\">" + getString("SDE_ADMIN_ACCESS") + "</Span>");
                        if (tabNavTab != null)
                        {
                            if (tabNavTab is TabNav_Tab)
                            {
                                jstodotabpostback = string.Format(tabPostBackJs.ToString(), ((TabNav_Tab)tabNavTab).JavaScript_doClick());
                            }
                            if (tabNavTab is TabNav_SubTab)
                            {
                                jstodotabpostback = string.Format(tabPostBackJs.ToString(), ((TabNav_SubTab)tabNavTab).JavaScript_doClick());
                            }
                        }
                        else
                        {
                            jstodotabpostback = "&nbsp" + getString("SDE_ADMIN_ACCESS") + "&nbsp";
                        }

                        // The escaped link replaces the %adminAccess% token, and the whole message
                        // is then decoded back to HTML.
                        _ErrorLabel.Text = SecurityCommon.DecodeHTML(getString("SDE_PLEASE_SPECIFY_DEVICE").Replace("%adminAccess%", SecurityCommon.Escape(jstodotabpostback)));
                        _BtnRefreshList.Visible = false;
                    }
                    else
                    {
                        _ErrorLabel.Text = genErrorText(string.Format("{0} ({1})",
                                                                      getString(SmartConfigSet.SmartAsset.EIP.ErrorEnum),
                                                                      getString("SDE_PLEASE_VERIFY_PASSWORD")));
                    }
                }
            }
            catch (SqlException tEx)
            {
                ErrorLog.getInstance().logInfo(tEx.Message);
            }
            catch (ArgumentException tEx)
            {
                ErrorLog.getInstance().logInfo(tEx.Message);
            }
            catch (FormatException tEx)
            {
                ErrorLog.getInstance().logInfo(tEx.Message);
            }
            base.DataBind();
        }

        /// <summary>
        /// A new printer entry was appended to the list in OnInit, so Cancel takes it out again.
        /// Config set applications are only created by Save.
        /// </summary>
        protected void _BtnCancel_Command(object sender, CommandEventArgs e)
        {
            if (_EipMode == EIPMode.New)
            {
                SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Remove(_EIPApplication);

            }
            string ConfigReturnURL = string.Empty;

            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                // NextDM selects the return page inside the device wizard tabs. Without it, tab 7
                // is used.
                ConfigReturnURL = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true&configsetType=0";
            }
            else
            {
                ConfigReturnURL = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2) + "&SelectedTab=7";
            }

            // Redirects only to a local ReturnUrl. Otherwise the request stays on this page.
            if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"].ToString()))
                Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + ConfigReturnURL);
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;
            if (url.StartsWith("~/"))
                url = url.Substring(1);
            // After the "~" is stripped, "~/" becomes "/", so the string is never empty here.
            if (url[0] != '/')
                return false;
            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }

        protected void _BtnConfirm_Command(object sender, CommandEventArgs e)
        {
            // Form values are copied before Page.IsValid is read, because ValidateSave checks the
            // list that GetValues has just updated.
            string EIPApplicationActionType = e.CommandArgument.ToString().ToUpper();
            if (EIPApplicationActionType == "NEW" || EIPApplicationActionType == "EDIT")
                GetValues();
            if (this.Page.IsValid)
            {
                EIPApplicationActionType = e.CommandArgument.ToString().ToUpper();
                switch (EIPApplicationActionType)
                {
                    case "NEW":
                    case "EDIT":
                        {
                            // Config sets are written straight to the database. On a printer only
                            // the entry's EipAction flag is set, and the new-entry flag 4 is never
                            // overwritten with 5.
                            if (!IsPrinter)
                            {
                                _EIPApplication.Save();
                            }
                            else if (IsPrinter && _EIPApplication.EipAction != 4)
                            {
                                _EIPApplication.EipAction = 5;
                            }
                        }
                        break;
                    case "ENABLE":
                        {
                            // On a printer the stored ids are list indexes. EipAction 2 or 1 marks
                            // the entry as enabled or disabled.
                            foreach (string appId in _StoredList)
                            {
                                if (!IsPrinter)
                                {
                                    EIPApplication.EnableApplication(new Guid(appId), true);
                                }
                                else if (IsPrinter)
                                {
                                    SmartConfigSet.SmartAsset.EIP.EIPApplicationList[Convert.ToInt32(appId)].Enabled = true;
                                    SmartConfigSet.SmartAsset.EIP.EIPApplicationList[Convert.ToInt32(appId)].EipAction = 2;
                                }

                            }
                            break;
                        }

                    case "DISABLE":
                        {
                            foreach (string appId in _StoredList)
                            {
                                if (!IsPrinter)
                                {
                                    EIPApplication.EnableApplication(new Guid(appId), false);
                                }
                                else if (IsPrinter)
                                {
                                    SmartConfigSet.SmartAsset.EIP.EIPApplicationList[Convert.ToInt32(appId)].Enabled = false;
                                    SmartConfigSet.SmartAsset.EIP.EIPApplicationList[Convert.ToInt32(appId)].EipAction = 1;
                                }

                            }
                            break;
                        }

                    case "DELETE":
                        {
                            foreach (string appId in _StoredList)
                            {

                                if (!IsPrinter)
                                {
                                    EIPApplication.DeleteApplication(new Guid(appId));
                                }
                                else if (IsPrinter)
                                {
                                    // A printer entry is not removed, because the stored indexes
                                    // must keep pointing at the same entries. It is only flagged
                                    // with EipAction 0, and the grid then disables such rows.
                                    SmartConfigSet.SmartAsset.EIP.EIPApplicationList[Convert.ToInt32(appId)].EipAction = 0;
                                }

                            }
                            break;
                        }
                }
                // The list is reloaded for config sets because the database was changed directly.
                if (!IsPrinter)
                {
                    SmartConfigSet.SmartAsset.EIP.ReloadApplicationListFromDB();
                }
                string ConfigReturnURL = string.Empty;
                if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    ConfigReturnURL = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2) + "&SelectedTab=0&SelectedSubTab=4&SelectedSubTabGroup=0&NextDM=true&configsetType=0";
                }
                else
                {
                    ConfigReturnURL = "?" + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2) + "&SelectedTab=7";
                }
                if (Request.QueryString["ReturnUrl"] != null && IsLocalUrl(Request.QueryString["ReturnUrl"].ToString()))
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + ConfigReturnURL);
            }
        }

        protected void Action_Command(object sender, CommandEventArgs e)
        {
            if (_HidSelectedApps.Value == "" && e.CommandArgument.ToString().ToUpper() != "NEW")
            {
                _LblError.Text = genErrorText(getString("SDE_MIN1_EIP_APPLICATION"));
                _CustomValidator.IsValid = false;
                return;
            }
            // The hidden field starts every id with '|', so one selected app splits into two parts
            // ("|3" gives "" and "3"). More than two parts means more than one app is selected,
            // which Edit does not allow.
            if (_HidSelectedApps.Value.Split('|').Length > 2
                && e.CommandArgument.ToString().ToUpper() == "EDIT")
            {
                // The selection is cleared so the next postback starts from an empty list.
                _HidSelectedApps.Value = "";
                _LblError.Text = genErrorText(getString("SDE_PLEASE_SELECT_ONLY3"));
                _CustomValidator.IsValid = false;
                return;
            }

            DataBind();
            string appId = "";
            // The previous selection for this config set or printer is dropped before the new one
            // is stored. The confirm page reads the list under this key, so it must never show a
            // stale list.
            Session.Remove("ConfigSetEIPID" +
                (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? ConfigSetID.ToString() : PrinterID.ToString()));
            StringBuilder setStatus = new StringBuilder();
            string returnURL = "&ReturnURL=" + this.Page.Request.Path;
            List<string> details = new List<string>();
            EIPMode actionMode = EIPMode.New;
            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                setStatus.Append("~/AccessControl/DeviceEdit/EIPEdit.aspx?"
                    + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2)
                    + "&EIPID={0}&EIPEditMode={1}&EIPSelectedAction={2}" + returnURL + "&NextDM=true");
            }
            else
            {
                setStatus.Append("~/AccessControl/DeviceEdit/EIPEdit.aspx?"
                    + (ModeType == Obrefen.CWW.Controls.ModeType.ConfigSetEdit ? "ConfigSetID=" + ConfigSetID.ToString() : "PrinterID=" + PrinterID.ToString() + "&modetype=" + 2)
                    + "&EIPID={0}&EIPEditMode={1}&EIPSelectedAction={2}" + returnURL);
            }
            DataBind();
            if (e.CommandArgument.ToString().ToUpper() != "NEW")
            {
                // The leading empty part is not added to the details list. appId keeps only the
                // first part, which is "" when the value starts with '|', so the EIPID sent to the
                // edit page can be empty. The edit page only parses EIPID when it is non-empty.
                foreach (string sappId in _HidSelectedApps.Value.Split('|'))
                {
                    if (sappId.Trim().Length > 0)
                    {
                        details.Add(sappId);
                    }
                    if (appId.Length == 0)
                    {
                        appId = sappId;
                    }
                }
            }
            switch (e.CommandArgument.ToString().ToUpper())
            {
                case "NEW":
                    actionMode = EIPMode.New;
                    break;
                case "EDIT":
                    actionMode = EIPMode.Edit;
                    break;
                case "ENABLE":
                    actionMode = EIPMode.Enable;
                    break;
                case "DISABLE":
                    actionMode = EIPMode.Disable;
                    break;
                case "DELETE":
                    actionMode = EIPMode.Delete;
                    break;
                default:
                    break;
            }
            // Any non-New action with at least one id redirects here. Response.Redirect ends the
            // request, so the New branch below runs only when nothing was selected.
            if (details.Count > 0)
            {
                SaveToSession("ConfigSetEIPID" +
                (ModeType == ModeType.ConfigSetEdit ? ConfigSetID.ToString() : PrinterID.ToString()), details);

                Response.Redirect(String.Format(setStatus.ToString(), appId, (int)actionMode, EipSelectedAction).ToString());
            }

            if (actionMode == EIPMode.New)
            {
                // Config sets key applications by Guid. On a printer the key is a list index, so a
                // new application takes the next free index, which equals the current count.
                string tempAppId = Guid.NewGuid().ToString();
                if ((IsPrinter) && (actionMode == EIPMode.New))
                {
                    tempAppId = SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count.ToString();

                }
                Response.Redirect(String.Format(setStatus.ToString(), tempAppId, (int)actionMode, EipSelectedAction).ToString());
            }
        }

        /// <summary>
        /// Each row's checkbox adds "|id" to the hidden field when checked and removes it when
        /// unchecked. The id is the list index on a printer or the Guid on a config set. Native
        /// applications cannot be selected.
        /// </summary>
        void _EipAppGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox chkHeader = (CheckBox)e.Row.FindControl("_ChkHdrLevelEipAppID");
                chkHeader.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties ? true : false;
                if (chkHeader.Visible)
                    chkHeader.Attributes.Add("OnClick", "SelectAllCheckboxes(this,'" + _EipAppGridview.ClientID + "');");

            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                string rowId = "";
                if (IsPrinter)
                {
                    rowId = e.Row.DataItemIndex.ToString();
                }
                else
                {
                    rowId = ((EIPApplication)e.Row.DataItem).EIPAppID.ToString();
                }
                CheckBox chkEIPApp = (CheckBox)e.Row.FindControl("_ChkEipAppID");
                chkEIPApp.Visible = ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties ? true : false;
                chkEIPApp.Attributes.Add("Value", rowId);
                chkEIPApp.Enabled = !((EIPApplication)e.Row.DataItem).IsNative;

                StringBuilder sbChecBoxClick = new StringBuilder();
                sbChecBoxClick.Append("if(checked) {");
                sbChecBoxClick.Append("document.getElementById('" + _HidSelectedApps.ClientID + "').value += '|");
                sbChecBoxClick.Append(rowId.ToString() + "'; } else { ");
                sbChecBoxClick.Append("document.getElementById('" + _HidSelectedApps.ClientID + "').value = ");
                // replace() removes only the first match, so the same id must not be added twice.
                sbChecBoxClick.Append("(document.getElementById('" + _HidSelectedApps.ClientID + "').value + '|').replace('|" + rowId.ToString() + "|','|').slice(0, -1); }");

                if (chkEIPApp.Visible)
                    chkEIPApp.Attributes.Add("Onclick", sbChecBoxClick.ToString());
                if (ModeType != Obrefen.CWW.Controls.ModeType.DeviceProperties)
                {
                    // Rows flagged as deleted (EipAction 0) and native applications are shown
                    // disabled.
                    e.Row.Enabled = ((EIPApplication)e.Row.DataItem).EipAction != 0
                        && !((EIPApplication)e.Row.DataItem).IsNative;
                }
            }
        }

        public override void SetValues()
        {

            if (_EIPApplication != null)
            {
                _TxtName.Value = _EIPApplication.Name;
                _DdEnabled.BoolValue = _EIPApplication.Enabled;
                _TxtDescription.Value = _EIPApplication.Description;
                _TxtVendorName.Value = _EIPApplication.VendorName;
                _TxtApplicationURL.Value = _EIPApplication.ApplicationUrl;
                _TxtDescriptionUrl.Value = _EIPApplication.DescriptionUrl;
                _TxtSmallIconUrl.Value = _EIPApplication.SmallIconUrl;
                _TxtLargeIconUrl.Value = _EIPApplication.LargeIconUrl;
            }
            RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
            // The summary shows one "name:enabled" entry per application, but only when the list
            // action is enabled and its EIPAction is 4, 5 or 6. Otherwise the summary entry is
            // removed.
            if (SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled)
            {
                if (SmartConfigSet.SmartAsset.EIP.EIPAction == 5 || 
                    SmartConfigSet.SmartAsset.EIP.EIPAction == 4 || 
                    SmartConfigSet.SmartAsset.EIP.EIPAction == 6)
                {
                    if (SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0)
                    {
                        foreach (EIPApplication _p in SmartConfigSet.SmartAsset.EIP.EIPApplicationList)
                        {
                            AddToSummaryCollection(null, true, Common.GetString(_p.Name + ":" + _p.Enabled.ToString()), null, "Asset_EIP_EIPApplicationList");
                        }
                    }
                    else
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
            }
            base.SetValues();
        }

        public override void GetValues()
        {
            if (_EIPApplication != null)
            {
                // The application is tied to the current asset's EIP entity before it is saved.
                _EIPApplication.EntityID = SmartConfigSet.SmartAsset.EIPID;
                if (_EipMode != EIPMode.Edit)
                    _EIPApplication.Name = _TxtName.Value;
                _EIPApplication.Enabled = _DdEnabled.BoolValue;
                _EIPApplication.Description = _TxtDescription.Value;
                _EIPApplication.VendorName = _TxtVendorName.Value;
                _EIPApplication.ApplicationUrl = _TxtApplicationURL.Value;
                _EIPApplication.DescriptionUrl = _TxtDescriptionUrl.Value;
                _EIPApplication.SmallIconUrl = _TxtSmallIconUrl.Value;
                _EIPApplication.LargeIconUrl = _TxtLargeIconUrl.Value;
            }
            RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
            if (SmartConfigSet.SmartAsset.EIP.IsEIPActionEnabled)
            {
                if (SmartConfigSet.SmartAsset.EIP.EIPAction == 5 || 
                    SmartConfigSet.SmartAsset.EIP.EIPAction == 4 || 
                    SmartConfigSet.SmartAsset.EIP.EIPAction == 6)
                {
                    if (SmartConfigSet.SmartAsset.EIP.EIPApplicationList.Count > 0)
                    {
                        foreach (EIPApplication _p in SmartConfigSet.SmartAsset.EIP.EIPApplicationList)
                        {
                            AddToSummaryCollection(null, false, Common.GetString(_p.Name + ":" + _p.Enabled.ToString()), null, "Asset_EIP_EIPApplicationList");
                        }
                    }
                    else
                    {
                        RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                    }
                }
                else
                {
                    RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
                }
            }
            else
            {
                RemoveFromSummaryCollection("Asset_EIP_EIPApplicationList");
            }
            base.GetValues();
        }

        private string GetIconURL_onchange()
        {
            StringBuilder returnValue = new StringBuilder();
            returnValue.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            returnValue.AppendLine("function IconURL_onchange" + this.ClientID + "(ctrl,imgID)");
            returnValue.AppendLine("{");
            returnValue.AppendLine(" if(ctrl.value.length > 0)");
            returnValue.AppendLine(" {");
            returnValue.AppendLine("     document.getElementById(imgID).style.visibility = 'visible';");
            returnValue.AppendLine(" if(ctrl.value.startsWith(\"http\"))");
            returnValue.AppendLine("   {  document.getElementById(imgID).src = ctrl.value.split(':')[1] ;}");
            returnValue.AppendLine(" else");
            returnValue.AppendLine("    { document.getElementById(imgID).src =ctrl.value;}");
            returnValue.AppendLine(" }");
            returnValue.AppendLine(" else");
            returnValue.AppendLine(" {");
            returnValue.AppendLine("     document.getElementById(imgID).style.visibility = 'hidden';");
            returnValue.AppendLine(" }");
            returnValue.AppendLine("}");
            returnValue.AppendLine("</script>");
            return returnValue.ToString();
        }
        public Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem GetEnableButton()
        {
            return _BtnEnable;
        }
        public Obrefen.Gardetra.WidgetsServerControls.StyledButton_MenuItem GetDisableButton()
        {
            return _BtnDisable;
        }

        private string GetAddCannedApp_onchange()
        {
            StringBuilder returnValue = new StringBuilder();
            returnValue.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            returnValue.AppendLine("function GetAddCannedApp_onchange" + this.ClientID + "(appID)");
            returnValue.AppendLine("{");
            returnValue.AppendLine("if(appID != null)");
            returnValue.AppendLine("{");
            returnValue.AppendLine("Obrefen.CWW.ClientWebService.GetCannedAppByID(appID, \"" + LangID + "\", GetCannedAppByIDCallback" + this.ClientID + ", null, null);");
            returnValue.AppendLine("}");
            returnValue.AppendLine("}");
            returnValue.AppendLine("</script>");
            return returnValue.ToString();

        }

        /// <summary>
        /// Fills the form from the chosen predefined application. An empty name clears the fields.
        /// Applications that are not hosted have relative URLs, which are made absolute against
        /// this site's host and application path. The final onchange call refreshes the small icon
        /// preview.
        /// </summary>
        private string GetCannedAppByIDCallback()
        {

            string host = Request.Url.Host;
            string applicationPath = Request.ApplicationPath;
            StringBuilder returnValue = new StringBuilder();

            returnValue.AppendLine("<script type=\"text/javascript\" language=\"javascript\">");
            returnValue.AppendLine("function GetCannedAppByIDCallback" + this.ClientID + "(result)");
            returnValue.AppendLine("{");
            returnValue.AppendLine("if(result.Name==\"\")");
            returnValue.AppendLine("{");
            returnValue.AppendLine(" document.getElementById('" + _TxtName.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _DdEnabled.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _TxtDescription.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _TxtVendorName.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _TxtApplicationURL.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _TxtDescriptionUrl.ControlID + "').value = \"\"");
            returnValue.AppendLine(" document.getElementById('" + _TxtSmallIconUrl.ControlID + "').value = \"\"");
            returnValue.AppendLine("}");
            returnValue.AppendLine("else");
            returnValue.AppendLine("{");
            returnValue.AppendLine(" document.getElementById('" + _TxtName.ControlID + "').value = result.Name;");
            returnValue.AppendLine(" document.getElementById('" + _DdEnabled.ControlID + "').value = +result.Enabled;");
            returnValue.AppendLine(" document.getElementById('" + _TxtDescription.ControlID + "').value = result.Description;");
            returnValue.AppendLine(" document.getElementById('" + _TxtVendorName.ControlID + "').value = result.VendorName;");
            returnValue.AppendLine(" if(result.HostedApp)");
            returnValue.AppendLine(" {");
            returnValue.AppendLine("     document.getElementById('" + _TxtApplicationURL.ControlID + "').value = result.ApplicationUrl;");
            returnValue.AppendLine("     document.getElementById('" + _TxtDescriptionUrl.ControlID + "').value = result.DescriptionUrl;");
            returnValue.AppendLine("     document.getElementById('" + _TxtSmallIconUrl.ControlID + "').value = result.SmallIconUrl;");
            returnValue.AppendLine(" }");
            returnValue.AppendLine(" else");
            returnValue.AppendLine(" {");
            returnValue.AppendLine("     document.getElementById('" + _TxtApplicationURL.ControlID + "').value = \"http://\" + ('" + host + applicationPath + "') + \"/\" + result.ApplicationUrl;");
            returnValue.AppendLine("     document.getElementById('" + _TxtDescriptionUrl.ControlID + "').value = \"http://\" + ('" + host + applicationPath + "') + \"/\" + result.DescriptionUrl;");
            returnValue.AppendLine("     document.getElementById('" + _TxtSmallIconUrl.ControlID + "').value = \"http://\" + ('" + host + applicationPath + "') + \"/\" + result.SmallIconUrl;");
            returnValue.AppendLine(" }");
            returnValue.AppendLine(" document.getElementById('" + _TxtSmallIconUrl.ControlID + "').onchange()");
            returnValue.AppendLine("}");
            returnValue.AppendLine("}");
            returnValue.AppendLine("</script>");
            return returnValue.ToString();

        }

    }

}
