/*
 * Lets a user list, create, edit or delete the distribution-number file shares of a scan template.
 * The EditType and the DistribDestID query value pick the mode. In list mode a grid shows the
 * entries, each with edit and delete links back to the edit page. In the other modes a single
 * FileShare is handed to FileShareCtrl1. Setting DataSource calls DataBind, which routes
 * _DistribDestination either to the grid or to the editor. The validator and the save command call
 * GetValues, which copies the form into that FileShare. The save command then checks for
 * duplicates against the reloaded template list, saves or deletes the entry, and redirects to a
 * local ReturnUrl.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib.ConfigurationSet.ScanService;
using System.Collections.Generic;
using EditType = Obrefen.CWW.EditType;
using ScanTemplateMode = Obrefen.CWW.ScanTemplateMode;

namespace Obrefen.VELVELIN
{
    public partial class Devices_ConfigSets_ScanService_ScanTemplate_DistribDestinationCtrl : CWW.CWWConfigSetBaseCtrl
    {
        #region Fields

        /// <summary>
        /// Holds one entry in New, Edit and Delete mode and the whole list in list mode; DataBind
        /// reads index 0 in Edit and Delete mode, so the list must not be empty there.
        /// </summary>
        private List<FileShare> _DistribDestination;
        /// <summary>
        /// Stays Guid.Empty unless the query string carries a 36-character DistribDestID.
        /// </summary>
        private Guid _DistribDestinationID;

        #endregion Fields

        #region Events
        /// <summary>
        /// Raised by the New button just before it redirects.
        /// </summary>
        public event System.EventHandler OnEditChange;

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _BtnNewClick.Click += new System.EventHandler(this._BtnNewClick_Click);
            _CustomValidator.ServerValidate += new System.Web.UI.WebControls.ServerValidateEventHandler(this._CustomValidator_ServerValidate);
            // Delete mode hides the editor, but btnSave_Command still deletes through
            // FileShareCtrl1.FileShare, which DataBind sets.
            FileShareCtrl1.Visible = (EditType == EditType.Edit || EditType == EditType.New);

            // Registering the New button makes it do a full postback rather than an asynchronous
            // one.
            if (EditType == EditType.List)
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(((WidgetWithSkin_TextButton)(this._BtnNewClick)));

            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            btnSave.Command += new CommandEventHandler(this.btnSave_Command);
            _DistribDestinationGridview.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(_DistribDestinationGridview_RowDataBound);

            if (Request.QueryString["DistribDestID"] != null)
            {
                // Only a 36-character value is parsed, so "-1" used for new entries leaves the ID
                // as Guid.Empty; a 36-character string that is not a valid GUID still throws here.
                if (Request.QueryString["DistribDestID"].Length == 36)
                    _DistribDestinationID = new Guid(Request.QueryString["DistribDestID"]);

                // In Edit and Delete mode the single entry is built from the parsed ID.
                if (EditType == EditType.Edit || EditType == EditType.Delete)
                {
                    _DistribDestination = new List<FileShare>();
                    _DistribDestination.Add(new FileShare(_DistribDestinationID, FileShareType.DistributionNumber, mCommunicationSystem));
                    // This assignment runs DataBind, which hands _DistribDestination[0] to
                    // FileShareCtrl1.
                    this.DataSource = _DistribDestination;
                }
                else if (EditType == EditType.New)
                {
                    _DistribDestination = new List<FileShare>();
                    _DistribDestination.Add(new FileShare(mCommunicationSystem));
                    // A fresh ID is assigned so the duplicate check, which skips entries with the
                    // same FileShareID, does not treat the new entry as itself.
                    _DistribDestination[0].FileShareID = Guid.NewGuid();
                    _DistribDestination[0].EntityID = SmartConfigSet.SmartScanService.ScanTemplateID;
                    _DistribDestination[0].FileShareType = (int)FileShareType.DistributionNumber;
                    // In New mode DataBind gives FileShareCtrl1 its own new FileShare with another
                    // fresh ID, not this list entry.
                    this.DataSource = _DistribDestination;
                }
                else
                {
                    // This branch covers list mode with a DistribDestID present; OnPreRender
                    // rebinds only when the query value is absent.
                    this.DataSource = FileShare.GetByEntityID(ConfigSetID, FileShareType.DistributionNumber, mCommunicationSystem);
                }

                // btnSave_Command reads this argument to choose between Save and Delete.
                if (EditType == EditType.Edit || EditType == EditType.New)
                    btnSave.CommandArgument = "SAVE";
                else if (EditType == EditType.Delete)
                {
                    btnSave.CommandArgument = "DELETE";
                    btnSave.Text = getString("SDE_CONFIRM");
                }
            }
        }

        private void _CustomValidator_ServerValidate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
        {
            if (EditType == EditType.Edit || EditType == EditType.New)
            {
                // GetValues copies the form fields into FileShareCtrl1.FileShare before
                // comparison, so the duplicate check sees the user's edits rather than the loaded
                // values.
                GetValues();

                if ((this.DistribAlreadyExists()))
                {
                    args.IsValid = false;
                    _CustomValidator.Text = genErrorText(getString("SDE_DUPLICATE_ENTRY_ALREADY"), Obrefen.CWW.CWWLib.IconType.ERROR);
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The headers are set by column position, so reordering the grid's columns in markup
            // moves these labels.
            _DistribDestinationGridview.Columns[2].HeaderText = getString("SDE_REPOSITORY");
            _DistribDestinationGridview.Columns[3].HeaderText = getString("SDE_DOCUMENT_PATH");
            _LbDeleteConfirm.Text = genErrorText(getString("SDE_CONFIRM_DELETE_DISTRIBUTION"), Obrefen.CWW.CWWLib.IconType.INFORMATION);

            base.OnPreRender(e);

            // Without a DistribDestID in the query string the list view is rebound from the
            // template's current destination list each render.
            if (Request.QueryString["DistribDestID"] == null)
                DataSource = SmartConfigSet.SmartScanService.ScanTemplate.DistribDestinationList;
        }

        /// <summary>
        /// Builds the edit and delete links for each row; header and footer rows are skipped by the
        /// RowType check.
        /// </summary>
        private void _DistribDestinationGridview_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            // The current path is passed as ReturnURL; query lookups in ASP.NET ignore case, so
            // the "ReturnUrl" reads elsewhere find it.
            String RtnUrl = "&ReturnURL=" + this.Page.Request.Path;
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The cast requires the grid to be bound to FileShare items, as DataBind does with
                // _DistribDestination.
                String rowId = ((FileShare)e.Row.DataItem).FileShareID.ToString();
                StyledButton _BtnEdit = e.Row.FindControl("_BtnEdit") as StyledButton;
                StyledButton _BtnDelete = e.Row.FindControl("_BtnDelete") as StyledButton;

                // Convert.ToBoolean returns false for a missing NextDM and throws for a value
                // other than "true" or "false".
                if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    sb.Append("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?ConfigSetID=" + ConfigSetID.ToString()
                                   + "&DistribDestID={0}&EditType={1}&ScanTemplateMode={2}" + "&NextDM=true"
                                   + RtnUrl);
                }
                else
                {
                    sb.Append("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?ConfigSetID=" + ConfigSetID.ToString()
                                   + "&DistribDestID={0}&EditType={1}&ScanTemplateMode={2}"
                                   + RtnUrl);
                }

                // Both links share the template; only the EditType placeholder differs, so each
                // row gets the same ID and mode with Edit or Delete.
                _BtnEdit.NavigateUrl = String.Format(sb.ToString(), rowId, ((int)EditType.Edit).ToString(), ((int)ScanTemplateMode.Distribution).ToString());
                _BtnDelete.NavigateUrl = String.Format(sb.ToString(), rowId, ((int)EditType.Delete).ToString(), ((int)ScanTemplateMode.Distribution).ToString());

                // Registered for full postbacks like the New button.
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnEdit);
                ScriptManager.GetCurrent(Page).RegisterPostBackControl(_BtnDelete);
            }
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Plain access to the list, without the GetValues call or rebinding that DataSource
        /// performs.
        /// </summary>
        public List<FileShare> DistribDestination
        {
            get { return _DistribDestination; }
            set { _DistribDestination = value; }
        }

        public List<FileShare> DataSource
        {
            get
            {
                // Reading DataSource has the side effect of pushing form values into the edited
                // file share.
                GetValues();
                return _DistribDestination;
            }
            set
            {
                _DistribDestination = value;

                // Each assignment rebinds at once, so OnInit and OnPreRender each trigger a bind.
                this.DataBind();
            }
        }

        /// <summary>
        /// Returns true if any entry in the reloaded list matches; the loop does not stop early.
        /// For example, an existing alias " Scans" with path "/docs" matches an edited alias
        /// "scans" with path "/DOCS" when protocol and address are equal and the IDs differ.
        /// </summary>
        private bool DistribAlreadyExists()
        {
            bool rtn = false;

            // The list is reloaded so entries saved elsewhere since this page loaded are included
            // in the comparison.
            SmartConfigSet.SmartScanService.ScanTemplate.ReloadDistribDestList();

            foreach (FileShare fs in SmartConfigSet.SmartScanService.ScanTemplate.DistribDestinationList)
            {
                // With no FileShare in the editor, as in list mode, nothing matches and the result
                // is false.
                if (FileShareCtrl1.FileShare != null)
                {
                    // Alias and path compare case-insensitively, alias also ignoring surrounding
                    // spaces, while protocol and address must match exactly; an entry with the
                    // same ID is the one being edited and is not a duplicate.
                    if (fs.AliasNameValue.ToUpper().Trim() == FileShareCtrl1.FileShare.AliasNameValue.ToUpper().Trim()
                        && fs.ProtocolValue == FileShareCtrl1.FileShare.ProtocolValue
                        && fs.IPAddressOrDNSNameValue == FileShareCtrl1.FileShare.IPAddressOrDNSNameValue
                        && fs.PathValue.ToUpper() == FileShareCtrl1.FileShare.PathValue.ToUpper()
                        && fs.FileShareID != FileShareCtrl1.FileShare.FileShareID)
                    {
                        rtn = true;
                    }
                }
            }

            return rtn;
        }

        private void btnSave_Command(object sender, CommandEventArgs e)
        {
            // Copies the form again so the FileShare that is saved or deleted holds the current
            // edits.
            GetValues();
            // Page.IsValid reflects the duplicate validator, so a duplicate entry is neither saved
            // nor deleted and the user stays on the page.
            if (this.Page.IsValid)
            {
                if (((string)e.CommandArgument) == "SAVE")
                    FileShareCtrl1.FileShare.Save();
                else if (((string)e.CommandArgument) == "DELETE")
                    FileShareCtrl1.FileShare.Delete();

                // The reload makes the template's list reflect the save or delete before leaving
                // the page.
                SmartConfigSet.SmartScanService.ScanTemplate.ReloadDistribDestList();

                // The redirect happens only for a local ReturnUrl; otherwise the request completes
                // on this page without navigating.
                if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
                {
                    if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                    {
                        // "?ConfigSetID=" is appended directly, so the ReturnUrl must carry no
                        // query string of its own; the Request.Path values set by this control
                        // have none.
                        Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString()
                                                   + "&SelectedTab=3" + "&SelectedSubTab=9" + "&SelectedSubTabGroup=7&NextDM=true");
                    }
                    else
                    {
                        Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString()
                                                   + "&SelectedTab=8");
                    }
                }
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
                return false;
            // A leading "//" or "/\" is rejected because browsers treat it as a host-relative
            // address on another site.
            if (url[0] == '/')
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            if (url.Length > 1 && url[0] == '~' && url[1] == '/')
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\');
            return false;
        }

        /// <summary>
        /// Nothing is saved and no validation is checked; with a missing or non-local ReturnUrl the
        /// click does nothing.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsLocalUrl(Request.QueryString["ReturnUrl"]))
            {
                if (Convert.ToBoolean(Request.QueryString["NextDM"]))
                {
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString()
                                               + "&SelectedTab=3" + "&SelectedSubTab=9" + "&SelectedSubTabGroup=7&NextDM=true");
                }
                else
                {
                    Response.Redirect(Request.QueryString["ReturnUrl"].ToString() + "?ConfigSetID=" + ConfigSetID.ToString()
                                               + "&SelectedTab=8");
                }
            }
        }

        private void _BtnNewClick_Click(object sender, System.EventArgs e)
        {
            // OnEditChange has no null check, so clicking New throws unless a handler is attached.
            OnEditChange(this, System.EventArgs.Empty);
            // Sends the current page path so the edit page can come back here after saving.
            String RtnUrl = "&ReturnURL=" + this.Page.Request.Path;
            if (Convert.ToBoolean(Request.QueryString["NextDM"]))
            {
                Response.Redirect("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?DistribDestID=-1&ConfigSetID=" + ConfigSetID.ToString()
                                               + "&EditType=" + ((int)EditType.New).ToString() + "&ScanTemplateMode=" + ((int)ScanTemplateMode.Distribution).ToString() + "&NextDM=true"
                                               + RtnUrl);
            }
            else
            {
                Response.Redirect("~/Devices/ConfigSets/ScanService/ScanTemplate/ScanTemplateEdit.aspx?DistribDestID=-1&ConfigSetID=" + ConfigSetID.ToString()
                                               + "&EditType=" + ((int)EditType.New).ToString() + "&ScanTemplateMode=" + ((int)ScanTemplateMode.Distribution).ToString()
                                               + RtnUrl);
            }
        }

        /// <summary>
        /// Binds the grid only in list mode; in the other modes it sets the editor's FileShare
        /// instead.
        /// </summary>
        public override void DataBind()
        {
            if (EditType == EditType.List)
            {
                _DistribDestinationGridview.DataSource = _DistribDestination;
                _DistribDestinationGridview.DataBind();
            }
            else if (EditType == EditType.New)
                FileShareCtrl1.FileShare = new FileShare(Guid.NewGuid(), FileShareType.DistributionNumber, mCommunicationSystem);
            else if (EditType == EditType.Edit || EditType == EditType.Delete)
                FileShareCtrl1.FileShare = _DistribDestination[0];
        }

        /// <summary>
        /// Sets the entity ID and the distribution type before FileShareCtrl1.GetValues reads the
        /// form, so every saved entry belongs to the current template; without a FileShare, as in
        /// list mode, nothing happens.
        /// </summary>
        public override void GetValues()
        {
            if (FileShareCtrl1.FileShare != null)
            {
                FileShareCtrl1.FileShare.EntityID = SmartConfigSet.SmartScanService.ScanTemplateID;
                FileShareCtrl1.FileShare.FileShareType = ((int)FileShareType.DistributionNumber);
                FileShareCtrl1.GetValues();
            }
        }

        #endregion Methods
    }
}
