namespace Obrefen.VELVELIN
{
    using System;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;

    /// <summary>
    /// First wizard step: the user picks a device group, and its id is passed to the printer
    /// selection page together with the incoming fileId.
    /// </summary>
    public class UpradeAndroidSelectGroup : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected StyledLabel lbl_Group;
        protected System.Web.UI.WebControls.DropDownList drp_Groups;
        protected System.Web.UI.WebControls.CustomValidator noPrinters;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;

        #region Page Load
        public UpradeAndroidSelectGroup()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Check if Android upgrade is enabled
            if (!this.Page.IsPostBack == true)
            {
                if (!GS.gs_IsAndroidEnabled)
                {
                    Response.Redirect(Page.ResolveUrl("~/home.aspx"));
                }
                populateGroups();
            }
        }

        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            PrinterUpgradeModelDB pum = new PrinterUpgradeModelDB(Dsn);

            // The item value is the group id written by addGroup or by the hierarchy loop, so it
            // always parses as an int. fileId is forwarded unchanged from the current request.
            int id = Int32.Parse(drp_Groups.SelectedItem.Value.ToString());
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidSelectPrinters.aspx?fileId=" + Request.Params["fileId"] + "&groupId=" + id + "&tab=wizards");
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/UpgradeAndroid/UpgradeAndroidStart.aspx?tab=wizards");
        }

        private void populateGroups()
        {
            addGroup((int)ID_GROUP_TYPE.ID_UNASSIGNED);
            addGroup((int)ID_GROUP_TYPE.ID_INCOMING_ASSIGNED);
            addGroup((int)ID_GROUP_TYPE.ID_INCOMING_UNASSIGNED);
            addGroup((int)ID_GROUP_TYPE.ID_VELVELIN_ONLY_ROOT_GROUP);
            addGroup((int)ID_GROUP_TYPE.ID_AUTOMATIC_ON_DEMAND_GROUP);
            // The metered group is listed only when automatic metering is not switched OFF.
            if (GS.gs_automaticMeteringMode != (int)Obrefen.CWW.CWWLib.enumAMRMode.Disabled)
                addGroup((int)ID_GROUP_TYPE.ID_AUTOMATIC_METERED_GROUP);

            // These groups are listed only for the Pro edition.
            if (this.CWWPro == true)
            {
                addGroup((int)ID_GROUP_TYPE.ID_OKIDATA);
                addGroup((int)ID_GROUP_TYPE.ID_PAGEWIDE_INDUSTRIAL);
                addGroup((int)ID_GROUP_TYPE.ID_SAVIN);
                addGroup((int)ID_GROUP_TYPE.ID_UTAX);
                addGroup((int)ID_GROUP_TYPE.ID_OTHER);
                addGroup((int)ID_GROUP_TYPE.ID_PRODUCTION);
                addGroup((int)ID_GROUP_TYPE.ID_TALLYGENICOM);
            }

            //
            //  Put a separator in to make it clearer that grouping starts from here
            //
            addGroup((int)ID_GROUP_TYPE.ID_CURRENT_VIEW_GROUP);

            int id;
            string groupName;
            var groups = new System.Collections.ArrayList();
            var groupIDs = new System.Collections.ArrayList();
            var lvl = 0;
            //  Get the flat tree that represents the users view of the world.
            Common.GetOrderedGroupHierarchy(GS, ref groups, ref groupIDs, ref lvl, false, GS.gs_maxGroupLevels);
            for (int i = 0; i < groups.Count; ++i)
            {
                groupName = (string)groups[i];
                id = (int)groupIDs[i];
                drp_Groups.Items.Add(new System.Web.UI.WebControls.ListItem(groupName, id.ToString()));
            }

            // Index 2 preselects the third entry added above, ID_INCOMING_UNASSIGNED, so changing
            // the order of the addGroup calls changes the default.
            drp_Groups.SelectedIndex = 2;

        }

        void addGroup(int groupID)
        {
            drp_Groups.Items.Add(new System.Web.UI.WebControls.ListItem(getGroupName(groupID, true), groupID.ToString()));
        }

        private void InitializeComponent()
        {

        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
        }
        #endregion

    }
}
