namespace Obrefen.CWW
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Linq;

    using Obrefen.CWW.CWWLib;
    using static Obrefen.CWW.Discovery.XrxDiscovery;
    using MimeZo.SecurityProvider;
    using Obrefen.Gardetra.WidgetsServerControls;
    using MimeZo.Logging;
    using Common = Obrefen.CWW.CWWLib.Common;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

    /// <summary>
    /// User control for building a list of servers, either typed by hand or picked from computers
    /// known in a domain. Hosting pages hook the AddServer, DeleteServer and ShowComputers events
    /// to veto or act on each change.
    /// </summary>
    public class addServerBox : CWWBaseControl
    {
        protected Panel messagePanel;
        protected StyledLabel displayMessage;
        protected Panel pleaseWaitPanel;
        protected StyledLabel pleaseWaitlabel;
        protected ActivityIndicator ActivityIndicator1;
        protected BoundBox addServerBoxBoundbox;
        protected BoundBox_Head Boundbox_head1;
        protected BoundBox_Body Boundbox_body1;
        protected Table Table1;
        protected Table Table2;
        protected StyledLabel Styledlabel1;
        protected TextBox txtManualComputersEntry;
        protected CustomValidator validManualComputerEntry;
        protected StyledButton imageButtonManualAdd;
        protected CustomValidator validButtonManual;
        protected StyledLabel Styledlabel2;
        protected DropDownList ddlDomains;
        protected StyledButton btnShowComputers;
        protected StyledLabel Styledlabel3;
        protected ListBox lstAvailableComputers;
        protected CustomValidator validAvailableComputers;
        protected Table Table3;
        protected TableRow trAddAll;
        protected StyledButton Styledbutton4;
        protected StyledButton imageButtonAvailableAdd;
        protected CustomValidator validButtonAvailableAdd;
        protected StyledButton imageButtonIncludedDelete;
        protected TableRow trDeleteAll;
        protected StyledButton Styledbutton5;
        protected Table Table4;
        protected StyledLabel Styledlabel4;
        protected ListBox lstSelectedComputers;
        protected CustomValidator validSelectedComputers;
        protected BoundBox_Foot Boundbox_foot1;
        protected BoundBox_Foot_Note Boundbox_foot_note1;
        protected BoundBox_Foot_Note Boundbox_foot_note2;

        /// <summary>
        /// Reading returns the live item collection, so callers that change it change the list box.
        /// Setting clears the list first and then adds every item from the given collection.
        /// </summary>
        public ListItemCollection SelectedComputers
        {
            get
            {
                return this.lstSelectedComputers.Items;
            }

            set
            {
                this.lstSelectedComputers.Items.Clear();

                foreach (ListItem item in value)
                {
                    this.lstSelectedComputers.Items.Add(item);
                }
            }
        }

        public bool AvailableListMulitpleSelect
        {
            get
            {
                return this.lstAvailableComputers.SelectionMode == ListSelectionMode.Multiple;
            }
            set
            {
                if (value)
                {
                    this.lstAvailableComputers.SelectionMode = ListSelectionMode.Multiple;
                }
                else
                {
                    this.lstAvailableComputers.SelectionMode = ListSelectionMode.Single;
                }
            }
        }

        public bool SelectedListMulitpleSelect
        {
            get
            {
                return this.lstSelectedComputers.SelectionMode == ListSelectionMode.Multiple;
            }
            set
            {
                if (value)
                {
                    this.lstSelectedComputers.SelectionMode = ListSelectionMode.Multiple;
                }
                else
                {
                    this.lstSelectedComputers.SelectionMode = ListSelectionMode.Single;
                }
            }
        }

        public int RowsShown
        {
            get
            {
                return this.lstAvailableComputers.Rows;
            }
            set
            {
                this.lstAvailableComputers.Rows = value;
                // The selected list is always drawn nine rows taller than the available list. For
                // example, RowsShown = 6 gives the selected list 15 rows.
                this.lstSelectedComputers.Rows = value + 9;
            }
        }

        /**
         * Inform user about usage of the server box. Setting the note text shows the note box
         */
        [SuppressMessage("Microsoft.Design", "CA1062:Arguments of externally visible methods should be tested against null", Justification = "No easy way to save this")]
        public string NoteText
        {
            set
            {
                // Setting the text also makes the footer visible, so a note cannot be shown
                // without its box.
                WidgetWithSkin_Text widget = (WidgetWithSkin_Text)(this.Boundbox_foot_note2);
                widget.Text = value;
                this.Boundbox_foot1.Visible = true;
            }
        }

        public string SelectedDomain
        {
            get { return this.ddlDomains.SelectedValue; }
        }

        public bool ShowMoveAllButtons
        {
            set
            {
                trAddAll.Visible = value;
                trDeleteAll.Visible = value;
            }
        }

        public string DisplayMessage
        {
            set
            {
                StyledLabel widget = (StyledLabel)(displayMessage);
                widget.Text = value;
                // The panel is hidden for null or empty text, so setting an empty message also
                // clears the display.
                this.messagePanel.Visible = String.IsNullOrEmpty(value) ? false : true;
            }
        }

        public bool DisplayTaskInProgress
        {
            set { this.pleaseWaitPanel.Visible = value; }
        }

        public BoundBox BoundBoxControl { get { return addServerBoxBoundbox; } }
        public StyledButton AddManualButton { get { return imageButtonManualAdd; } }
        public StyledButton ShowComputersButton { get { return btnShowComputers; } }
        public StyledButton AddButton { get { return imageButtonAvailableAdd; } }
        public StyledButton DeleteButton { get { return imageButtonIncludedDelete; } }
        public ListBox SelectedComputersListbox { get { return lstSelectedComputers; } }
        public DropDownList DomainsDropDownList { get { return ddlDomains; } }
        public ListBox AvailableComputersListbox { get { return lstAvailableComputers; } }
        
        /// <summary>
        /// A handler returns false to stop the entry being added. The validator is passed so that
        /// the handler can set its own error message.
        /// </summary>
        public delegate bool AddServerDelegate(string strEntry, CustomValidator validator);

        public event AddServerDelegate AddServer;

        public delegate bool DeleteServerDelegate(int serverID);

        public event DeleteServerDelegate DeleteServer;

        public delegate bool ShowComputersDelegate(string domainName, CustomValidator validator);

        public event ShowComputersDelegate ShowComputers;

        /**
         * Called when the control is loaded. Setup the control.
         */
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so domain and computer lists that are rebuilt
            // on a postback come only from the domain change handler.
            if (!this.Page.IsPostBack)
            {
                Setup_Control();
                // The err value is used as a string key for lookup. It is not displayed as raw
                // text.
                if (Request.QueryString["err"] != null)
                {
                    StyledLabel widget = (StyledLabel)(this.displayMessage);
                    widget.Text = this.genErrorText(this.getString(this.Request.QueryString["err"]), IconType.Error);
                }
            }
        }
        
        #region Setup functions

        /**
         * Set all the elements in the control according to what was passed in
         */
        private void Setup_Control()
        {
            // Add the domains names to the domain drop-down list
            SortedList addedDomains = new SortedList();
            string domainName;
            Obrefen.CWW.Discovery.ComputerDiscovery.CompDomainsCollection compDomains;
            bool useNonRoutableNetworks;

            // Fills compDomains from the discovery settings. The non-routable flag is read here
            // but not used on this page.
            Obrefen.CWW.CWWLib.Common.getDiscovery().GetCompDiscProperties(out compDomains, out useNonRoutableNetworks);

            // SortedList keys are unique and sorted, so the drop-down comes out in alphabetical
            // order. A duplicate or null name throws, and the name is logged and skipped.
            for (int i = 0; i < compDomains.Count; i++)
            {
                domainName = compDomains[i].DomainName;
                try
                {
                    addedDomains.Add(domainName, domainName);
                }
                catch (ArgumentNullException ane)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(" Duplicate domain name: " + ane.ToString());
                }
                catch (ArgumentException ae)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(" Duplicate domain name: " + ae.ToString());
                }
                catch (NotSupportedException nse)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(" Duplicate domain name: " + nse.ToString());
                }
                catch (OutOfMemoryException oome)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(" Duplicate domain name: " + oome.ToString());
                }
                catch (InvalidOperationException ioe)
                {
                    Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(" Duplicate domain name: " + ioe.ToString());
                }
            }
            this.ddlDomains.Items.Clear();
            for (int i = 0; i < addedDomains.Count; i++)
            {
                domainName = (string)addedDomains.GetKey(i);
                this.ddlDomains.Items.Add(new ListItem(domainName, domainName));
            }
            // Setting index 0 assumes at least one domain was loaded.
            this.ddlDomains.SelectedIndex = 0;

            // The D parameter reselects the domain after a return from the discovery progress
            // page. It is matched by text, and an unknown name leaves the first domain selected.
            if (Request.QueryString["D"] != null)
            {
                ListItem item = this.ddlDomains.Items.FindByText(Request.QueryString["D"]);
                if (item != null)
                {
                    this.ddlDomains.SelectedIndex = this.ddlDomains.Items.IndexOf(item);
                }
            }

            LoadAvailableComputersListBox();
        }

        /// <summary>
        /// Fills up the list of computers available from a domain
        /// </summary>
        public void LoadAvailableComputersListBox()
        {
            this.lstAvailableComputers.Items.Clear();
            // With no domain selected, the available list is left empty.
            if (this.ddlDomains.SelectedIndex >= 0)
            {
                string selectedDomain = this.ddlDomains.Items[this.ddlDomains.SelectedIndex].Text;

                // Add the computers to the Available Computers list
                StringCollection computerNames = Obrefen.CWW.CWWLib.Common.getDiscovery().GetAllComputerNamesInThisDomainFromDbOnly(selectedDomain);

                if (computerNames.Count > 0)
                {
                    SortedList addedComputers = new SortedList();
                    for (int i = 0; i < computerNames.Count; i++)
                    {
                        try
                        {
                            // The Contains check skips duplicates before Add can throw. The
                            // catches remain for null names and other failures, which are logged
                            // and skipped.
                            if (!addedComputers.Contains(computerNames[i]))
                            {
                                addedComputers.Add(computerNames[i], computerNames[i]);
                            }
                        }
                        catch (ArgumentNullException ane)
                        {
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("\naddServer.aspx.cs: LoadAvailableComputersListBox(): Duplicate computer name: " + computerNames[i] + " " + ane.ToString());
                        }
                        catch (ArgumentException ae)
                        {
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("\naddServer.aspx.cs: LoadAvailableComputersListBox(): Duplicate computer name: " + computerNames[i] + " " + ae.ToString());
                        }
                        catch (NotSupportedException nse)
                        {
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("\naddServer.aspx.cs: LoadAvailableComputersListBox(): Duplicate computer name: " + computerNames[i] + " " + nse.ToString());
                        }
                        catch (OutOfMemoryException oome)
                        {
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("\naddServer.aspx.cs: LoadAvailableComputersListBox(): Duplicate computer name: " + computerNames[i] + " " + oome.ToString());
                        }
                        catch (InvalidOperationException ioe)
                        {
                            Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning("\naddServer.aspx.cs: LoadAvailableComputersListBox(): Duplicate computer name: " + computerNames[i] + " " + ioe.ToString());
                        }
                    }

                    for (int i = 0; i < addedComputers.Count; i++)
                    {
                        this.lstAvailableComputers.Items.Add(new ListItem((string)addedComputers.GetKey(i), (string)addedComputers.GetKey(i)));
                    }
                }
            }
        }

        /// <summary>
        /// Redirects to the progress page, which runs discovery and then sends the user back to the
        /// current URL. The tab and action values are carried along so that the caller's context is
        /// restored.
        /// </summary>
        protected void FindComputersInDomain(string domain)
        {
            // Now kick off finding the computers in the domain
            StringBuilder url = new StringBuilder(Page.ResolveUrl("~/Devices/Queues/addServerDomainProgress.aspx?"));
            // The domain is appended without URL encoding, while returnURL is encoded because it
            // contains its own query string.
            url.AppendFormat("D={0}&", domain);
            url.AppendFormat("returnURL={0}&", Server.UrlEncode(Request.RawUrl));
            if (Request.QueryString["tab"] != null)
            {
                url.AppendFormat("tab={0}&", Request.QueryString["tab"]);
            }
            if (Request.QueryString["action"] != null)
            {
                url.AppendFormat("action={0}&", Request.QueryString["action"]);
            }
            // Every segment ends in '&', so removing the last character drops the trailing
            // separator.
            url = url.Remove(url.Length - 1, 1); // remove ending the dangling & or ? char
            Response.Redirect(url.ToString());
        }

        /// <summary>
        /// Check that the input is not empty and not containing invalid characters.
        /// </summary>
        protected void imageButtonManual_onclick(Object sender, EventArgs e)
        {
            // The text is unescaped before it is validated, so the check sees the same characters
            // that are later stored.
            String item = SecurityCommon.UnEscape(this.txtManualComputersEntry.Text.Trim());

            // first take take of Source Code scanning issue.
            if (SecurityCommon.ValidateRequestData(item, SecurityCommon.ObjectDataType.Raw) == true)
            {
                this.validManualComputerEntry.IsValid = true;
                // Input validation
                if (item.Length == 0)
                {
                    this.validManualComputerEntry.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_ENTER"), IconType.Error);
                    this.validManualComputerEntry.IsValid      = false;
                    return;
                }
                else if (Common.isIPAddress(item) && !Obrefen.DotNetLib.Net.Subnet.legalIPAddress(item))
                {
                    this.validManualComputerEntry.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_INVALID_IP_ADDRESS"), IconType.Error);
                    this.validManualComputerEntry.IsValid      = false;
                    return;
                }
                else if (AddServer != null && !AddServer(item, this.validManualComputerEntry))
                {
                    return;
                }
                //Add a computer to the Selected Computers list
                this.lstSelectedComputers.Items.Add(new ListItem(item, item));
                this.txtManualComputersEntry.Text = "";
            }
        }


        /**
         * Handle the Add button click event
         */
        protected void imageButtonAvailableAdd_onclick(Object sender, EventArgs e)
        {
            ListItem availableItem = this.lstAvailableComputers.SelectedItem;
            String item = "";

            // When no item is selected in the Available Computers List Box, fall back to
            // the value posted for the list box
            if (availableItem == null)
            {
                if (this.Request.Form[this.AvailableComputersListbox?.UniqueID] != null)
                    item = this.Request.Form[this.AvailableComputersListbox.UniqueID];

                if (!string.IsNullOrEmpty(item))
                {
                    if (null != this.AvailableComputersListbox?.Items)
                        availableItem = this.AvailableComputersListbox.Items.FindByText(item);
                }
            }

            // Reset before checking, so an error from an earlier click does not persist.
            this.validAvailableComputers.IsValid = true;

            if (availableItem == null)
            {
                this.validAvailableComputers.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECT_ENTRY_ADD"), IconType.Error);
                this.validAvailableComputers.IsValid = false;
                return;
            }

            else if (!this.AvailableListMulitpleSelect)
            {
                if (this.lstSelectedComputers.Items.FindByText(availableItem.Text) != null)
                {
                    this.validButtonAvailableAdd.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SERVER_ALREADY_ADDED1"), IconType.Error);
                    this.validButtonAvailableAdd.IsValid = false;
                    return;
                }
                else if (AddServer != null && !AddServer(availableItem.Text, this.validAvailableComputers))
                {
                    return;
                }
                // Adds the same ListItem instance, not a copy, which is unlike the multi-select
                // branch.
                this.lstSelectedComputers.Items.Add(availableItem);
            }
            else
            {
                foreach (ListItem listItem in this.lstAvailableComputers.Items)
                {
                    if (listItem.Selected && this.lstSelectedComputers.Items.FindByText(listItem.Text) == null)
                    {
                        // Each selected item is offered to AddServer on its own, so a rejected
                        // item does not stop the rest. All of them share one validator, so only
                        // the last message set is kept.
                        if (AddServer == null || AddServer(listItem.Text, this.validAvailableComputers))
                        {
                            this.lstSelectedComputers.Items.Add(new ListItem(listItem.Text, listItem.Value));
                        }
                    }
                }
            }

        }

        /**
         * Handle the Delete button click event
         */
        protected void imageButtonIncludedDelete_onclick(Object sender, EventArgs e)
        {
            this.validSelectedComputers.IsValid = true;

            // Make sure an item is selected
            if (-1 == lstSelectedComputers.SelectedIndex)
            {
                this.validSelectedComputers.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_SELECT_ENTRY_DELETE"), IconType.Error);
                this.validSelectedComputers.IsValid = false;
                return;
            }

            if (!SelectedListMulitpleSelect) // single select
            {
                string item = lstSelectedComputers.SelectedItem.Value;
                deleteServer(item);
                this.lstSelectedComputers.Items.Remove(this.lstSelectedComputers.SelectedItem);

            }
            else // multiple select
            {
                ArrayList arrayItems = new ArrayList();

                // set up the array list first, so that after deleting items from the
                // original box, we still have these items to delete
                for (int i = 0; i < this.lstSelectedComputers.Items.Count; i++)
                {
                    ListItem item = this.lstSelectedComputers.Items[i];
                    if (item.Selected)
                    {
                        arrayItems.Add(item);
                    }

                }
                for (int i = 0; i < arrayItems.Count; i++)
                {
                    ListItem arrayListItem = (ListItem)arrayItems[i];
                    deleteServer(arrayListItem.Value);
                    this.lstSelectedComputers.Items.Remove(arrayListItem);
                }
                // This clears the selection on the available list, not the selected list.
                this.lstAvailableComputers.SelectedIndex = -1; // do not select

            }
        }

        /// <summary>
        /// The value is either a numeric server ID or a computer name. A name is resolved through
        /// the database and takes the last matching row's ID. When nothing resolves, DeleteServer
        /// receives 0.
        /// </summary>
        private void deleteServer(string server)
        {
            int serverID = 0;

            if (!int.TryParse(server, out serverID))
            {
                ComputersDB comp = new ComputersDB(GS.Dsn);
                using (IDataReader rdr = comp.getComputerByName(server))
                while (rdr.Read())
                {
                    serverID = int.Parse(rdr["c_ComputersID"].ToString());
                }
            }
            if (DeleteServer != null)
            {
                DeleteServer(serverID);
                return;
            }
        }

        /**
         * Handle the Add All button click event
         */
        protected void imageButtonAvailableAddAll_onclick(Object sender, EventArgs e)
        {
            // Adds items without calling AddServer and reuses the same ListItem instances.
            foreach (ListItem listItem in this.lstAvailableComputers.Items)
            {
                if (this.lstSelectedComputers.Items.FindByText(listItem.Text) == null)
                    this.lstSelectedComputers.Items.Add(listItem);
            }
        }

        /**
         * Handle the Delete All button click event
         */
        protected void imageButtonIncludedDeleteAll_onclick(Object sender, EventArgs e)
        {
            // Clears only the list. DeleteServer is not raised for the removed entries.
            this.lstSelectedComputers.Items.Clear();
        }


        protected void btnShowComputers_Click(object sender, EventArgs e)
        {
            if ((ShowComputers != null) && (ddlDomains.SelectedItem != null))
            {
                ShowComputers(ddlDomains.SelectedItem.Text, this.validAvailableComputers);
            }
        }

        #endregion

        #region Web Form Designer generated code

        /**
         * Required method for Designer support
         */
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        /**
         * Required method for Designer support
         */
        private void InitializeComponent()
        {
        }
        #endregion



        protected void ddlDomains_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadAvailableComputersListBox();
        }
    }
}
