using System;
using System.Collections;
using System.Collections.Specialized;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    /// <summary>
    /// A web user control to manage adding and removing domains for a customer group
    /// </summary>
    public class CustomerGroupDomain : CWWBaseControl
    {
        #region Members
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox ActionBox_Customers;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head headBox_Customers;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body bodyBox_Customerss;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Customers_Column1;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ActionBox_Customers_Add;
        protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ActionBox_Customers_Remove;
        protected TableControl mDatagridDomainGroups;
        #endregion 

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The filter has to be set on every load, because the grid uses it to show only the
            // groups in the session cache.
            SetTableFilter();
            string LanguageString = "SDE_NO_CUSTOMER_GROUPS";

            this.mDatagridDomainGroups.LocalizedNoItemsString = "<center>" + genErrorText(getString(LanguageString), IconType.Information) + "</center>";
        }

        /// <summary>
        /// public method to initialize member fields
        /// </summary>
        public void ClearData()
        {
            // Clears the session caches for this control, including the selection kept by the
            // add-domain-groups page.
            AssignedDomainGroupsCache = null;
            DomainGroupsMarkedForRemoval = null;
            System.Web.HttpContext.Current.Session["AddDomainGroups_SelectedItems"] = null;
        }
        /// <summary>
        /// A cache contains the assigned domain objects and is kept for future use in other popups
        /// </summary>
        public ArrayList AssignedDomainGroupsCache
        {
            get
            {
                // If there is no stored list, or the stored wrapper holds no list, a new empty
                // list is returned. Callers therefore never get null, but changes to that empty
                // list are lost unless it is assigned back.
                if ((System.Web.HttpContext.Current.Session["CustomerGroupDomain_AssignedDomainGroupsCache"] != null) && (((Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList)System.Web.HttpContext.Current.Session["CustomerGroupDomain_AssignedDomainGroupsCache"]).arrayList != null))
                    return ((Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList)System.Web.HttpContext.Current.Session["CustomerGroupDomain_AssignedDomainGroupsCache"]).arrayList; 
                else
                    return new ArrayList();
            }
            set
            {
                // The list is wrapped before it goes into session. Assigning null stores a wrapper
                // that the getter later treats as empty.
                System.Web.HttpContext.Current.Session["CustomerGroupDomain_AssignedDomainGroupsCache"] = new Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList(value); 
		    
            }
        }
        
        /// <summary>
        /// A cache contains the groups that are to be removed
        /// </summary>
        private ArrayList DomainGroupsMarkedForRemoval
        {
            get
            {
                // Follows the same null-to-empty rule as AssignedDomainGroupsCache.
                if ((System.Web.HttpContext.Current.Session["CustomerGroupDomain_DomainGroupsMarkedForRemoval"] != null) && (((Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList)System.Web.HttpContext.Current.Session["CustomerGroupDomain_DomainGroupsMarkedForRemoval"]).arrayList != null))
                    return ((Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList)System.Web.HttpContext.Current.Session["CustomerGroupDomain_DomainGroupsMarkedForRemoval"]).arrayList; 
                else
                    return new ArrayList();
            }
            set
            {
                System.Web.HttpContext.Current.Session["CustomerGroupDomain_DomainGroupsMarkedForRemoval"] = new Obrefen.CWW.CWWLib.Data.Conversion.XDMArrayList(value); 
		    
            }
        }

        /// <summary>
        /// Filter to show only the domain groups assigned to this customer group
        /// </summary>
        private void SetTableFilter()
        {
            ArrayList arrayDomainGroupsId = AssignedDomainGroupsCache;

            // Builds the filter as an OR of ID matches, for example two IDs give "((DomainGroupID
            // = 'a') OR (DomainGroupID = 'b'))".
            string strCustomerName = "(";

            if (arrayDomainGroupsId != null)
            {
                if (arrayDomainGroupsId.Count > 0)
                {
                    for (int counter = 0; counter < arrayDomainGroupsId.Count; counter++)
                    {
                        if (counter != 0)
                        {
                            strCustomerName = strCustomerName + " OR " ;
                        }
                        // IDs are written straight into the SQL text. The cache holds Guid values,
                        // so each one is a plain Guid string.
                        strCustomerName = strCustomerName + "(DomainGroupID = '" + arrayDomainGroupsId[counter].ToString() + "')";
                    }
                }
                else
                {
                    // With an empty cache, "(1=0)" matches no rows, so the grid shows its no-items
                    // message and not every domain group.
                    strCustomerName = strCustomerName + "(1=0)";
                }
            }

            strCustomerName = strCustomerName + ")";
            mDatagridDomainGroups.AdditionalSql = strCustomerName;

        }



        /// <summary>
        /// Handles the On Remove Domain Groups button, updates DomainGroupsMarkedForRemoval cache with domain groups
        /// marked for removal then redirects to confirm unassign domain groups page.
        /// </summary>
        protected void OnRemoveDomainGroupsClick(object sender, System.EventArgs e)
        {
            // Selected row keys are expected to be Guid strings. A key in any other form throws at
            // the new Guid call.
            StringCollection col = mDatagridDomainGroups.SelectedItemsCollection;
            string strNoDomainSelected = "N";

            if (col.Count > 0)
            {
                ArrayList resultArrayList = DomainGroupsMarkedForRemoval;

                if (resultArrayList != null)
                {
                   for (int i = 0; i < col.Count; i++)
                   {
                       Guid tempItem = new Guid(col[i]);
                       // Duplicates are skipped, so selecting the same group again does not count
                       // it twice in the removal list.
                       if (!resultArrayList.Contains(tempItem))
                       {
                           resultArrayList.Add(tempItem);
                       }
                   }

                   // The list has to be assigned back, because the getter may have returned a new
                   // list that is not stored in session.
                   DomainGroupsMarkedForRemoval = resultArrayList;
                }
            }
            else
            {
                strNoDomainSelected = "Y";
            }
            // The count passed on is the number selected on this click, not the total size of the
            // removal list. "Y" tells the confirm page that nothing was selected.
            string redirectString = "~/Administration/UserMngt/CustomerGroupConfirmUnassignCustomers.aspx?NumDomainGroupsToDelete=" + col.Count + "&NoDomainSelected=" + strNoDomainSelected;
            // Passing false lets the page lifecycle finish and not end the response with an
            // exception.
            Response.Redirect(redirectString, false);
        }

        /// <summary>
        /// Handles the On Add Domain Groups button, redirects to Add Domain Groups page
        /// </summary>
        protected void OnAddDomainGroupsClick(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Administration/UserMngt/AddDomainGroups.aspx", false);
            return;
        }


        /// <summary>
        /// Removes the domain groups marked for removal from the assigned domain group cache.
        /// </summary>
        public void RemoveDomainGroupsThatAreMarkedForRemoval()
        {
            ArrayList originalDomainGroupsList = AssignedDomainGroupsCache;
            ArrayList domainGroupsMarkedForRemoval = DomainGroupsMarkedForRemoval;

            if (originalDomainGroupsList != null && domainGroupsMarkedForRemoval != null)
            {
                //Remove the domain groups marked for removal from the original list
                for (int x = 0; x < domainGroupsMarkedForRemoval.Count; x++)
                {
                    // Each removal entry is unboxed as a Guid, which works because only Guids are
                    // added to this list. Removing a Guid that is not in the list has no effect.
                    originalDomainGroupsList.Remove((Guid)domainGroupsMarkedForRemoval[x]);
                }
            }

            AssignedDomainGroupsCache = originalDomainGroupsList;
            // The removal list is cleared once it has been applied, so a later confirm does not
            // remove the same groups again.
            DomainGroupsMarkedForRemoval = null;
        }

        /// <summary>
        /// Clears the list of domain groups marked for removal
        /// </summary>
        public void ClearCustomersThatAreMarkedForRemoval()
        {
            DomainGroupsMarkedForRemoval = null;
        }

        /// <summary>
        /// Add the list of Domain Groups to the assigned domain group cache
        /// </summary>
        public void AddAssignedObjects(StringCollection objectsToAdd)
        {
            ArrayList currentObjectsList = AssignedDomainGroupsCache;

            if (objectsToAdd != null)
            {
                for (int x = 0; x < objectsToAdd.Count;x++)
                {
                    Guid tempItem = new Guid(objectsToAdd[x]);

                    // Duplicates are skipped, which keeps each domain group in the assigned cache
                    // only once.
                    if (currentObjectsList != null && !currentObjectsList.Contains(tempItem))
                    {
                        currentObjectsList.Add(tempItem);
                    }
                }
            }
            // The list is written back so that additions to a fresh empty list are saved in
            // session.
            AssignedDomainGroupsCache = currentObjectsList;
        }
    }
}
