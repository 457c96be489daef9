using System;
using System.Collections.Specialized;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
	public class CustomerGroupCustomersTabPage : CWWBaseControl
	{
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox ActionBox_Customers;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Head headBox_Customers;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body bodyBox_Customerss;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Body_Column ActionBox_Customers_Column1;    
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ActionBox_Customers_Add;
		protected Obrefen.Gardetra.WidgetsServerControls.ActionBox_Action ActionBox_Customers_Remove;

		protected TableControl CustomersList;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			SetTableFilter();
		}

		public void ClearData()
		{
			AssignedCustomersCache = null;
			CustomersMarkedForRemoval = null;
		}

		/// <summary>
		/// Kept in the session so the group's assigned customers survive postbacks and page
		/// changes. A missing entry reads as a fresh empty list, which is never null, and changes
		/// to it are not stored until it is assigned back.
		/// </summary>
		public ArrayList AssignedCustomersCache
		{
			get
			{
				ArrayList returnValue;

                if (HttpContext.Current.Session["CustomerGroupCustomersTabPage_AssignedCustomersCache"] != null && ((XDMArrayList)HttpContext.Current.Session["CustomerGroupCustomersTabPage_AssignedCustomersCache"]).arrayList != null )
                    returnValue = ((XDMArrayList)HttpContext.Current.Session["CustomerGroupCustomersTabPage_AssignedCustomersCache"]).arrayList;
                else
                    returnValue = new ArrayList();

				return returnValue;
			}
			set
			{
                HttpContext.Current.Session["CustomerGroupCustomersTabPage_AssignedCustomersCache"] = new XDMArrayList(value);
			}
		}

		private ArrayList CustomersMarkedForRemoval
		{
			get
			{
				ArrayList returnValue;

                if (HttpContext.Current.Session["CustomerGroupCustomersTabPage_CustomersMarkedForRemoval"] != null && ((XDMArrayList)HttpContext.Current.Session["CustomerGroupCustomersTabPage_CustomersMarkedForRemoval"]).arrayList != null)
                    returnValue = ((XDMArrayList)HttpContext.Current.Session["CustomerGroupCustomersTabPage_CustomersMarkedForRemoval"]).arrayList;
                else
                    returnValue = new ArrayList();

				return returnValue;
			}
			set
			{
                HttpContext.Current.Session["CustomerGroupCustomersTabPage_CustomersMarkedForRemoval"] = new XDMArrayList(value);
			}
		}

		private void SetTableFilter()
		{
			ArrayList customersCache = this.AssignedCustomersCache;

			// Builds a filter of the form ((UserID = 'a') OR (UserID = 'b')); an empty cache gives
			// ((1=0)), which matches no rows.
			string sqlStat = @"(";

			if (customersCache != null)
			{
				if (customersCache.Count > 0)
				{
					for (int i = 0; i < customersCache.Count; i++)
					{
						if (i != 0)
						{
							sqlStat += @" OR ";
						}
						sqlStat = sqlStat + @"(UserID = '" + customersCache[i].ToString() + @"')";
					}
				}
				else
				{
					sqlStat += @"(1=0)";
				} // end if
			} // end if

			sqlStat += @")";

			CustomersList.AdditionalSql = sqlStat;

		} // end method


	  
		protected void OnRemoveCustomersClick(Object sender, EventArgs e) 
		{
			StringCollection objectsMarkedForRemoval = new StringCollection();

			Boolean removeAllCustomers = false;
			// With select-all on all pages checked, the session's comma-separated ID list is used
			// instead of the rows ticked on the current page.
			if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) != null &&
				Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["IsSelectAllOnAllPagesChecked"]) == @"true")
			{
				removeAllCustomers = true;
			}

			if (removeAllCustomers == false)
			{
				objectsMarkedForRemoval = CustomersList.SelectedItemsCollection;
			} // end if
			else if (Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]) != null)
			{

				String dataGridIDsString = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["DataGridIdColumnList"]);

				StringCollection dataGridIDsCollection = new StringCollection();

				// A stored string of two characters or fewer is treated as holding no IDs, so
				// nothing is marked.
				if (dataGridIDsString.Length > 2)
				{
					string[] dataGridIDsStringArray = dataGridIDsString.Split(new Char [] {','});
					foreach (string element in dataGridIDsStringArray)
					{
						dataGridIDsCollection.Add(element);
					}
					objectsMarkedForRemoval = dataGridIDsCollection;
				}
			}

			if (objectsMarkedForRemoval.Count > 0)
			{
				ArrayList customersMarkedForRemovalCached = CustomersMarkedForRemoval;

				for (int i = 0; i < objectsMarkedForRemoval.Count; i++)
				{
                    // Each ID must be a GUID string, otherwise this throws. Duplicates are skipped
                    // so repeated selections add each customer once.
                    Guid g = new Guid(objectsMarkedForRemoval[i]);

                    if (customersMarkedForRemovalCached != null && !customersMarkedForRemovalCached.Contains(g))
                        customersMarkedForRemovalCached.Add(g);
				}

				CustomersMarkedForRemoval = customersMarkedForRemovalCached;
			}

			// The count passed on is the number selected in this click, not the total already
			// marked in the session.
			string confirmUnassignDeleteCustomersWindowUrl = @"~/Administration/UserMngt/CustomerGroupConfirmUnassignCustomers.aspx?NumCustomersToDelete=" + objectsMarkedForRemoval.Count;

			Response.Redirect(confirmUnassignDeleteCustomersWindowUrl, false);
		}


		protected void OnAddCustomersClick(Object sender, EventArgs e) 
		{
			string addCustomersToCustomerGroupWindowUrl = @"~/Administration/UserMngt/AddCustomersToCustomerGroup.aspx";
			
			Response.Redirect(addCustomersToCustomerGroupWindowUrl, false);
		}

	  #region MethodsCalledFromParentPage
		/// <summary>
		/// Applies the pending removals to the assigned cache and then clears the marks, so running
		/// it again changes nothing.
		/// </summary>
		public void RemoveCustomersThatAreMarkedForRemoval()
		{
			ArrayList customersCache = this.AssignedCustomersCache;

			ArrayList customersMarkedForRemovalCached = CustomersMarkedForRemoval;

			if (customersMarkedForRemovalCached != null && customersCache != null)
			{
				for (int i = 0; i < customersMarkedForRemovalCached.Count; i++)
				{
					customersCache.Remove((Guid)customersMarkedForRemovalCached[i]);
				}
			}

			AssignedCustomersCache = customersCache;
			CustomersMarkedForRemoval = null; // done removing stuff so clear it            
		}


		public void ClearCustomersThatAreMarkedForRemoval()
		{
			CustomersMarkedForRemoval = null; 
		}

		/// <summary>
		/// IDs already assigned are skipped; every entry must parse as a GUID.
		/// </summary>
		public void AddAssignedObjects(StringCollection objectsToAdd)
		{
			ArrayList customersCache = this.AssignedCustomersCache;

			if(objectsToAdd != null)
			{
				for (int i = 0; i < objectsToAdd.Count; i++)
				{
                    Guid g = new Guid(objectsToAdd[i]);

                    if (customersCache != null && !customersCache.Contains(g))
                        customersCache.Add(g);
				}
			}
						
			AssignedCustomersCache = customersCache;
		}

	  #endregion
	} // end class
}
