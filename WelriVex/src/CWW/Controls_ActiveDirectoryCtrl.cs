using System;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib;
using System.DirectoryServices;
using MimeZo.Services.API.Client.Models;
using Obrefen.Security;
using System.Text;
using ButtonType = Obrefen.Gardetra.WidgetsServerControls.ButtonType;

namespace Obrefen.CWW
{
    /// <summary>
    /// Web Forms control for browsing directory containers and collecting the ones to import users
    /// from. The included containers travel between requests in _HidIncluded as "|name$$path"
    /// entries, and the browse state travels in view state.
    /// </summary>
    public class Controls_ActiveDirectoryCtrl : CWWBaseControl
    {
        #region Web Designer Attributes
        protected System.Web.UI.ScriptManager mScriptManager;
        protected CustomValidator _CustomValidator;
        protected StyledLabel StyledLabel1;
        protected UpdatePanel InsertEmployeeUpdatePanel;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected StyledLabel StyledLabel2;
        protected CustomValidator validManualDirectoryEntry;
        protected TextBox _TxtManualDirectoryEntry;
        protected StyledButton mButtonManualEntry;
        protected StyledLabel StyledLabel3;
        protected CustomValidator validAvailableDirectories;
        protected HiddenField _HidIncluded;
        protected ListBox _LstAvail;
        protected StyledButton mButtonAvalaibleDirectory;
        protected StyledLabel StyledLabel4;
        protected RadioButton mRadioButtonAll;
        protected StyledLabel mAllContainersText;
        protected StyledLabel mFormattedPathForDisplay;
        protected StyledLabel mSelectedActiveDirectoryPath;
        protected RadioButton mRadioButtonSelect;
        protected StyledLabel mSelectedContainersText;
        protected StyledButton mStyledButtonUp;
        protected BoundBox mBoundBoxAvailableContainers;
        protected BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table mTableAvailableContainers;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected StyledLabel StyledLabel7;
        protected StyledButton StyledButton3;
        protected StyledLabel StyledLabel8;
        protected StyledLabel mAvalaibleContainerWarning;
        protected StyledButton mStyledButtonAdd;
        protected StyledLabel StyledLabel9;
        protected ListBox _LstIncluded;
        protected global::System.Web.UI.WebControls.Table Table5;
        protected StyledButton StyledButton5;
        protected StyledButton StyledButton6;
        #endregion

        public event EventHandler OnOpenActiveDirectory;
        /// <summary>
        /// Required field validator
        /// </summary>
        public CustomValidator CustomValidator
        {
            get { return _CustomValidator; }
            set { _CustomValidator = value; }
        }


        /// <summary>
        /// the selected or included domain group enteries
        /// </summary>
        public List<CustomerImportLdapServer> LdapServers
        {
            // Rebuilt from _HidIncluded on every read, so the value reflects what the client
            // posted back. A set is ignored.
            get { return getSelectedLdapServers(); }
            // Assignments are discarded on purpose. The server list is derived only from the
            // included containers.
            set { }
        }
        /// <summary>
        /// Method to set, return the customer import ldap container object
        /// </summary>
        private IList<CustomerImportLdapContainer> mLdapContainers;
        public IList<CustomerImportLdapContainer> LdapContainers
        {
            get { return mLdapContainers; }
            set { mLdapContainers = value; }
        }

        /// <summary>
        /// Method to set, return the avaliable domain model list
        /// </summary>
        public IList<ActiveDirectoryEntityModel> ActiveDirectoryEntityModelList
        {
            // The listing has to live in view state. The container table is built dynamically and
            // must be recreated on each postback before its button click events can fire.
            get { return ViewState["ActiveDirectoryEntityList"] as IList<ActiveDirectoryEntityModel>; }
            set { ViewState["ActiveDirectoryEntityList"] = value; }
        }
        public string SelectedActiveDirectoryPath
        {
            get { return ViewState["SelectedActiveDirectoryPath"] as string; }
            // Writing this property also updates the label, so the view state and the display stay
            // in step.
            set {
                ViewState["SelectedActiveDirectoryPath"] = value;
                mSelectedActiveDirectoryPath.Text = value;
            }
        }
        public string formattedPathForDisplay
        {
            get { return ViewState["formattedPathForDisplay"] as string; }
            set {
                ViewState["formattedPathForDisplay"] = value;
                mFormattedPathForDisplay.Text = value;
            }
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // On a postback the dynamic Open buttons are rebuilt during load. Without that,
                // styledButton_Click would never be raised for a button created on the previous
                // request.
                if (Page.IsPostBack)
                {
                    LoadAvalaibleDirectory(ActiveDirectoryEntityModelList);
                    // This parses the posted hidden field before any click handler runs, so the
                    // handlers see the current selection.
                    mLdapContainers = getSelectedLdapContainers();
                }
                else
                {
                    // The domain list is bound only on the first request. After that, the ListBox
                    // keeps its items in view state.
                    LoadLdapServers();
                }
            }
            catch (DirectoryServicesCOMException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);         
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            // These are attached again on every load because handlers are not kept between
            // requests.
            mButtonManualEntry.Click += new System.EventHandler(mButtonManualEntry_Click);
            mStyledButtonUp.Click += new EventHandler(mStyledButtonUp_Click);
            mButtonAvalaibleDirectory.Click += new EventHandler(mButtonAvalaibleDirectory_Click);
        }

        protected override void OnPreRender(EventArgs e)
        {      
            try
            {
                if (Page.IsPostBack)
                {
                    // This rebuilds the table a second time, because a click handler may have
                    // replaced ActiveDirectoryEntityModelList after OnLoad ran.
                    LoadAvalaibleDirectory(ActiveDirectoryEntityModelList);
                    // Both radio buttons stay disabled until some path has been opened and
                    // formatted.
                    mRadioButtonSelect.Enabled = !String.IsNullOrEmpty(formattedPathForDisplay);
                    mRadioButtonAll.Enabled = !String.IsNullOrEmpty(formattedPathForDisplay);
                    CheckBox1.Checked = false;
                }
                // This runs on the first request too. mLdapContainers must already be set by then,
                // or the foreach throws on null.
                loadSelectedLdapContainers(mLdapContainers);
            }
            catch (DirectoryServicesCOMException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            catch (NotSupportedException ex)
            {
                ErrorLog.getInstance().logError(ex.Message);
            }
            base.OnPreRender(e);
        }
        private void loadSelectedLdapContainers(IList<CustomerImportLdapContainer> ldapContainers)
        {
            StringBuilder include = new StringBuilder();
            foreach (CustomerImportLdapContainer ldap in ldapContainers)
            {
                try
                {
                    _LstIncluded.Items.Add(
                        new ListItem(SanitizerCenter.GetSafeHtmlFragment(ldap.ContainerName), SanitizerCenter.GetSafeHtmlFragment(ldap.ContainerPath)));
                    // The hidden field is rebuilt from the raw values while the list shows
                    // sanitized ones. A name or path that contains "|" or "$$" will split wrongly
                    // when it is read back.
                    include.Append("|" + ldap.ContainerName + "$$" + ldap.ContainerPath);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
            }
            // The string is escaped before it goes out to the client; getSelectedLdapServers and
            // getSelectedLdapContainers unescape it before splitting.
            _HidIncluded.Value = MimeZo.SecurityProvider.SecurityCommon.Escape(include.ToString());
        }
        private void LoadLdapServers()
        {
            _LstAvail.DataSource = DomainGroups.GetDomainsAD();
            _LstAvail.DataTextField = "key";
            _LstAvail.DataValueField = "key";
            _LstAvail.DataBind();
            // Selecting the first domain ensures mButtonAvalaibleDirectory_Click has a
            // SelectedItem. With no domains the button is disabled instead.
            if (_LstAvail.Items.Count > 0)
            {
                _LstAvail.SelectedIndex = 0;
            }
            else
            {
                mButtonAvalaibleDirectory.Enabled = false;
            }
        }
        private void LoadAvalaibleDirectory(IList<ActiveDirectoryEntityModel> value)
        {
            // A null model and an empty list show different warnings. The text is a resource key,
            // not a translated string.
            if (value == null)
            {
                mTableAvailableContainers.Visible = false;
                mAvalaibleContainerWarning.Visible = true;
                mAvalaibleContainerWarning.Text = "SDE_ACTIVE_DIRECTORY_COULD";
                return;
            }
            else if (value.Count == 0)
            {
                mTableAvailableContainers.Visible = false;
                mAvalaibleContainerWarning.Visible = true;
                mAvalaibleContainerWarning.Text = "SDE_NO_DATA_DISPLAY";
                return;
            }

            mTableAvailableContainers.Visible = true;
            mAvalaibleContainerWarning.Visible = false;

            // Counting down to 1 removes every dynamic row but keeps row 0, which is treated as
            // the header.
            for (int i = mTableAvailableContainers.Rows.Count - 1; i > 0; i--)
            {
                mTableAvailableContainers.Rows.RemoveAt(i);
            }
            int buttonNumber = 0;
            foreach (ActiveDirectoryEntityModel entity in value)
            {

                //delete sub item string and path
                TableRow row = new TableRow();
                CheckBox deleteSubItem = new CheckBox();
                deleteSubItem.Attributes.Add("entityPath", entity.EntityPath);
                deleteSubItem.Attributes.Add("entityName", entity.EntityName);

                StyledButton styledButton = new StyledButton("SDE_OPEN");
                styledButton.Type = ButtonType.Standard;
                styledButton.TypeIconImage = ButtonTypeIconImage.Open;
                // The entity path is carried in the button's JavaScript property.
                // styledButton_Click reads it back from there as the path to open.
                styledButton.JavaScript = entity.EntityPath;
                // The counter keeps IDs unique within the table. The IDs must be the same on each
                // rebuild so the posted click maps back to the right button.
                styledButton.ID = "mStyledButton" + this.ID + buttonNumber++;
                // Nothing in this control reads the "entityPath"/"entityName" attributes on the
                // check box.
                styledButton.Click += new EventHandler(styledButton_Click);

                StyledLabel entryInformation = new StyledLabel(entity.EntityName);

                TableCell tableCell = new TableCell();
                tableCell.Controls.Add(deleteSubItem);

                row.Cells.Add(tableCell);
                tableCell = new TableCell();
                tableCell.Controls.Add(styledButton);
                row.Cells.Add(tableCell);

                tableCell = new TableCell();
                tableCell.Controls.Add(entryInformation);
                row.Cells.Add(tableCell);

                mTableAvailableContainers.Rows.Add(row);
            }

        }
        private void paintAvalaibleContainers(string path, bool combine)
        {
            formattedPathForDisplay = formatPathForDisplay(path);
            // When opening a child container (combine true), the "all containers" caption keeps
            // the text it already had.
            if (!combine)
            {
                mAllContainersText.Text = getString("SDE_ALL_CONTAINERS_DIRECTORY") + " " + formattedPathForDisplay;
            }
            mSelectedContainersText.Text = getString("SDE_SELECTED_CONTAINERS_IN") + " " + formattedPathForDisplay;
        }

        // manually entry clicked.
        private void mButtonManualEntry_Click(object sender, System.EventArgs e)
        {
            // An empty entry is ignored. Nothing is validated, and the Add button is not enabled.
            if (_TxtManualDirectoryEntry.Text.Length == 0)
            {
                return;
            }
            mStyledButtonAdd.Enabled = true;
            // Without a subscriber nothing changes, because the subscriber is what loads the
            // listing.
            if (OnOpenActiveDirectory != null)
            {
                SelectedActiveDirectoryPath = "LDAP://" + _TxtManualDirectoryEntry.Text;
                // The path is stored before it is validated, so a rejecting call that throws
                // leaves the new value already in view state.
                MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(SelectedActiveDirectoryPath, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.LandingPage);

                paintAvalaibleContainers(_TxtManualDirectoryEntry.Text, false);
                OnOpenActiveDirectory(this, e);
            }
        }

        // up button click
        private void mStyledButtonUp_Click(object sender, EventArgs e)
        {
            if (OnOpenActiveDirectory != null)
            {
                if (String.IsNullOrEmpty(SelectedActiveDirectoryPath))
                {
                    return;
                }
                string path = getPathParent(SelectedActiveDirectoryPath);
                // getPathParent returns its input unchanged when the path has no CN or OU part. An
                // equal result means the path is already at the top, so there is nothing to do.
                if (SelectedActiveDirectoryPath.CompareTo(path) == 0)
                {
                    return;
                }
                SelectedActiveDirectoryPath = path;
                paintAvalaibleContainers(SelectedActiveDirectoryPath, false);

                OnOpenActiveDirectory(this, e);
            }
        }

        // avaliable directory button
        private void mButtonAvalaibleDirectory_Click(object sender, EventArgs e)
        {
            string ldapEntry = "";
            mStyledButtonAdd.Enabled = true;
            // This throws if nothing is selected. LoadLdapServers preselects index 0 only on the
            // first load.
            ldapEntry = _LstAvail.SelectedItem.Text;
            if (OnOpenActiveDirectory != null)
            {
                paintAvalaibleContainers(ldapEntry, false);
                SelectedActiveDirectoryPath = "LDAP://" + ldapEntry;
                OnOpenActiveDirectory(this, e);
            }
        }

        // dynimical generated button
        private void styledButton_Click(object sender, EventArgs e)
        {
            StyledButton button = sender as StyledButton;
            if (OnOpenActiveDirectory != null)
            {
                if (button != null)
                {
                    paintAvalaibleContainers(button.JavaScript, true);
                    SelectedActiveDirectoryPath = button.JavaScript;
                }
                OnOpenActiveDirectory(this, e);
            }

        }

        /// <summary>
        /// Get ther selected domain group enteries
        /// </summary>
        private List<CustomerImportLdapServer> getSelectedLdapServers()
        {
            List<CustomerImportLdapServer> ldapServers = new List<CustomerImportLdapServer>();
            IList<string> domains = new List<string>();
            _LstIncluded.Items.Clear();
            foreach (string item in MimeZo.SecurityProvider.SecurityCommon.UnEscape(_HidIncluded.Value).Split('|'))
            {
                if (String.IsNullOrEmpty(item))
                {
                    continue;
                }
                try
                {
                    // The server is the text before the first '/' of the container name. A name
                    // without '/' makes Substring throw ArgumentOutOfRangeException, and that
                    // entry is skipped.
                    string server = item.Split(new string[] { "$$" }, StringSplitOptions.None)[0];
                    server = server.Substring(0, server.IndexOf('/'));
                    // Each server is added once, even when several of its containers are included.
                    if (domains.Contains(server))
                    {
                        continue;
                    }
                    domains.Add(server);
                    CustomerImportLdapServer ldapServer = new CustomerImportLdapServer();
                    ldapServer.LdapServerName = server;
                    // The port is fixed at 389, the standard LDAP port.
                    ldapServer.LdapServerPort = 389;
                    ldapServers.Add(ldapServer);
                }
                catch (NotSupportedException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
            }
            return ldapServers;
        }

        /// <summary>
        /// Get the selected domain entries
        /// </summary>
        private IList<CustomerImportLdapContainer> getSelectedLdapContainers()
        {
            IList<CustomerImportLdapContainer> ldapContainers = new List<CustomerImportLdapContainer>();
            _LstIncluded.Items.Clear();
            foreach (string item in MimeZo.SecurityProvider.SecurityCommon.UnEscape(_HidIncluded.Value).Split('|'))
            {
                if (String.IsNullOrEmpty(item))
                {
                    continue;
                }
                try
                {
                    string[] data = item.Split(new string[] { "$$" }, StringSplitOptions.None);
                    string containerName = data[0];
                    CustomerImportLdapContainer ldapContainer = new CustomerImportLdapContainer();
                    ldapContainer.ContainerName = containerName;
                    // An entry without "$$" has no data[1]. That throws IndexOutOfRangeException,
                    // which none of the catches handle.
                    ldapContainer.ContainerPath = data[1];
                    ldapContainers.Add(ldapContainer);
                }
                catch (ArgumentException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
                catch (NotSupportedException ex)
                {
                    ErrorLog.getInstance().logError(ex.Message);
                }
            }
            return ldapContainers;
        }

        /// <summary>
        /// return the parent path, evaluate if the path is root path 
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string getPathParent(string path)
        {
            // This is a plain substring search, so "CN" or "OU" inside a value also matches. A
            // match at index 0 counts as not found by the checks below.
            int cn = path.IndexOf("CN");
            int ou = path.IndexOf("OU");
            int position = 0;
            if (cn < 0 && ou < 0)
            {
                return path;
            }
            else if (cn > 0 && ou < 0)
            {
                position = cn;
            }
            else if (cn < 0 && ou > 0)
            {
                position = ou;
            }
            else if (cn > 0 && ou > 0)
            {
                // The earliest RDN is taken, which is the leftmost and therefore the innermost
                // one.
                position = ou < cn ? ou : cn;
            }

            string value = path.Substring(position, path.IndexOf(',') - position + 1);
            path = path.Replace(value, "");
            cn = path.LastIndexOf("CN");
            ou = path.IndexOf("OU");
            if (cn > 0 || ou > 0)
            {
                return path;
            }
            else
            {
                return path.Substring(0, path.IndexOf("/DC"));
            }
        }

        protected string formatPathForDisplay(string path)
        {
            string formatted = "";
            int cn = path.IndexOf("CN");
            int ou = path.IndexOf("OU");
            int position = 0;
            if (cn < 0 && ou < 0)
            {
                if (path.LastIndexOf("//") < 0) 
                {
                    return path;
                }
                else
                {
                    return path.Substring(path.LastIndexOf("//") + 2);
                }
            }
            else if (cn > 0 && ou < 0)
            {
                position = cn;
            }
            else if (cn < 0 && ou > 0)
            {
                position = ou;
            }
            else if (cn > 0 && ou > 0)
            {
                // Unlike getPathParent, this picks the later of the two matches.
                position = ou > cn ? ou : cn;
            }
            
            
            formatted = path.Substring(path.LastIndexOf("//") + 2, position - path.LastIndexOf("//") - 3);
            // The three-character prefix is stripped from each RDN and the order is reversed,
            // which gives "h/B/A" in the example above. This assumes every item starts with "XX=".
            string[] items = path.Substring(position, path.IndexOf("DC") - position - 1).Split(',');
            string value = "/";
            string reversedPath = "";
            foreach (string item in items)
            {
                reversedPath = value + item.Substring(3) + reversedPath;
            }
            formatted = formatted + reversedPath;
            return formatted;
        }
    }
}
