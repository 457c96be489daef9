using System;
using System.Collections;
using System.Data;
using System.Web.Security;
using System.Web.UI.WebControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CustomerView
{
    public class xupgradeSelectGroup : CustomerViewCwwBasePage
    {

        protected MasterPage m;
        protected StyledLabel lbl_Group;
        protected DropDownList drp_Groups;
        protected System.Web.UI.WebControls.CustomValidator noPrinters;
        protected StyledButton btn_Continue;
        protected StyledButton btn_Cancel;

        //---------------------------------------------------------------------
        // Function:     Constructor
        // Description:  Initializes the page.  
        //               Note:VS.NET2003 has web form designer code in this 
        //               constructor.  Since it does not work in VS.NET 2002
        //               have to use Init event handler.
        //---------------------------------------------------------------------

        public xupgradeSelectGroup()
        {
            this.Page.Init += new System.EventHandler(this.Page_Init);
        }
        //---------------------------------------------------------------------
        // Function:     Page_Load
        // Description:  Initialize controls
        //---------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
                if (!Page.IsPostBack)
                {
                    // fetches file.id corresponding to the file.name
                    PrinterUpgradeFileDB printerUpgradeFiles = new PrinterUpgradeFileDB(Dsn);
                    // fetches printer.id corresponding to printer.sysObjectId
                    GroupDB printerGroups = new GroupDB(Dsn);
                    // Get the sub-groups to the default group
                    populateGroups();                
            }
        }
        //---------------------------------------------------------------------
        // Function:     btnContinue_Click
        // Description:  Continue to printer selection page
        //---------------------------------------------------------------------
        protected void btnContinue_Click(object sender, System.EventArgs e)
        {
            PrinterUpgradeModelDB printerUpgradeModel = new PrinterUpgradeModelDB(Dsn);
            int groupId = Int32.Parse(drp_Groups.SelectedItem.Value);
            Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeSelectPrinters.aspx?fileId=" + Request.Params["fileId"] + "&groupId=" + groupId + "&tab=wizards");
        }

        //---------------------------------------------------------------------
        // Function:     btnCancel_Click
        // Description:  Go back to file selection page
        //---------------------------------------------------------------------
        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Devices/CustomerView/Upgrade/xupgradeSelectFile.aspx?tab=wizards");
        }
        //---------------------------------------------------------------------
        // Function:     populateGroups
        // Description:  Fetches Group List
        //---------------------------------------------------------------------
        private void populateGroups()
        {
            addGroup(1);
            
            addGroup(17);
            
            addGroup(3);

            addGroup(23);

            int groupId = 0;
            string groupName;
            ArrayList groupNameArray = new ArrayList();
            ArrayList groupIDArray = new ArrayList();
            Common.GetOrderedGroupHierarchy(GS, ref groupNameArray, ref groupIDArray, ref groupId, false, GS.gs_maxGroupLevels);

            for (int index = 0; index < groupNameArray.Count; index++)
            {
                groupName = (string)groupNameArray[index];
                groupId = (int)groupIDArray[index];
                drp_Groups.Items.Add(new ListItem(groupName, groupId.ToString()));
            }
            drp_Groups.SelectedIndex = 2;
        }
        //---------------------------------------------------------------------
        // Function:     addGroup
        // Description:  Fetch  Groups
        //---------------------------------------------------------------------
        private void addGroup(int groupID)
        {
            GroupDB groupDB = new GroupDB(Dsn);            
            
            using (IDataReader reader = groupDB.getGroupByGroupID(groupID))
            {
                if (reader.Read())
                {
                    if (getDBBit(reader, "g_IsCustomerViewable") == true)
                    {
                        drp_Groups.Items.Add(new ListItem(getGroupName(groupID, true), groupID.ToString()));
                    }
                }
            }
        }

        //---------------------------------------------------------------------
        // Function:     Page_Init
        // Description:  Generated method, called by ASP.Net framework
        //---------------------------------------------------------------------
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }
    }//End Of Class xupgradeSelectGroup
}//End Of Namespace Obrefen.CWW.CustomerView
