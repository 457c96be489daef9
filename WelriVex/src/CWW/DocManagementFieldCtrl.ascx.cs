using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Controls;

namespace Obrefen.CWW
{
    public class Devices_ConfigSets_ScanService_ScanTemplate_DocManagementFieldCtrl : Obrefen.CWW.CWWConfigSetBaseCtrl
    {
        #region Controls
        public BoundBox _DocManagementFieldsList;
        protected BoundBox_Head BoundBox_Head11;
        protected StyledButton _BtnNewClick;
        protected BoundBox_Body BoundBox_Body11;
        protected GridView _DocManagementGridview;
        protected CustomValidator _CustomValidator;
        protected BoundBox _DocManagementFieldEdit;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected Table EditDocManTable;
        protected ConfigSetItemCtrl _TxtFieldName;
        protected ConfigSetItemCtrl _TxtDefaultValue;
        protected ConfigSetItemCtrl _TxtFieldLabel;
        protected BoundBox _DocManagementFieldDelete;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected StyledLabel _LbDeleteConfirm;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnCancel;
        #endregion

        #region Dynamic
        private List<DocManagement> _DM;
        private Guid _DocManagementID;
        #endregion

        #region Properties
        /// <summary>
        /// Get the list of Document Management objects.
        /// </summary>
        public List<DocManagement> DocManagementList
        {
            get
            {
                return (_DM);
            }
            set
            {
                _DM = value;
            }
        }

        /// <summary>
        /// Get or set the Datasource
        /// </summary>
        public List<DocManagement> DataSource
        {
            get
            {
                // Reading DataSource first pulls the current form input into the field, so it
                // reflects unsaved edits.
                GetValues();
                return (_DM);
            }
            set
            {
                _DM = value;
                // Setting DataSource binds at once, filling the grid or the edit boxes depending
                // on EditType.
                DataBind();
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// OnInit
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            //Register event handlers
            _CustomValidator.ServerValidate += new ServerValidateEventHandler(_CustomValidator_ServerValidate);
            _BtnNewClick.Click += new EventHandler(_BtnNewClick_Click);
            // In list mode "Create" needs a full postback so that Response.Redirect can leave the
            // page; an async postback inside the widget would not navigate.
            if(this.EditType == EditType.List) //treat the _BtnNewClick as post-back (rather than async-post back) when user clicks on "Create" new item link in 'Document Management Fields Widget'
            {
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(_BtnNewClick);
            }
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnSave.Command += new CommandEventHandler(btnSave_Command);
            _DocManagementGridview.RowDataBound += new GridViewRowEventHandler(_DocManagementGridview_RowDataBound);

            // The edit, new and delete pages carry DocManagementID in the query string. The list
            // page does not, and it gets its rows in OnPreRender instead.
            if (Request.QueryString["DocManagementID"] != null)
            {
                // Only a 36-character value is parsed as a GUID. The "-1" sent by the "Create"
                // link leaves _DocManagementID as Guid.Empty. A 36-character value that is not in
                // GUID form makes the Guid constructor throw.
                if (Request.QueryString["DocManagementID"].Length == 36)
                {
                    _DocManagementID = new Guid(Request.QueryString["DocManagementID"]);
                }

                if (this.EditType == EditType.Edit || this.EditType == EditType.Delete)
                {
                    _DM = new List<DocManagement>();
                    _DM.Add(new DocManagement(_DocManagementID, mCommunicationSystem));
                    DataSource = _DM;
                }
                else if(this.EditType == EditType.New)
                {
                    // A new field gets its own ID and the current scan template's ID here, before
                    // Save. The duplicate check relies on that ID to tell it apart from existing
                    // fields.
                    _DM = new List<DocManagement>(); 
                    _DM.Add(new DocManagement(mCommunicationSystem));
                    _DM[0].DocManagementID = Guid.NewGuid();
                    _DM[0].EntityID = SmartConfigSet.SmartScanService.ScanTemplate.ScanTemplateID;
                }
                else
                {
                    DataSource = DocManagement.GetByEntityID(ConfigSetID, mCommunicationSystem);
                }
                if (this.EditType == EditType.Edit || this.EditType == EditType.New)
                {
                    btnSave.CommandArgument = "SAVE";
                }
                else if (this.EditType == EditType.Delete)
                {
                    btnSave.CommandArgument = "DELETE";
                    // In delete mode the same Save button confirms the deletion, and
                    // btnSave_Command picks the action from CommandArgument.
                    btnSave.Text = getString("SDE_CONFIRM");
                }
            }
        }

        private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (this.EditType == EditType.Edit || this.EditType == EditType.New)
            {
                GetValues();

                if (AlreadyExists())
                {
                    args.IsValid = false;
                    _CustomValidator.Text = genErrorText(getString("SDE_DUPLICATE_ENTRY_ALREADY"), IconType.Error);
                }
            }
        }

        bool AlreadyExists()
        {
            bool Result = false;

            // Reloads the template's list first, so names saved by others since this page loaded
            // are also checked.
            SmartConfigSet.SmartScanService.ScanTemplate.ReloadDocManagementList();

            foreach (DocManagement DM in SmartConfigSet.SmartScanService.ScanTemplate.DocManagementList)
            {
                // With no field loaded there is nothing to compare, and the check reports no
                // duplicate.
                if (_DM != null)
                {
                    // Names are compared without regard to case, so "Account" and "ACCOUNT" count
                    // as the same field. The field's own ID is skipped, which lets an edit keep
                    // its current name.
                    if (DM.FieldName.ToUpper() == _DM[0].FieldName.ToUpper())
                    {
                        if (DM.DocManagementID != _DM[0].DocManagementID)
                        {
                            Result = true;
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// On Pre-Render
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            //Set localized strings
            _DocManagementGridview.Columns[2].HeaderText = getString("SDE_FIELD_NAME");
            // The column indexes depend on the column order in the markup, so reordering the grid
            // columns means changing these indexes too.
            _DocManagementGridview.Columns[3].HeaderText = getString("SDE_FIELD_LABEL");
            _DocManagementGridview.Columns[4].HeaderText = getString("SDE_DEFAULT_VALUE");
            _LbDeleteConfirm.Text = genErrorText(getString("SDE_CONFIRM_DELETE_DOCUMENT"), IconType.Question);

            base.OnPreRender(e);

            //Always show the list of Docmanagements page
            if (Request.QueryString["DocManagementID"] == null)
            {
                // The list page rebinds from the template's list on every request, so it reflects
                // saves made just before the redirect.
                DataSource = SmartConfigSet.SmartScanService.ScanTemplate.DocManagementList;
                _DocManagementFieldsList.Visible = true;
            }
           
        }

        private void btnSave_Command(object sender, CommandEventArgs e)
        {
            GetValues();

            // Page.IsValid already carries the duplicate-name check, so a rejected field name is
            // neither saved nor deleted and no redirect happens.
            if (this.Page.IsValid)
            {
                if ((string)e.CommandArgument == "SAVE")
                {
                    _DM[0].Save();
                }
                else if ((string)e.CommandArgument == "DELETE")
                {
                    _DM[0].Delete();
                }

                SmartConfigSet.SmartScanService.ScanTemplate.ReloadDocManagementList();

                // A ReturnUrl that is missing or not local skips the redirect, so the user stays
                // on this page after saving.
                if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
                    {
                        // Convert.ToBoolean returns false for a missing NextDM but throws on any
                        // text other than "true" or "false", whatever the case.
                        if (System.Convert.ToBoolean(Request.QueryString["NextDM"]))
                        {
                           
                            // The NextDM flow returns to the tab and sub-tab pair shown by the
                            // values here and carries NextDM forward; any other caller lands on
                            // tab 8.
                            Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString() + "&SelectedTab=3&SelectedSubTab=9&SelectedSubTabGroup=8&NextDM=true");
                        }
                        else
                        {
                           
                            Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString() + "&SelectedTab=8");
                        }
                    }
            }
      
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                if (System.Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString() + "&SelectedTab=3&SelectedSubTab=9&SelectedSubTabGroup=8&NextDM=true");
                } 
                else
                {   
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString());
                }
                
            }
          
        }

        void _DocManagementGridview_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            // The list page's own path goes in as ReturnURL, so edit and delete come back here.
            // IsLocalUrl accepts it because Request.Path starts with "/".
            String returnURL = "&ReturnURL=" + this.Page.Request.Path;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                StringBuilder Url = new StringBuilder();
                String DocManagementID = ((DocManagement)e.Row.DataItem).DocManagementID.ToString();
                StyledButton btnEdit = (StyledButton)e.Row.FindControl("_BtnEdit");
                StyledButton btnDelete = (StyledButton)e.Row.FindControl("_BtnDelete");

                if (System.Convert.ToBoolean(Request.QueryString["NextDM"])) {
                    Url.Append("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?ConfigSetID=" + ConfigSetID.ToString() + "&DocManagementID={0}&EditType={1}&ScanTemplateMode={2}&NextDM=true" + returnURL);
                } else
                {
                    Url.Append("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?ConfigSetID=" + ConfigSetID.ToString() + "&DocManagementID={0}&EditType={1}&ScanTemplateMode={2}" + returnURL);
                }

                // {0}, {1} and {2} are filled with the field's ID, the numeric EditType and the
                // numeric ConfigSetMode. Edit and delete links differ only in EditType.
                btnEdit.NavigateUrl = String.Format(Url.ToString(), DocManagementID, ((int)EditType.Edit).ToString(), ((int)ScanTemplateMode.DocumentManagement).ToString());
                btnDelete.NavigateUrl = String.Format(Url.ToString(), DocManagementID, ((int)EditType.Delete).ToString(), ((int)ScanTemplateMode.DocumentManagement).ToString());

                //need to register full post-back controls,
                //since edit and delete buttons are under 'Document Management Fields Widget'
                //which has async post back triggers defined
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnEdit);
                ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnDelete);
            }
        }

           
        void _BtnNewClick_Click(object sender, EventArgs e)
        {
            String returnURL = "&ReturnURL=" + this.Page.Request.Path;

             if (System.Convert.ToBoolean(Request.QueryString["NextDM"])) {
                 Response.Redirect("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?DocManagementID=-1&ConfigSetID=" + ConfigSetID.ToString() + "&EditType=" + ((int)EditType.New).ToString() + "&ScanTemplateMode=" + ((int)ScanTemplateMode.DocumentManagement).ToString() + "&NextDM=true" + returnURL);
             }
             else
             {
                 Response.Redirect("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?DocManagementID=-1&ConfigSetID=" + ConfigSetID.ToString() + "&EditType=" + ((int)EditType.New).ToString() + "&ScanTemplateMode=" + ((int)ScanTemplateMode.DocumentManagement).ToString() + returnURL);
             }
            
        }
        #endregion

        #region Methods

        /// <summary>
        /// Data bind
        /// </summary>
        public override void DataBind()
        {
            if (this.EditType == EditType.List)
            {
                _DocManagementGridview.DataSource = _DM;
                _DocManagementGridview.DataBind();
            }
            else if (this.EditType == EditType.Edit)
            {
                // Only a single loaded field is copied into the text boxes; any other count leaves
                // them empty.
                if (_DM.Count == 1)
                {
                    _TxtFieldName.Value = _DM[0].FieldName;
                    _TxtDefaultValue.Value = _DM[0].DefaultValue;
                    _TxtFieldLabel.Value = _DM[0].FieldLabel;
                }
            }
        }

        /// <summary>
        /// Getvalues
        /// </summary>
        public override void GetValues()
        {
            // The three inputs are always added to the summary, even when no field has been
            // loaded.
            AddToSummaryCollection(_TxtFieldName, false, "");
            AddToSummaryCollection(_TxtDefaultValue, false, "");
            AddToSummaryCollection(_TxtFieldLabel, false, "");

            if (_DM != null)
            {
                if (this.EditType == EditType.Edit || this.EditType == EditType.New)
                {
                    // Copies the form back onto the field only on edit and new pages. On delete
                    // the loaded values stay as they are.
                    if (_DM.Count == 1)
                    {
                        _DM[0].FieldName = _TxtFieldName.Value;
                        _DM[0].DefaultValue = _TxtDefaultValue.Value;
                        _DM[0].FieldLabel = _TxtFieldLabel.Value;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true if the url is an application-relative or root-relative path on this site.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            // Accepts only a path that stays on this site: null, empty or any control character is
            // rejected outright, so a ReturnUrl carrying a newline can never reach
            // Response.Redirect.
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
                return false;
            // Drops the "~" of an application-relative path so the "/" rules below apply to it
            // too, e.g. "~/x" is checked as "/x".
            if (url.StartsWith("~/"))
                url = url.Substring(1);
            // A single "/" is allowed, but "//host" and "/\host" are refused because browsers read
            // both as a link to another host.
            return url[0] == '/' && (url.Length == 1 || (url[1] != '/' && url[1] != '\\'));
        }
        #endregion
    }
}
