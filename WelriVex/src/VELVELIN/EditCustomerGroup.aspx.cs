using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.DeviceManagement.Data.PrintControl;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.DeviceManagement.PrintControl;

namespace Obrefen.VELVELIN
{
   /// <summary>
   /// Tabbed editor for a customer group, covering details, member customers and domain groups. The
   /// group's quota settings are read from session values on save. The group being edited is named
   /// by PrintControlSessionData.CustomerGroupBeingEdited; a null name means a new group.
   /// </summary>
   public class EditCustomerGroup : Obrefen.CWW.CWWBasePage
    {
        protected CWW.MasterPageAdmin MasterPage;
        protected Gardetra.WidgetsServerControls.TopNavPanel EditCustomerGroupTabs;
        protected System.Web.UI.WebControls.TableCell detailsTab;
        protected CWW.CustomerGroupDetailsTabPage detailsPage;
        protected System.Web.UI.WebControls.TableCell customersTab;
        protected CWW.CustomerGroupCustomersTabPage customersPage;
        protected System.Web.UI.WebControls.TableCell domainGroupsTab;
        protected CWW.CustomerGroupDomain domainGroupsPage;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton btnSave;
        protected StyledButton btnApply;
        protected StyledButton btnCancel;
        
        private CustomerGroup m_CurrentCustomerGroup;
        /// <summary>
        /// These arrays are indexed by the CustomerGroupTabs values 0..2. Adding a tab means
        /// raising NumCustomerGroupTabs and filling every array in Page_Init.
        /// </summary>
        private TopNavPanel_Item[] m_TabButtons = new TopNavPanel_Item[(int)CustomerGroupTabs.NumCustomerGroupTabs];
        private string[] m_TabButtonLabels = new string[(int)CustomerGroupTabs.NumCustomerGroupTabs];
        private TableCell[] m_TabPages = new TableCell[(int)CustomerGroupTabs.NumCustomerGroupTabs];

        public enum CustomerGroupTabs
        {
            Undefined = -1,
            Details = 0,
            Customers = 1,
            DomainGroups = 2,
            NumCustomerGroupTabs = 3
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Both branches store the same grid name, so the session value is always overwritten.
            if (Session["UserGridMode"] != null)
            {
                Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_customersPage_CustomersList_dataGridDBAUsers");
            }
            else
            {
                Session["UserGridMode"] = SecurityCommon.SaveToSessionContainer("MasterPage_m_mFr_customersPage_CustomersList_dataGridDBAUsers");
            }
            m_TabButtonLabels[(int)CustomerGroupTabs.Details] = this.getString("SDE_DETAILS");
            m_TabButtonLabels[(int)CustomerGroupTabs.Customers] = this.getString("SDE_CUSTOMERS");
            m_TabButtonLabels[(int)CustomerGroupTabs.DomainGroups] = this.getString("SDE_DOMAIN_GROUPS");

            m_TabPages[(int)CustomerGroupTabs.Details] = this.detailsTab;
            m_TabPages[(int)CustomerGroupTabs.Customers] = this.customersTab;
            m_TabPages[(int)CustomerGroupTabs.DomainGroups] = this.domainGroupsTab;
            
            for (int nIndex = 0; nIndex < (int)CustomerGroupTabs.NumCustomerGroupTabs; ++nIndex)
            {
                // Tab switching happens on the client; on postback the active tab is found again
                // from SelectedItemId in SetCurrentTabPage.
                m_TabButtons[nIndex] = new TopNavPanel_Item(m_TabButtonLabels[nIndex]);
                m_TabButtons[nIndex].Action = Gardetra.WidgetsServerControls.ButtonAction.JavaScript;
                m_TabButtons[nIndex].JavaScript = "tabClickedHandler(id);";
                this.EditCustomerGroupTabs.Controls.Add(this.m_TabButtons[nIndex]);
            }

        }
        /// <summary>
        /// Reloads the group on every request. A first load can be a return from an add or confirm
        /// page, named by the query string, which updates the matching tab cache; otherwise the
        /// tabs are filled from the stored group.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            if (CWW.PrintControlSessionData.CustomerGroupBeingEdited != null)
            {
                String customerGroupName = CWW.PrintControlSessionData.CustomerGroupBeingEdited;
                m_CurrentCustomerGroup = CustomerGroupManager.getInstance().Get(customerGroupName);
            }

            if (this.Page.IsPostBack == false)
            {
                if (Request.QueryString["AddCustomers"] != null)
                {
                    StringCollection selectedCustomerList = new StringCollection();
                    if (( System.Web.HttpContext.Current.Session["AddCustomersToCustomerGroup_SelectedItems"] != null) &&
                        ((XDMStringCollection)System.Web.HttpContext.Current.Session["AddCustomersToCustomerGroup_SelectedItems"]).stringCollection != null)
                    {
                        selectedCustomerList = ((XDMStringCollection)System.Web.HttpContext.Current.Session["AddCustomersToCustomerGroup_SelectedItems"]).stringCollection;
                    }
                    // When no selection is in session, an empty collection is added, so the tab
                    // still opens with nothing added.
                    customersPage.AddAssignedObjects(selectedCustomerList);
                    SetCurrentTabPage(CustomerGroupTabs.Customers);

                }
                else if (Request.QueryString["AddDomainGroups"] != null)
                {
                    StringCollection selectedDomianGroupList = new StringCollection();
                    if( (System.Web.HttpContext.Current != null) && ( System.Web.HttpContext.Current.Session["AddDomainGroups_SelectedItems"] != null) )
                  {

                     XDMStringCollection selectedItems = System.Web.HttpContext.Current.Session["AddDomainGroups_SelectedItems"] as XDMStringCollection;
                     if (selectedItems != null)
                     {
                       selectedDomianGroupList = selectedItems.stringCollection;
                      }
                  }
                    domainGroupsPage.AddAssignedObjects(selectedDomianGroupList);
                    SetCurrentTabPage(CustomerGroupTabs.DomainGroups);
                }

                else if (Request.QueryString["DeleteCustomerConfirmed"] != null)
                {
                    // Remove the pending deleted customers
                    if (Request.QueryString["DeleteCustomerConfirmed"] == "1")
                    {
                        customersPage.RemoveCustomersThatAreMarkedForRemoval();
                    }
                    else
                    {
                        // Cancel removing of customers from display.
                        customersPage.ClearCustomersThatAreMarkedForRemoval();
                    }
                    SetCurrentTabPage(CustomerGroupTabs.Customers);
                }
                else if (Request.QueryString["DeleteDomainGroupsConfirmed"] != null)
                {
                    // Remove the given domains
                    if (Request.QueryString["DeleteDomainGroupsConfirmed"] == "1")
                    {
                        domainGroupsPage.RemoveDomainGroupsThatAreMarkedForRemoval();
                    }
                    else
                    {
                        // Cancel removing of domain groups from display.
                        domainGroupsPage.ClearCustomersThatAreMarkedForRemoval();
                    }
                    SetCurrentTabPage(CustomerGroupTabs.DomainGroups);
                }
                else if (Request.QueryString["SetCustomersTab"] != null)
                {
                    // Just jump right to the customer tab.
                    SetCurrentTabPage(CustomerGroupTabs.Customers);
                }

                // Populate the pages with their data
                else
                {
                    if (m_CurrentCustomerGroup != null)
                    {
                        // Set Details Tab
                        CustomerGroupData customerGroupData = m_CurrentCustomerGroup.GetData();
                        if (customerGroupData != null)
                        {
                            detailsPage.Name = customerGroupData.Name;
                            detailsPage.Description = customerGroupData.Description;
                            detailsPage.LastEditedBy = customerGroupData.LastEditedBy;
                            detailsPage.DateLastEdited = customerGroupData.DateLastEdited.ToString("g");
                            detailsPage.MobileEnabled = customerGroupData.MobilePrintEnabled;  
                        }

                        // Set Customer Tab
                        customersPage.AssignedCustomersCache = m_CurrentCustomerGroup.GetAssignedCustomerIDs();
                        
                        // Set Domain Groups
                        IList<Guid> ListDomainGroupIds = m_CurrentCustomerGroup.GetAssignedDomainGroupIDs();
                        ArrayList domainIdList = new ArrayList();
                       
                        // The domain tab cache is an ArrayList of boxed Guids, which
                        // SetDomainGroupAssignments casts back to Guid.
                        foreach (Guid domainGUid in ListDomainGroupIds)
                       {
                           domainIdList.Add(domainGUid);
                        }
                        domainGroupsPage.AssignedDomainGroupsCache = domainIdList;
                    
                    }
                    else
                    {
                        // Clear the tabs
                        detailsPage.ClearData();
                        customersPage.ClearData();
                        domainGroupsPage.ClearData();
                    }

                    // Select the appropriate tab.
                    SetCurrentTabPage(CustomerGroupTabs.Details);
                }
            }
            else
            {
                // The page is being postedback; need to find out which tab we're currently on.
                SetCurrentTabPage(CustomerGroupTabs.Undefined);
            }

            if (m_CurrentCustomerGroup != null)
            {
                CustomerGroupData customerGroupData = m_CurrentCustomerGroup.GetData();
                if (customerGroupData != null)
                {
                    MasterPage.Title = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CUSTOMER_GROUP_FMTSTR"), customerGroupData.Name);
                }
            }
        }

        /// <summary>
        /// Sends validation errors from CustomerGroup to the details tab. Other error types are
        /// ignored here, although the caller still treats them as a failed save.
        /// </summary>
        private void CustomerGroupExceptionHandler(CustomerGroup.CustomerGroupException e)
        {
            if (e.Type == CustomerGroup.Error.INVALID_DESCRIPTION)
            {
                detailsPage.SetInvalidDescriptionError(e.Message);
            }
            else if (e.Type == CustomerGroup.Error.INVALID_NAME)
            {
                detailsPage.SetInvalidNameError(e.Message);
            }
            else if (e.Type == CustomerGroup.Error.INVALID_NAME)
            {
                detailsPage.SetInvalidNameError(e.Message);
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for Undefined or NumCustomerGroupTabs; only the real
        /// tabs 0..2 have buttons.
        /// </summary>
        public TopNavPanel_Item GetTabButtonControl(CustomerGroupTabs index)
        {
            if (((int)index) > -1 && (int)index < (int)CustomerGroupTabs.NumCustomerGroupTabs)
            {
                return m_TabButtons[(int)index];
            }
            throw new IndexOutOfRangeException("An invalid CustomerGroupTabs value was specified");
        }

		// This will take all changes that have been made and save them.
		protected void SetCustomerAssignments()
		{
			if (m_CurrentCustomerGroup != null)
			{
				// Compares the stored assignments with the tab cache. IDs missing from the cache
				// are unassigned and new IDs are assigned, so IDs present in both are left alone.
				ArrayList assignedCustomerIdList = m_CurrentCustomerGroup.GetAssignedCustomerIDs();
				ArrayList cachedCustomerIdList = customersPage.AssignedCustomersCache;

				// First, check to see if any  assignments have been removed
				if (cachedCustomerIdList != null)
				{
					for (int index = 0; (assignedCustomerIdList != null && index < assignedCustomerIdList.Count); ++index)
					{
						if (!cachedCustomerIdList.Contains(assignedCustomerIdList[index]))
						{
							// The customer that was once assigned is no longer.
							m_CurrentCustomerGroup.UnassignCustomer((Guid)assignedCustomerIdList[index]);
						}
					}
				}

				// Now, check to see if there are any newly assigned customers
				for (int index = 0; index < cachedCustomerIdList.Count; ++index)
				{
					if (!assignedCustomerIdList.Contains(cachedCustomerIdList[index]))
					{
						m_CurrentCustomerGroup.AssignCustomer((Guid)cachedCustomerIdList[index]);
					}
				}
			}
		}

        // This will take all the changes that have been made and save them
            // Save references for Domain Group
        protected void SetDomainGroupAssignments()
		{
			if (m_CurrentCustomerGroup != null)
			{
				// Domain group assignments are compared the same way as customers: removals first,
				// then additions.
				IList<Guid> assignedDomainGroupIdList = m_CurrentCustomerGroup.GetAssignedDomainGroupIDs();
				ArrayList cachedDomainGroupIdList = domainGroupsPage.AssignedDomainGroupsCache;

				// First, check to see if any assignments have been removed
				if (cachedDomainGroupIdList != null)
				{
					for (int index = 0; (assignedDomainGroupIdList != null && index < assignedDomainGroupIdList.Count); ++index)
					{
						if (!cachedDomainGroupIdList.Contains(assignedDomainGroupIdList[index]))
						{
							// The domain group that was once assigned is no longer.
							m_CurrentCustomerGroup.UnassignDomainGroup(assignedDomainGroupIdList[index]);
						}
					}
				}

				// Now, check to see if there are any newly assigned domain groups
				for (int index = 0; index < cachedDomainGroupIdList.Count; ++index)
				{
					if (!assignedDomainGroupIdList.Contains( (Guid) cachedDomainGroupIdList[index] ) )
					{
						m_CurrentCustomerGroup.AssignDomainGroup((Guid)cachedDomainGroupIdList[index]);
					}
				}
			}
        }

        /// <summary>
        /// Hides every tab and shows either the requested one or, for Undefined, the one whose
        /// button ClientID matches the client-selected item. Only the requested path marks the
        /// button Selected.
        /// </summary>
        protected void SetCurrentTabPage(CustomerGroupTabs currentTabPage)
        {
            // Hide all the tabs
            for (int index=0; index < (int)CustomerGroupTabs.NumCustomerGroupTabs; ++index)
            {
                if (m_TabPages[index] != null) m_TabPages[index].Style.Add("display", "none");
            }

            if (currentTabPage != CustomerGroupTabs.Undefined)
            {
                // We know what tab.
                if (m_TabPages[(int)currentTabPage] != null) m_TabPages[(int)currentTabPage].Style.Add("display","");
                m_TabButtons[(int)currentTabPage].Selected = true;
            }
            else 
            {
                // We don't know what tab, it must be figured out through comparing ID's
                for (int index = 0; index < (int)CustomerGroupTabs.NumCustomerGroupTabs;++index)
                {
                    if (EditCustomerGroupTabs.SelectedItemId == m_TabButtons[index].ClientID)
                    {
                        if (m_TabPages[index] != null) m_TabPages[index].Style.Add("display", "");
                    }
                }
            }
        }

        /// <summary>
        /// The user stays on the page when the save fails, so the errors are shown there.
        /// </summary>
        protected void btnSave_Click( object sender, EventArgs e )
        {
            if (SaveCustomerGroup() == true)
            {
                Response.Redirect("~/Administration/UserMngt/GroupConfiguration.aspx", false);
            }
        }
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // The save result is ignored. The session name is refreshed so that a renamed group,
            // or one just created, is reloaded on the next request.
            SaveCustomerGroup();

            // Keep on editing
            if (m_CurrentCustomerGroup != null)
            {

                CWW.PrintControlSessionData.CustomerGroupBeingEdited = m_CurrentCustomerGroup.GetData().Name;
            }
        }

		// This is the mother of all save functions for customer groups.
		// It will validate the name and save all changes made
		protected bool SaveCustomerGroup()
		{
			bool error = false;

			string customerGroupNameNew = detailsPage.Name.Trim();

            // Very important - before creating a new object - make sure the customer group name is not blank.

            detailsPage.LDict = this.LangObject;
            detailsPage.LId = this.LangID;

			// The customer group name is blank
			bool bNameValidated = this.detailsPage.ValidateData();
             // ValidateData returns true when there IS a problem, despite the variable name.
             if (bNameValidated == true)
            {
                // There is an error, so go to the Details page and highlight
                // the problem
                SetCurrentTabPage(CustomerGroupTabs.Details);
                error = true;
            }
            else if ( CustomerGroupManager.getInstance().Exists(customerGroupNameNew) )
			{
				// We don't want them to save if the name is not unique. But let's see if it is an edit first
				// to see if it is an edit to a customer group already in the database
				error = true; // Assume it's not an edit
				if (m_CurrentCustomerGroup != null)
				{
					CustomerGroup cg = CustomerGroupManager.getInstance().Get(customerGroupNameNew);

					// There are different cases here. If, for example, we're editing
					// CustomerGroup "AAA" and we want to edit the description if we set name 
					// to "AAA", we don't want to have the name error. If we change the name from "AAA" to "BBB"
					// and a CustomerGroup "BBB" already exists we want to see the error.  If we change the name
					// from "AAA" to something that is totally unexisting, then let it save.
					if (m_CurrentCustomerGroup == cg)
					{
						// This is the case when name is changed to something that already exists. If the IDs are the
						// same, we don't want to see the error.
						error = false;
					}
				}

				// If the name isn't unique, return an error, highlighting the name
				if (error == true)
				{
					detailsPage.SetInvalidNameError(getString("SDE_CUSTOMER_GROUP_NAME"));
					SetCurrentTabPage(CustomerGroupTabs.Details);
				}
			}

			if (error == false)
			{
				try
				{
					CustomerGroupData customerGroupData = new CustomerGroupData();

					customerGroupData.Name = customerGroupNameNew;
					customerGroupData.Description = detailsPage.Description;
                    customerGroupData.LastEditedBy = Page.User.Identity.Name;
                    customerGroupData.MobilePrintEnabled = detailsPage.MobileEnabled;


					if (m_CurrentCustomerGroup == null)
					{
						// A new group is added first, so the quota and assignment steps below have
						// a stored group ID to work with.
						m_CurrentCustomerGroup = CustomerGroupManager.getInstance().Add(customerGroupData);
					}
					else
					{
						m_CurrentCustomerGroup.SetData(customerGroupData);
					}

                    // The quota lookup uses the new name, so it runs after SetData has stored any
                    // rename.
                    this.SavePrintControlQuota(customerGroupData.Name);

					MasterPage.Title = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CUSTOMER_GROUP_FMTSTR"), customerGroupNameNew);
					detailsPage.LastEditedBy = customerGroupData.LastEditedBy;
					detailsPage.DateLastEdited = customerGroupData.DateLastEdited.ToString("g");

					SetCustomerAssignments();
                    SetDomainGroupAssignments();

                    // Save the Mobile print parameter - it's not handled by the CustomerGroup class.
                    CustomerGroupDB customerGroupDB = new CustomerGroupDB(this.GS.Dsn);
                    customerGroupDB.SetMobilePrintEnabled(m_CurrentCustomerGroup.ID, detailsPage.MobileEnabled);
                }
				catch (CustomerGroup.CustomerGroupException ex)
				{
					CustomerGroupExceptionHandler(ex);
					error = true;
				}
			}

			return !error;
		}

        private void SavePrintControlQuota( string groupName )
        {
            // Copies the group's quota limits and current values from session into its quota
            // records. An absent session key saves false or 0.
            int customerGroupID = CustomerGroupManager.getInstance().GetGroupIDByName( groupName );

            QuotaSettingsGroup pQSG = PrintControlQuotaManager.GetGroupQuotaSettingsByGroupID( customerGroupID );
            pQSG.UseQuotaSpecified = this.UseQuotaSpecified;

            pQSG.TotalImpressionsSpecified = this.TotalImpressionsSpecified;
            pQSG.TotalImpressions = this.TotalImpressionsSetting;

            pQSG.ColorImpressionsSpecified = this.ColorImpressionsSpecified;
            pQSG.ColorImpressions = this.ColorImpressionsSetting;

            pQSG.BudgetSpecified = this.BudgetSpecified;
            pQSG.Budget = this.BudgetSetting;
            pQSG.Save();

			QuotaValueGroup pQVG = PrintControlQuotaManager.GetGroupQuotaValueByGroupID( customerGroupID );

			pQVG.TotalImpressions = this.TotalImpressionsValue;
			pQVG.ColorImpressions = this.ColorImpressionsValue;
			pQVG.Budget = this.BudgetValue;
			pQVG.Save();

        }

        /// <summary>
        /// Each quota property below is stored in session under its own name. It reads as false or
        /// 0 when absent and throws if the stored value cannot be converted.
        /// </summary>
        public bool TotalImpressionsSpecified
        {
            get
            {
                bool totalImpressionsSpecified = false;

                if( System.Web.HttpContext.Current.Session["TotalImpressionsSpecified"] != null )
                {
                    totalImpressionsSpecified = Convert.ToBoolean( System.Web.HttpContext.Current.Session["TotalImpressionsSpecified"] );
                }

                return totalImpressionsSpecified;
            }
            set
            {
                System.Web.HttpContext.Current.Session["TotalImpressionsSpecified"] = value;
            }
        }

        public bool ColorImpressionsSpecified
        {
            get
            {
                bool colorImpressionsSpecified = false;

                if( System.Web.HttpContext.Current.Session["ColorImpressionsSpecified"] != null )
                {
                    colorImpressionsSpecified = Convert.ToBoolean( System.Web.HttpContext.Current.Session["ColorImpressionsSpecified"] );
                }

                return colorImpressionsSpecified;
            }
            set
            {
                System.Web.HttpContext.Current.Session["ColorImpressionsSpecified"] = value;
            }
        }

        public bool BudgetSpecified
        {
            get
            {
                bool budgetSpecified = false;

                if( System.Web.HttpContext.Current.Session["BudgetSpecified"] != null )
                {
                    budgetSpecified = Convert.ToBoolean( System.Web.HttpContext.Current.Session["BudgetSpecified"] );
                }

                return budgetSpecified;
            }
            set
            {
                System.Web.HttpContext.Current.Session["BudgetSpecified"] = value;
            }
        }

        public int TotalImpressionsSetting
        {
            get
            {
                int totalImpressions = 0;

                if( System.Web.HttpContext.Current.Session["TotalImpressionsSetting"] != null )
                {
                    totalImpressions = Convert.ToInt32( System.Web.HttpContext.Current.Session["TotalImpressionsSetting"] );
                }

                return totalImpressions;
            }
            set
            {
                System.Web.HttpContext.Current.Session["TotalImpressionsSetting"] = value;
            }
        }

        public int ColorImpressionsSetting
        {
            get
            {
                int colorImpressions = 0;

                if( System.Web.HttpContext.Current.Session["ColorImpressionsSetting"] != null )
                {
                    colorImpressions = Convert.ToInt32( System.Web.HttpContext.Current.Session["ColorImpressionsSetting"] );
                }

                return colorImpressions;
            }
            set
            {
                System.Web.HttpContext.Current.Session["ColorImpressionsSetting"] = value;
            }
        }

        public double BudgetSetting
        {
            get
            {
                double budget = 0;

                if( System.Web.HttpContext.Current.Session["BudgetSetting"] != null )
                {
                    budget = Convert.ToDouble( System.Web.HttpContext.Current.Session["BudgetSetting"] );
                }

                return budget;
            }
            set
            {
                System.Web.HttpContext.Current.Session["BudgetSetting"] = value;
            }
        }

        public bool UseQuotaSpecified
        {
            get
            {
                bool useQuotaSpecified = false;

                if( System.Web.HttpContext.Current.Session["UseQuotaSpecified"] != null )
                {
                    useQuotaSpecified = Convert.ToBoolean( System.Web.HttpContext.Current.Session["UseQuotaSpecified"] );
                }

                return useQuotaSpecified;
            }
            set
            {
                System.Web.HttpContext.Current.Session["UseQuotaSpecified"] = value;
            }
        }

		public int TotalImpressionsValue
		{
			get
			{
				int totalImpressions = 0;

				if (System.Web.HttpContext.Current.Session["TotalImpressionsValue"] != null)
				{
					totalImpressions = Convert.ToInt32(System.Web.HttpContext.Current.Session["TotalImpressionsValue"]);
				}

				return totalImpressions;
			}
			set
			{
				System.Web.HttpContext.Current.Session["TotalImpressionsValue"] = value;
			}
		}

		public int ColorImpressionsValue
		{
			get
			{
				int colorImpressions = 0;

				if (System.Web.HttpContext.Current.Session["ColorImpressionsValue"] != null)
				{
					colorImpressions = Convert.ToInt32(System.Web.HttpContext.Current.Session["ColorImpressionsValue"]);
				}

				return colorImpressions;
			}
			set
			{
				System.Web.HttpContext.Current.Session["ColorImpressionsValue"] = value;
			}
		}

		public double BudgetValue
		{
			get
			{
				double budget = 0;

				if (System.Web.HttpContext.Current.Session["BudgetValue"] != null)
				{
					budget = Convert.ToDouble(System.Web.HttpContext.Current.Session["BudgetValue"]);
				}

				return budget;
			}
			set
			{
				System.Web.HttpContext.Current.Session["BudgetValue"] = value;
			}
		}

    }
}
