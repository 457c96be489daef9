using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Specialized;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Data.Conversion;

using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// User control that keeps a printer group's assigned directory groups in session, shows them
    /// in a grid and stages removals until the parent page confirms them.
    /// </summary>
    public class PrinterGroupDomain : CWWBaseControl
    {
        protected BoundBox boxMain;
        protected BoundBox_Head headMain;
        protected BoundBox_Body BodyMain;
        protected Table tableMain;
        protected TableRow trAction;
        protected ActionBox ActionBox_Customers;
        protected ActionBox_Head headBox_Customers;
        protected ActionBox_Body bodyBox_Customerss;
        protected ActionBox_Body_Column ActionBox_DomainGroups_Column1;
        protected ActionBox_Action ActionBox_DomainGroups_Add;
        protected ActionBox_Body_Column ActionBox_Body_Column2;
        protected ActionBox_Action ActionBox_DomainGroup_Remove;
        protected TableRow trGrid;
        protected TableControl mDatagridDomainGroups;

        protected void Page_Load(object sender, EventArgs e)
        {
           
            // The grid filter is rebuilt on every load from the session cache, so groups added or
            // removed since the last request show up without reloading from storage.
            SetTableFilter();
            string allowDeleteUserGroupKey = "SDE_NO_CUSTOMER_GROUPS";

            headMain.Text = LangObject.getString(LangID, "SDE_USER_ACCESS");
            mDatagridDomainGroups.LocalizedNoItemsString = "<center>" + genErrorText(getString(allowDeleteUserGroupKey), IconType.None) + "</center>";
        }

        public void ClearData()
        {
            // Setting null stores an empty wrapper rather than removing the entry; the getters
            // then return a new empty list.
            AssignedDomainGroupsCache = null;
            DomainGroupsMarkedForRemoval = null;
            HttpContext.Current.Session["AddDomainGroups_SelectedItems"] = null;
        }

        /// <summary>
        /// The getter hands back the list held in session, so callers that change it change the
        /// session copy too; the setter still writes a fresh wrapper.
        /// </summary>
        public ArrayList AssignedDomainGroupsCache
        {
            get
            {
                ArrayList aaArrayList;

                // A missing entry or an empty wrapper both yield a new empty list, so callers
                // never receive null here.
                if (HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] != null && ((XDMArrayList)HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"]).arrayList != null)
                {
                    aaArrayList = ((XDMArrayList)HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"]).arrayList;
                }
                else
                {
                    aaArrayList = new ArrayList();
                }

                return aaArrayList;
            }

            set
            {
                HttpContext.Current.Session["PrinterGroupDomain_AssignedDomainGroupsCache"] = new XDMArrayList(value);
            }
        }

        private ArrayList DomainGroupsMarkedForRemoval
        {
            get
            {
                ArrayList aaArrayList;

                if (HttpContext.Current.Session["PrinterGroupDomain_DomainGroupsMarkedForRemoval"] != null && ((XDMArrayList)HttpContext.Current.Session["PrinterGroupDomain_DomainGroupsMarkedForRemoval"]).arrayList != null)
                {
                    aaArrayList = ((XDMArrayList)HttpContext.Current.Session["PrinterGroupDomain_DomainGroupsMarkedForRemoval"]).arrayList;
                }
                else
                {
                    aaArrayList = new ArrayList();
                }

                return aaArrayList;
            }

            set
            {
                HttpContext.Current.Session["PrinterGroupDomain_DomainGroupsMarkedForRemoval"] = new XDMArrayList(value);
            }
        }

        /// <summary>
        /// Builds a filter of OR'ed ID matches, for example two groups give "((DomainGroupID = 'a')
        /// OR (DomainGroupID = 'b'))".
        /// </summary>
        public void SetTableFilter()
        {
            ArrayList aaAssignedDomainGroups = AssignedDomainGroupsCache;

            StringBuilder sbSQL = new StringBuilder();

            sbSQL.Append("(");
            if (aaAssignedDomainGroups != null && aaAssignedDomainGroups.Count > 0)
            {
                for (int i = 0; i < aaAssignedDomainGroups.Count; i++)
                {
                    if (i != 0)
                    {
                        sbSQL.Append(" OR ");
                    }

                    // Each cached entry is a Guid, so its string form is the only text placed
                    // between the quotes.
                    sbSQL.Append("(DomainGroupID = '" + aaAssignedDomainGroups[i] + "')");
                }
            }
            else
            {
                // With nothing assigned, "(1=0)" matches no row, so the grid shows its empty
                // message rather than every group.
                sbSQL.Append("(1=0)");
            }
            sbSQL.Append(")");

            mDatagridDomainGroups.AdditionalSql = sbSQL.ToString();
        }

        /// <summary>
        /// Stages the selected rows for removal and switches the parent to its confirm panel;
        /// nothing leaves the assigned list until RemoveDomainGroupsThatAreMarkedForRemoval runs.
        /// </summary>
        public void OnRemoveDomainGroupsClick(Object sender, EventArgs e)
        {
            StringCollection aaSelectedObjects = mDatagridDomainGroups.SelectedItemsCollection;

            string lsError = "N";

            if (aaSelectedObjects.Count > 0)
            {
                ArrayList DomainGroupsMarkedForRemoval = this.DomainGroupsMarkedForRemoval;

                for (int i = 0; i < aaSelectedObjects.Count; i++)
                {
                    // Selected item keys must be Guid strings; any other format throws here.
                    Guid lDomainGroupID = new Guid(aaSelectedObjects[i]);

                    // Skips IDs already staged so a second click does not add duplicates.
                    if (DomainGroupsMarkedForRemoval != null && !DomainGroupsMarkedForRemoval.Contains(lDomainGroupID))
                    {
                        DomainGroupsMarkedForRemoval.Add(lDomainGroupID);
                    }
                }

                // Writes the list back through the setter so the session holds the updated
                // wrapper.
                this.DomainGroupsMarkedForRemoval = DomainGroupsMarkedForRemoval;
            }
            else
            {
                lsError = "Y";
            }

            ((HtmlGenericControl)this.Parent.FindControl("divGroup")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.FindControl("divConfirm")).Style.Add("Display", "block");
            ((HtmlGenericControl)this.Parent.Parent.Parent.Parent.FindControl("ButtonRow").FindControl("divButtons")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.Parent.Parent.Parent.FindControl("Header").FindControl("divTitle")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.FindControl("divAddDomain")).Style.Add("Display", "none");

            int lnCheckedCount = 0;
            lnCheckedCount = Convert.ToInt32(aaSelectedObjects.Count);

            // With no selection the confirm panel shows only the error row and hides the save
            // button, so there is nothing to confirm.
            if (lnCheckedCount > 0)
            {
                ((StyledLabel)this.Parent.FindControl("CntrlConfirmDelete").FindControl("labelDeleteWarning")).Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_CONFIRM_DELETE_FMTSTR15"), lnCheckedCount);
                ((TableRow)this.Parent.FindControl("CntrlConfirmDelete").FindControl("PageErrorRow")).Visible = false;
                ((TableRow)this.Parent.FindControl("CntrlConfirmDelete").FindControl("DeleteWarningRow")).Visible = true;
                ((StyledButton)this.Parent.FindControl("CntrlConfirmDelete").FindControl("tbtnSave")).Visible = true;
                // The parent reads this flag to decide whether a confirmed save should apply the
                // staged removals.
                Session["DeleteDomainGroupsConfirmed"] = 1;

            }
            else
            {
                if (lsError == "Y")
                {
                    ((StyledLabel)this.Parent.FindControl("CntrlConfirmDelete").FindControl("StyledLabel1")).Text = string.Format(LangObject.getStringByEnumName(LangID, "SDE_NO_DOMAIN_GROUPS1"));
                }
                ((TableRow)this.Parent.FindControl("CntrlConfirmDelete").FindControl("PageErrorRow")).Visible = true;
                ((TableRow)this.Parent.FindControl("CntrlConfirmDelete").FindControl("DeleteWarningRow")).Visible = false;
                ((StyledButton)this.Parent.FindControl("CntrlConfirmDelete").FindControl("tbtnSave")).Visible = false;
                Session["DeleteDomainGroupsConfirmed"] = 0;

            }

        }

        public void OnAddDomainGroupsClick(Object sender, EventArgs e)
        {
            // Clears grid checkboxes so a later removal does not pick up rows selected before the
            // add dialog opened.
            mDatagridDomainGroups.ClearSelectedCheckBoxes();
            ((HtmlGenericControl)this.Parent.FindControl("divGroup")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.FindControl("divConfirm")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.Parent.Parent.Parent.FindControl("ButtonRow").FindControl("divButtons")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.Parent.Parent.Parent.FindControl("Header").FindControl("divTitle")).Style.Add("Display", "none");
            ((HtmlGenericControl)this.Parent.FindControl("divAddDomain")).Style.Add("Display", "block");
        }

        /// <summary>
        /// Applies staged removals to the assigned list and then empties the staging list, so a
        /// second call removes nothing more.
        /// </summary>
        public void RemoveDomainGroupsThatAreMarkedForRemoval()
        {
            ArrayList aaAssignedDomainGroups = AssignedDomainGroupsCache;
            ArrayList aaDomainGroupsMarkedForRemoval = DomainGroupsMarkedForRemoval;

            if (aaAssignedDomainGroups != null && aaDomainGroupsMarkedForRemoval != null)
            {
                for (int i = 0; i < aaDomainGroupsMarkedForRemoval.Count; i++)
                {
                    // ArrayList.Remove deletes only the first match and does nothing if the ID is
                    // absent; the cast requires every staged entry to be a Guid.
                    aaAssignedDomainGroups.Remove((Guid)aaDomainGroupsMarkedForRemoval[i]);
                }
            }

            AssignedDomainGroupsCache = aaAssignedDomainGroups;

            DomainGroupsMarkedForRemoval = null;
        }

        /// <summary>
        /// Drops staged removals without touching the assigned list, used when the operator cancels
        /// the confirmation.
        /// </summary>
        public void ClearCustomersThatAreMarkedForRemoval()
        {
            DomainGroupsMarkedForRemoval = null;
        }

        /// <summary>
        /// Merges new IDs into the assigned list, ignoring ones already present; a null collection
        /// leaves the list as it is.
        /// </summary>
        public void AddAssignedObjects(StringCollection objectsToAdd)
        {
            ArrayList aaAssignedDomainGroups = AssignedDomainGroupsCache;

            if (objectsToAdd != null)
            {
                for (int i = 0; i < objectsToAdd.Count; i++)
                {
                    Guid lDomainGroupID = new Guid(objectsToAdd[i]);

                    if (aaAssignedDomainGroups != null && !aaAssignedDomainGroups.Contains(lDomainGroupID))
                    {
                        aaAssignedDomainGroups.Add(lDomainGroupID);
                    }
                }
            }

            AssignedDomainGroupsCache = aaAssignedDomainGroups;
        }

    }
}
