using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    using System;
    using System.Collections;
    using System.Web.UI.WebControls;
    /// <summary>
    /// Wizard page, reached from the wizards tab, where the administrator picks the device group to
    /// upgrade.
    /// </summary>
    public class xupgradeSelectGroup : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected StyledLabel lbl_Group;
        protected DropDownList drp_Groups;
        protected CustomValidator noPrinters;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;
        public xupgradeSelectGroup()
        {
            Page.Init += Page_Init;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                new PrinterUpgradeFileDB(Dsn);
                new GroupDB(Dsn);
                populateGroups();
            }
        }
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            new PrinterUpgradeModelDB(Dsn);
            int groupID = int.Parse(drp_Groups.SelectedItem.Value);
            Response.Redirect("~/Wizards/Upgrade/xupgradeSelectPrinters.aspx?fileId=" +
                              Request.Params["fileId"] + "&groupId=" + groupID + "&tab=wizards");
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Wizards/Upgrade/xupgradeSelectFile.aspx?tab=wizards");
        }

        private void populateGroups()
        {
            // Built-in groups come first, in a fixed order. The user-defined hierarchy, capped at
            // the configured depth, is appended after them.
            addGroup((int)CWWGroups.GroupIDs.GLOBAL);
            addGroup((int)CWWGroups.GroupIDs.NETWORKPRINTERS);
            addGroup((int)CWWGroups.GroupIDs.LOCALNETWORKPRINTERS);
            addGroup((int)CWWGroups.GroupIDs.ACTIVEDIRECTORYPRINTERS);
            addGroup((int)CWWGroups.GroupIDs.MOBILEDEVICES);
            // The office printers group is left out when the metering mode is MISE.
            if (GS.gs_automaticMeteringMode != (int)Common.eAutomaticMeteringMode.MISE)
            {
                addGroup((int)CWWGroups.GroupIDs.OFFICEPRINTERS);
            }
            // The billing-model filter groups are listed only when CWWPro is set.
            if (CWWPro)
            {
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_HARDWARE_METERING);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_HARDWARE_WITH_POLLING);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_HARDWARE_AUTOMATIC);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_HARDWARE_E_AUTOMATIC);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_IGOT_HARDWARE_WITH_POLLING);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_IGOT_SOFTWARE_WITH_POLLING);
                addGroup((int)CWWGroups.GroupIDs.BILLINGMODELFILTER_AFE_POLLED);
            }
            addGroup((int)CWWGroups.GroupIDs.REMOTEMOBILE);
            int groupID;
            string groupName;
            ArrayList groupNames = new ArrayList();
            ArrayList groupIDs = new ArrayList();
            int dummyIndex = 0;
            Common.GetOrderedGroupHierarchy(GS, ref groupNames, ref groupIDs,
                ref dummyIndex, false, GS.gs_maxGroupLevels);
            for (int i = 0; i < groupNames.Count; ++i)
            {
                groupName = (string)groupNames[i];
                groupID = (int)groupIDs[i];
                drp_Groups.Items.Add(new ListItem(groupName, groupID.ToString()));
            }
            // Index 2 preselects the third built-in entry, the local network printers group. This
            // depends on the add order above.
            drp_Groups.SelectedIndex = 2;
        }

        private void addGroup(int groupID)
        {
            drp_Groups.Items.Add(new ListItem(getGroupName(groupID, true), groupID.ToString()));
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Required by the ASP.NET Web Form Designer.
            InitializeComponent();
        }
        private void InitializeComponent()
        {
        }
    }
}
