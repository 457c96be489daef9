namespace Obrefen.CWW
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web;
    using System.Web.UI;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Discovery;
    using Obrefen.CWW.Discovery.ComputerDiscovery;
    using MimeZo.SecurityProvider;
    using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

    /// <summary>
    ///		Summary description for IPDomainScanConfig.
    /// </summary>
    public class IPDomainScanConfig : CWWBasePage
    {
        /// <summary>
        /// Page that picks the domains scanned by an IP domain scan discovery method and sets how
        /// computer addresses in them are queried and added. Edits stay in the list boxes until
        /// Save or Apply writes them to the method and database.
        /// </summary>
        protected MasterDiscoveryEdit  MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDomains;
        protected System.Web.UI.WebControls.TextBox txtManualDomainEntry;
        protected System.Web.UI.WebControls.CustomValidator validManualDomainEntry;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonManual;
        protected System.Web.UI.WebControls.CustomValidator validButtonManual;
        protected System.Web.UI.WebControls.ListBox lstIncludedDomains;
        protected System.Web.UI.WebControls.CustomValidator validIncludedDomains;
        protected System.Web.UI.WebControls.ListBox lstAvailableDomains;
        protected System.Web.UI.WebControls.CustomValidator validAvailableDomains;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableAdd;
        protected System.Web.UI.WebControls.CustomValidator validButtonAvailableAdd;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableDelete;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDeleteMessage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteMessage1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteMessage2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel labelDeleteMessage3;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer deleteButtons;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnConfirmDelete;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

        IDiscovery  m_objDisc;
        private const string    AUDIT_LOG_DESCRIPTION_NEW = "Discovery Method Added";
        private const string    AUDIT_LOG_DESCRIPTION_EDIT = "Discovery Method Changed";

        protected System.Web.UI.HtmlControls.HtmlInputHidden saveValue;
        protected bool  m_blDelete = false;
    
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only CWWPro may use this page. Response.Redirect(string) ends the response, so
            // nothing below runs for other callers.
            if( false == CWWPro )
            {
                Response.Redirect( this.Page.ResolveUrl( "~/home.aspx" ) );
            }
            
            // Get an instance of the discovery object
            m_objDisc = CxrxDiscovery.GetCxrxDiscovery(false);

            // Check for and handle error conditions that prevent the page
            // from loading properly
            this.checkDiscoveryService(ref m_objDisc);
      
            // Connect event handlers to the master page and allow
            // master page to manage buttons
            MasterPage.SaveClick += new System.EventHandler(save_button_click);
            MasterPage.ApplyButtonVisibility = true;
            MasterPage.ApplyClick += new System.EventHandler(apply_button_click);

            // The list boxes and radio buttons are filled only on the first request. On postback
            // they come back from view state, and refilling them would throw away adds and deletes
            // that have not been saved.
            if (!IsPostBack)
            {
                // Set up the user interface controls on the page
                Setup_Page();
            }
            else
            {
                // The "method in use" note is shown only on the first display.
                MasterPage.TopNote = "";
            }
        }

        // Local methods
        //
        private void Setup_Page()
        {
            // Top note: The discovery method is currently in use
            MasterPage.TopNote = LangObject.getString(LangID, "SDE_DISCOVERY_METHOD_USED");

            // Setup the left side of dialog : Stats & Logging
            this.EnableDlgCtrls(false);

            // Fill the domains pane
            FillListboxesFromDiscovery();
            Setup_DNSQueryBoxes();
        }

        protected void Setup_DNSQueryBoxes()
        {
            // Each pair of radio buttons maps to one boolean on the method. The "All" button means
            // true and the "Active" button means false.
            if( true == MasterPage.NamedMethod.ComputerDomainToQueryAllComputerAddresses )
            {
                radioQueryAll.Checked = true;
            }
            else
            {
                radioQueryActive.Checked = true;
            }

            if( true == MasterPage.NamedMethod.ComputerDomainToAddAllComputers )
            {
                radioAddAll.Checked = true;
            }
            else
            {
                radioAddActive.Checked = true;
            }
        }

        protected void Save_DNSQueryBoxes()
        {
            // Save DNS query settings to the Discovery Method
            MasterPage.NamedMethod.ComputerDomainToQueryAllComputerAddresses = radioQueryAll.Checked;
            MasterPage.NamedMethod.ComputerDomainToAddAllComputers = radioAddAll.Checked;
        }

        /// <summary>
        /// Included lists only domains whose ManagedDomain is TRISTATE.TRUE. Available lists every
        /// domain in the method, managed ones too. Both are keyed by name, so they come out sorted
        /// and each name appears at most once.
        /// </summary>
        protected void FillListboxesFromDiscovery()
        {
            const string        METHOD_NAME = "\nIPDomainScanConfig.aspx.cs: FillListboxesFromDiscovery(): ";
            int                 i;

            int                 nIndex;
            string              strName;

            System.Collections.SortedList   sortedlistIncl;
            System.Collections.SortedList   sortedlistAvail;

            // Get the current domains
            CompDomainsCollection currentCompDomains = MasterPage.NamedMethod.DomainList;

            // Add to listBox
            sortedlistIncl = new SortedList();
            sortedlistAvail = new SortedList();
            for( i = 0; i < currentCompDomains.Count; i++ )
            {
                strName = currentCompDomains[i].DomainName;
                if( CompDomain.TRISTATE.TRUE == currentCompDomains[i].ManagedDomain )
                {
                    // SortedList.Add throws on a duplicate or null key. The failure is logged and
                    // the loop goes on with the next domain.
                    try
                    {
                        sortedlistIncl.Add(strName, strName);
                    }
                    catch( ArgumentNullException   e )
                    {
                        ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate included domain name: " + strName );
                    }
                    catch( ArgumentException e )
                    {
                        ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate included domain name: " + strName );
                    }
                    catch( NotSupportedException  e )
                    {
                        ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate included domain name: " + strName );
                    }
                    catch( OutOfMemoryException  e )
                    {
                        ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate included domain name: " + strName );
                    }
                    catch( InvalidOperationException  e )
                    {
                        ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate included domain name: " + strName );
                    }
                }
                // This runs for every domain, whether managed or not.
                try
                {
                    sortedlistAvail.Add(strName, strName);
                }
                catch( ArgumentNullException   e )
                {
                    ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate available domain name: " + strName );
                }
                catch( ArgumentException e )
                {
                    ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate available domain name: " + strName );
                }
                catch( NotSupportedException  e )
                {
                    ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate available domain name: " + strName );
                }
                catch( OutOfMemoryException  e )
                {
                    ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate available domain name: " + strName );
                }
                catch( InvalidOperationException  e )
                {
                    ErrorLog.getInstance().logWarning( METHOD_NAME + "Duplicate available domain name: " + strName );
                }
            }

            
            // Put domain names in list box
            lstIncludedDomains.Items.Clear();
            // Text and value are both the domain name, so later lookups by text find the same
            // item.
            for( i = 0; i < sortedlistIncl.Count; i++ )
            {
                lstIncludedDomains.Items.Add( new ListItem((string)sortedlistIncl.GetKey(i), (string)sortedlistIncl.GetByIndex(i)) );
            }

            // Put available domain names in list box
            lstAvailableDomains.Items.Clear();
            for( nIndex = 0; nIndex < sortedlistAvail.Count; nIndex++ )
            {
                lstAvailableDomains.Items.Add( new ListItem((string)sortedlistAvail.GetKey(nIndex), (string)sortedlistAvail.GetByIndex(nIndex)) );
            }
        }

        protected void imageButtonManual_onclick(object sender, System.EventArgs e)
        {
            string strDomain;
            

            // The name is trimmed and lowercased, so " Corp.Local " becomes "corp.local" before
            // the duplicate check. FindByText compares case-sensitively.
            strDomain = txtManualDomainEntry.Text.Trim().ToLower();
            validManualDomainEntry.IsValid = true;
            // Make sure text has been entered
            if( 0 == strDomain.Length )
            {
                // Set error on the control
                validManualDomainEntry.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_ENTER"), IconType.warning);
                validManualDomainEntry.IsValid = false;
            }
            else
            {
                // Add the control
                if( CommonAddCode( strDomain, validManualDomainEntry, validButtonManual ) )
                {
                    // Cleanup the controls if ok added
                    txtManualDomainEntry.Text = "";
                }
            }
        }

        protected void imageButtonAvailableAdd_onclick(object sender, System.EventArgs e)
        {
            string strName;


            // Make sure something is selected
            validAvailableDomains.IsValid = true;
            // SelectedIndex is -1 when nothing is selected.
            if( -1 == lstAvailableDomains.SelectedIndex )
            {
                // Set error on the control
                validAvailableDomains.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_SELECT_ENTRY_ADD"), IconType.warning);
                validAvailableDomains.IsValid = false;
                return; // do nothing
            }

            // The item text is the domain name, as set in FillListboxesFromDiscovery.
            strName = lstAvailableDomains.Items[lstAvailableDomains.SelectedIndex].Text;

            // Add
            CommonAddCode( strName, validAvailableDomains, validButtonAvailableAdd );
        }

        /// <summary>
        /// Adds one domain to the included list and keeps the list sorted. Returns true only if the
        /// domain was added. On failure it sets an error on ControlValidator for a duplicate, or on
        /// ButtonValidator for the count limit or an unreachable domain. The cheap checks run
        /// before the domain contact check.
        /// </summary>
        protected bool CommonAddCode( string strDomain, CustomValidator ControlValidator, CustomValidator ButtonValidator )
        {
            ListItem        item;

            // Initially set as 'true'
            ControlValidator.IsValid = true;
            ButtonValidator.IsValid = true;

            // Check for XSS
            // Strict check for input by user (remove Indexes of Strict Data)
            // CWE-79: validate the request data with SecurityCommon.ValidateRequestData

            string strSecureDomain = "";
            // strSecureDomain takes the entered name only when the DeviceName check accepts it.
            // Otherwise it keeps its empty starting value for the checks below.
            if ( SecurityCommon.ValidateRequestData(strDomain, SecurityCommon.ObjectDataType.DeviceName) )
            { 
                strSecureDomain = strDomain;
            }

            // Check for duplicate entries
            item = lstIncludedDomains.Items.FindByText( strSecureDomain );
            if( null != item )
            {
                ControlValidator.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_DOMAIN_ALREADY_EXISTS"), IconType.warning);
                ControlValidator.IsValid = false;
                return false;
            }

            // Check max count
            if( lstIncludedDomains.Items.Count + 1> 200)
            {
                ButtonValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_MAXIMUM_NUMBER_MANAGED"),IconType.warning);
                ButtonValidator.IsValid = false;
                return false;
            }

            // Validate the domain name
            // Determines whether or not the name is a valid domain name, or if an existing domain like WORKGROUP
            E_TRISTATE result = m_objDisc.CanContactDomain(strSecureDomain);

            // Only TRUE passes. UNKNOWN is treated the same as FALSE.
            if( result == E_TRISTATE.FALSE || result == E_TRISTATE.UNKNOWN )
            {
                ButtonValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_DOMAIN_CANNOT_BE"), IconType.warning);
            
                ButtonValidator.IsValid = false;
                return false;
            }       

            // Add
            lstIncludedDomains.Items.Add( new ListItem(strSecureDomain, strSecureDomain) );

            // Sort
            int i;
            SortedList          tempSorted;

            // ListBox has no sort, so the items are copied through a SortedList and added back in
            // key order. The duplicate check above keeps the keys unique, so SortedList.Add does
            // not throw here.
            tempSorted = new SortedList();
            for( i = 0; i < lstIncludedDomains.Items.Count; i++ )
            {
                tempSorted.Add(lstIncludedDomains.Items[i].Text, lstIncludedDomains.Items[i].Text);
            }
            // Put domain names in list box
            lstIncludedDomains.Items.Clear();
            for( i = 0; i < tempSorted.Count; i++ )
            {
                lstIncludedDomains.Items.Add( new ListItem((string)tempSorted.GetKey(i), (string)tempSorted.GetByIndex(i)) );
            }

            return true;
        }

        // Enable or disable controls based on which panes of the dialog are
        // on vs visible.
        //
        protected void EnableDlgCtrls( bool blDelete )
        {
            // Switches between the domain pane and the delete confirmation pane. m_blDelete
            // records which pane is showing.
            boxDeleteMessage.Visible = blDelete;
            deleteButtons.Visible = blDelete;
            boxDomains.Visible = !blDelete;
            m_blDelete = blDelete;
            
            // Show/Hide controls based on which panes are visible.
            MasterPage.UserControlsVisible = !blDelete;
            // The statistics side of the dialog is set up again only when the domain pane comes
            // back.
            if( false == blDelete )
            {
                // Set left side of dialog
                MasterPage.IPDomainScanConfigStatisticsEnable();
           }
            MasterPage.AdvancedVisible = !blDelete;
            MasterPage.SaveCancelVisible = !blDelete;
            MasterPage.TopNoteVisible = !blDelete;
        }

        protected void imageButtonAvailableDelete_onclick(object sender, System.EventArgs e)
        {
            // Make sure something is selected
            validIncludedDomains.IsValid = true;
            // Nothing is shown for confirmation unless an included domain is selected.
            if( -1 == lstIncludedDomains.SelectedIndex )
            {
                // Set error on the control
                validIncludedDomains.ErrorMessage = genErrorText( LangObject.getString(LangID, "SDE_SELECT_ENTRY_DELETE"), IconType.warning); 
                validIncludedDomains.IsValid = false;

                return; // nothing to do
            }

            // Setup visible controls - Hide Left
            EnableDlgCtrls(true);

            // Top title
            MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_DOMAIN_PCT").Replace("%s", lstIncludedDomains.Items[lstIncludedDomains.SelectedIndex].Text);

            // Top 2 notes
            labelDeleteMessage1.Text = LangObject.getString(LangID, "SDE_CONFIRM_DELETE_DOMAIN").Replace("%s", lstIncludedDomains.Items[lstIncludedDomains.SelectedIndex].Text);
            // The domain name goes into the title and the first note, where it replaces %s in the
            // language strings.
            labelDeleteMessage2.Text = LangObject.getString(LangID, "SDE_DATA_ASSOCIATED_DOMAIN");

            // Bottom note (multi-line) 
            labelDeleteMessage3.Text = LangObject.getString(LangID, "SDE_ACTUAL_NETWORK_DOMAIN");
        }

        /// <summary>
        /// Relies on the selection made before the prompt still being set on this postback. The
        /// domain is removed only from the list box; the database changes when Save or Apply runs.
        /// </summary>
        protected void btnConfirmDelete_Click(object sender, System.EventArgs e)
        {
            int nIndex;


            // Make sure last index is still selected (should be)
            nIndex = lstIncludedDomains.SelectedIndex;

            // Remove domain
            lstIncludedDomains.Items.RemoveAt(nIndex);

            // Back to normal : Reverse of call 
            EnableDlgCtrls(false);
        }

        protected void btnConfirmCancel_Click(object sender, System.EventArgs e)
        {
            // Back to normal
            EnableDlgCtrls(false);
        }

        /// <summary>
        /// Saves the page and leaves it. The order matters: the domain list on the method is
        /// rebuilt from the list box, then managed database records no longer listed are deleted.
        /// The query settings are stored before the audit log is written, so their changes are part
        /// of the logged list.
        /// </summary>
        protected void save_button_click(object sender, System.EventArgs e)
        {
            // Disable Smart Navigation and page state persistence for this
            // page. This prevents ASP.NET from trying to focus
            // a control outside of the Update Panel when the page is
            // partially refreshed.
            MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                // Toggle read-only mode
                Apply();

                // First update the discovery systems in memory
                CompDomainsCollection newCompDomains = new CompDomainsCollection();

                // Add each domain as managed, with unknown AD state
                CompDomain newCompDomain;
                // The method's domain list is replaced completely. Every listed domain is stored
                // as managed with its Active Directory state unknown.
                for( int index = 0; index < lstIncludedDomains.Items.Count; index++)
                {
                    newCompDomain = new CompDomain(lstIncludedDomains.Items[index].Text);
                    newCompDomain.ManagedDomain = CompDomain.TRISTATE.TRUE;
                    newCompDomain.ActiveDirectoryEnabled = CompDomain.TRISTATE.UNKNOWN;
                    newCompDomains.Add(newCompDomain);
                }
                MasterPage.NamedMethod.DomainList = newCompDomains;

                // Second update the discovery database tables
                Obrefen.CWW.CWWLib.DomainsDB objDomainsDB = new CWWLib.DomainsDB(GS.Dsn);
                Obrefen.CWW.CWWLib.Domains objDomains = new CWWLib.Domains(GS);
                using (IDataReader rdrDomains = objDomainsDB.getAllManaged())
                {
                    while (rdrDomains.Read())
                    {
                        int iDomainIndex = getDBInt32(rdrDomains, "do_DomainsID");
                        string strWindowsName = getDBStringEmpty(rdrDomains, "do_WindowsName");
                        // A managed record whose name has no exact-case match in the list box
                        // loses its IPDomainScan record.
                        ListItem item = lstIncludedDomains.Items.FindByText(strWindowsName);
                        if (item == null)
                        {
                            objDomains.deleteDomainsRecord(iDomainIndex, CWWLib.enumDomainDiscoveryMethods.IPDomainScan);
                        }
                    }
                }

                Save_DNSQueryBoxes();

                // Log the changes to the discovery method, if any
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    // This is a new discovery method that is being saved for the first time....
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    // The first save of a new method is logged as an addition. saveValue is a
                    // hidden input posted back with the form. Setting it to "Y" makes later Apply
                    // or Save clicks on the same page log as changes.
                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
                        Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    // This is an existing method being updated....
                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
                        Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_EDIT);
                }

                // Leave this page
                MasterPage.ReturnURL();
            }
        }

        /// <summary>
        /// Same steps as save_button_click, but the page stays open afterwards.
        /// </summary>
        protected void apply_button_click(object sender, System.EventArgs e)
        {
            // Disable Smart Navigation and page state persistence for this
            // page. This prevents ASP.NET from trying to focus
            // a control outside of the Update Panel when the page is
            // partially refreshed.
            MasterPage.DisableSmartNav = true;

            if (Page.IsValid)
            {
                // Toggle read-only mode
                Apply();

                // First update the discovery systems in memory
                CompDomainsCollection newCompDomains = new CompDomainsCollection();

                // Add each domain as managed, with unknown AD state
                CompDomain newCompDomain;
                for( int index = 0; index < lstIncludedDomains.Items.Count; index++)
                {
                    newCompDomain = new CompDomain(lstIncludedDomains.Items[index].Text);
                    newCompDomain.ManagedDomain = CompDomain.TRISTATE.TRUE;
                    newCompDomain.ActiveDirectoryEnabled = CompDomain.TRISTATE.UNKNOWN;
                    newCompDomains.Add(newCompDomain);
                }
                MasterPage.NamedMethod.DomainList = newCompDomains;

                // Second update the discovery database tables
                Obrefen.CWW.CWWLib.DomainsDB objDomainsDB = new CWWLib.DomainsDB(GS.Dsn);
                Obrefen.CWW.CWWLib.Domains objDomains = new CWWLib.Domains(GS);
                using (IDataReader rdrDomains = objDomainsDB.getAllManaged())
                {
                    while (rdrDomains.Read())
                    {
                        int iDomainIndex = getDBInt32(rdrDomains, "do_DomainsID");
                        string strWindowsName = getDBStringEmpty(rdrDomains, "do_WindowsName");
                        ListItem item = lstIncludedDomains.Items.FindByText(strWindowsName);
                        if (item == null)
                        {
                            objDomains.deleteDomainsRecord(iDomainIndex, CWWLib.enumDomainDiscoveryMethods.IPDomainScan);
                        }
                    }
                }

                Save_DNSQueryBoxes();

                // Log the changes to the discovery method, if any
                if (Request.QueryString["newMethod"] == "1" && saveValue.Value == "F")
                {
                    // This is a new discovery method that is being saved for the first time....
                    MasterPage.NamedMethod.CreateListOfPropertyChangesForNewDiscoveryMethod();
                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogDiscoveryMethodAdd(MasterPage.NamedMethod.Name,
                        Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_NEW);
                    saveValue.Value = "Y";
                }
                else if (MasterPage.NamedMethod.ListOfPropertyChanges.Count > 0)
                {
                    // This is an existing method being updated....
                    Obrefen.CWW.CWWLib.Logging.LogAnActivity.LogDiscoveryMethodChanges(MasterPage.NamedMethod.NameOriginal,
                        Obrefen.CWW.CWWLib.Entities.LogEntrySources.Admin, getRemoteUserID(),
                        MasterPage.NamedMethod.ListOfPropertyChanges, getRemoteUserAddress(), 
                        AUDIT_LOG_DESCRIPTION_EDIT);
                }
            }
        }
        #region Web Form Designer generated code
        protected System.Web.UI.WebControls.RadioButton radioQueryActive;
        protected System.Web.UI.WebControls.RadioButton radioQueryAll;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxComputersQuery;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxComputersAdd;
        protected System.Web.UI.WebControls.RadioButton radioAddActive;
        protected System.Web.UI.WebControls.RadioButton radioAddAll;
     
        /// <summary>
        /// InitializeComponent has to run before base.OnInit raises the Init event.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);   
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion
    }
}
