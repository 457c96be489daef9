using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;

namespace Obrefen.CWW
{
    public class AddPrintersToPrintPolicyPlan : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected BoundBox BoundBox1;
        protected StyledLabel StyledLabel2;
        protected DropDownList printerGroupList;
        protected TableControl printerList;
        protected StyledLabel StyledLabel1;
        protected StyledLabel noteDefCommunityName;
        protected ButtonContainer ButtonContainer1;
        protected CustomValidator noneSelectedForAdd;
        protected StyledButton btnAdd;
        protected StyledButton btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The group list is built only on the first request. On postbacks view state restores
            // it, so the selection is not reset.
            if (!IsPostBack)
            {
                //add special groups
                printerGroupList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NEW_PRINTER"), Convert.ToInt32(GroupIDType.NEW_PRINTERS).ToString()));
                printerGroupList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_ERROR"), Convert.ToInt32(GroupIDType.ERRORS_GROUP).ToString()));
                printerGroupList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_UNCONFIGURED"), Convert.ToInt32(GroupIDType.UNCONFIGURED_PRINTERS).ToString()));
                // "All" is selected by default. NEW_PRINTERS is added twice under different
                // labels, so two list items share that value.
                ListItem item = new ListItem(LangObject.getString(LangID, "SDE_ALL1"), Convert.ToInt32(GroupIDType.ALL_PRINTERS).ToString()); //set root level group as default
                printerGroupList.Items.Add(item);
                item.Selected = true;
                printerGroupList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_NEWLY_DISCOVERED"), Convert.ToInt32(GroupIDType.NEW_PRINTERS).ToString()));

                string groupTitle = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS") + "\\" + LangObject.getString(LangID, "SDE_POSSIBLE_DISPATCH");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.DISPATCH).ToString()));

                groupTitle = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS") + "\\" + LangObject.getString(LangID, "SDE_SUPPLIES_REPLENISHMENT");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.SUPPLIES).ToString()));

                groupTitle = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS") + "\\" + LangObject.getString(LangID, "SDE_COMMUNICATION_ERRORS");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.COMM_ERRORS).ToString()));

                groupTitle = LangObject.getString(LangID, "SDE_OBREFEN_SERVICES_GROUPS") + "\\" + LangObject.getString(LangID, "SDE_NONCOMPLIANT");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.NONCOMPLIANT).ToString()));

                groupTitle = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT") + "\\" + LangObject.getString(LangID, "SDE_MANAGED_DEVICES");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.REMOTE_MGMT_DEVICES).ToString()));
                groupTitle = LangObject.getString(LangID, "SDE_REMOTE_MANAGEMENT") + "\\" + LangObject.getString(LangID, "SDE_UNMANAGED_DEVICES");
                printerGroupList.Items.Add(new ListItem(groupTitle, Convert.ToInt32(GroupIDType.REMOTE_MGMT_NOT_DEVICES).ToString()));

                printerGroupList.Items.Add(new ListItem(LangObject.getString(LangID, "SDE_OBREFEN_DEVICES"), Convert.ToInt32(GroupIDType.OBREFEN_DEVICES).ToString()));

                //add custom groups
                DataTable dtGroups = new Obrefen.CWW.CWWLib.Group(GS).getGroupsOrgChartStyleOrdered();
                int tableIndex = 0;
                // The custom groups start at level 1 with no parent path. tableIndex is shared
                // across recursion so that each row is visited once.
                RecursiveAddCustomPrinterGroups(dtGroups, null, 1, ref tableIndex);
            }
        }

        /// <summary>
        /// Walks rows that are ordered org-chart style and adds each group with its path joined by
        /// backslashes. For example, levels 1,2,2,1 become A, A\B, A\C, D. A deeper row recurses
        /// using the last group added at this level as its parent.
        /// </summary>
        private void RecursiveAddCustomPrinterGroups(DataTable dtGroups, string nodeParent, int nChildLevel, ref int tableIndex)
        {
            if (dtGroups == null)
            {
                return;
            }

            string displayNode = null;

            while (dtGroups.Rows.Count > tableIndex)
            {
                int nGroupID = Common.getDBInt32(dtGroups.Rows[tableIndex], "g_groupID");
                int nLevel = Common.getDBInt32(dtGroups.Rows[tableIndex], "g_level");

                if (nLevel == nChildLevel)
                {
                    if (nodeParent == null)
                    {
                        displayNode = Server.HtmlEncode(dtGroups.Rows[tableIndex]["g_groupName"].ToString());
                    }
                    else
                    {
                        displayNode = nodeParent + "\\" + Server.HtmlEncode(dtGroups.Rows[tableIndex]["g_groupName"].ToString());
                    }
                    printerGroupList.Items.Add(new ListItem(displayNode, nGroupID.ToString()));
                }
                else if (nLevel > nChildLevel)
                {
                    RecursiveAddCustomPrinterGroups(dtGroups, displayNode, nChildLevel + 1, ref tableIndex);
                }
                else if (nLevel < nChildLevel)
                {
                    // A shallower row belongs to an ancestor level. The index is stepped back so
                    // that the caller's increment revisits that row.
                    tableIndex--;
                    return;
                }
                tableIndex++;
            }
        }


        protected void printerGroupListIndexChanged(object sender, EventArgs e)
        {
            // The value holds either a special GroupIDType number or a custom group ID.
            printerList.GroupIDToDisplay = printerGroupList.SelectedItem.Value;
        }


        /// <summary>
        /// Add requires at least one printer and saves the selection in session. Cancel removes the
        /// stored selection before returning to the policy plan editor.
        /// </summary>
        protected void btnClick(object sender, EventArgs e)
        {
            if ((printerList.SelectedItemsCollection.Count == 0) && (sender == btnAdd))
            {
                SetNoneSelectedForAddError();
                return;
            }

            if (sender == btnAdd)
            {
                HttpContext.Current.Session["AddPrintersToPrintPolicyPlan_SelectedItems"] = new XDMStringCollection(printerList.SelectedItemsCollection);
            }
            else
            {
                HttpContext.Current.Session.Remove("AddPrintersToPrintPolicyPlan_SelectedItems");
            }
            string backLink = "~/Administration/JobControls/EditPrintPolicyPlan.aspx?AddPrinters=";
            Response.Redirect(backLink, false);
            return;
        }

        private void SetNoneSelectedForAddError()
        {
            //none selected error
            noneSelectedForAdd.IsValid = false;
            noneSelectedForAdd.ErrorMessage = getString("SDE_NO_ITEMS_HAVE");
        }
    }
}
