/*
 * Second step of the clone wizard: fills a drop-down with fixed group ids followed by the ordered
 * group hierarchy. Continue then passes the chosen group id and the incoming fileId to the printer
 * selection page. The list is built only on the first request, so a postback keeps the user's
 * choice.
 */
using System;
using Obrefen.CWW.CWWLib;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Collections;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	/// <summary>
	///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneSelectGroup.
	/// </summary>
	public class PrinterCloneSelectGroup : Obrefen.CWW.CWWBasePage
	{
        // ---- Protected Controls ---- //	
		protected MasterPageTitleMainFrame MasterPage;
		
		// ---- Local Controls ---- //	
		protected StyledLabel lbl_Group;
		protected DropDownList drp_Groups;
        protected CustomValidator noPrinters;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneSelectGroup()
		{
            Page.Init += new System.EventHandler(Page_Init);
		}

        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                populateGroups();
            }
        }

        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            PrinterCloneModelDB modelDB = new PrinterCloneModelDB(Dsn);
            // The item value is an integer string written by addGroup or by the hierarchy loop.
            int groupId = int.Parse(drp_Groups.SelectedItem.Value.ToString());

            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneSelectPrinters.aspx?fileId=" + Request.Params["fileId"] + "&groupId=" + groupId + "&tab=wizards");
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/PrinterClone/PrinterCloneStart.aspx?tab=wizards");
        }

        /// <summary>
        /// Populate Group Type Drop Down
        /// </summary>
        private void populateGroups()
        {
            // Ids 1, 2, 3, 4 and 18 are always offered, each labelled through getGroupName.
            addGroup(1);
            addGroup(2);
            addGroup(3);
            addGroup(4);
            addGroup(18);

            // Group 12 is left out when the automatic metering mode is MISE.
            if (GS.gs_automaticMeteringMode != (int)Common.eAutomaticMeteringMode.MISE)
            {
                addGroup(12);
            }

            if (CWWPro) // Following groups only available with CWW Pro
            {
                addGroup(6);
                addGroup(7);
                addGroup(8);
                addGroup(9);
                addGroup(10);

                addGroup(15);
                addGroup(16);

                addGroup(23);
            }

            // The hierarchy fills two parallel lists, with names and ids at matching indexes; they
            // are appended after the fixed entries.
            ArrayList groupNameOrder = new ArrayList();
            ArrayList groupIdOrder = new ArrayList();
            int level = 0;
            Obrefen.CWW.CWWLib.Common.GetOrderedGroupHierarchy(GS, ref groupNameOrder, ref groupIdOrder, ref level, false, GS.gs_maxGroupLevels);

            for (int i = 0; i < groupNameOrder.Count; i++)
            {
                string groupName = (string)groupNameOrder[i];
                int groupId = (int)groupIdOrder[i];

                this.drp_Groups.Items.Add(new System.Web.UI.WebControls.ListItem(groupName, groupId.ToString()));
            }

            // Index 2 is the third item; since ids 1, 2 and 3 are always added first, group 3 is
            // preselected.
            drp_Groups.SelectedIndex = 2;
        }

        private void addGroup(int groupID)
        {
            this.drp_Groups.Items.Add(new System.Web.UI.WebControls.ListItem(getGroupName(groupID, true), groupID.ToString()));
        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

		private void InitializeComponent()
		{

		}
	}
}
