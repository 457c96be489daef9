using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.CWW.CWWLib.Logging;

namespace Obrefen.CWW
{
    public class deleteGroup : CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected TableRow tablerowReportsWarning;
        protected TableRow tablerowReports;
        protected StyledLabel reports;
        protected TableRow tablerowSubgroupWarning;
        protected StyledButton btnConfirm;
        protected StyledButton btnCancel;
        private char delimeter = ',';

        public deleteGroup()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            System.Web.HttpContext context = HttpContext.Current;
            context.Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Request.QueryString["groupID"]);
        }

        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            const LogEntrySources sourceOfAction = LogEntrySources.WebTool;
            string details = string.Format("{0} {1}", getString("SDE_GROUP_CONFIGURATION"), getString("SDE_DELETED"));
            LogAnActivity.LogPrinterGroupConfigurationDelete(Common.getGroupName(LangObject, LangID, int.Parse(GroupID), true, GS), sourceOfAction, getRemoteUserID(), getRemoteUserAddress(), details);

            int iGroupID = System.Convert.ToInt32(GroupID);
            System.Web.HttpContext context = HttpContext.Current;
            Group g = new Group(GS);
            g.DeleteGroup(iGroupID);
            context.Response.Redirect("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=" + System.Convert.ToString(Common.group_NETWORK));
        }

        private void Setup_Page()
        {
            int iGroupID = System.Convert.ToInt32(GroupID);

            MasterPage.Title = LangObject.getString(LangID, "SDE_DELETE_GROUP") + ": " + Server.HtmlEncode(CompleteGroupName);

            System.Collections.ArrayList reports = getReportNames(iGroupID);

            tablerowReportsWarning.Visible = reports.Count != 0;
            tablerowReports.Visible = reports.Count != 0;

            if (reports.Count != 0)
            {
                for (int i = 0; i < reports.Count; i++)
                {
                    this.reports.Text += Server.HtmlEncode(System.Convert.ToString(reports[i])) + "<br>";
                }
            }

            bool bChildrenExist = new GroupDB(GS.Dsn).ChildrenExist(iGroupID);
            tablerowSubgroupWarning.Visible = bChildrenExist;
        }

        private System.Collections.ArrayList getReportNames(int groupID)
        {
            // This method will return the report names that contain the specified group
            // in its "r_groups" field. We need this information if the group is deleted!
            ReportDB db = new ReportDB(GS.Dsn);
            string[] splittedValues = null;
            System.Collections.ArrayList reports = new System.Collections.ArrayList();

            System.Collections.ArrayList subGroups = new Obrefen.CWW.CWWLib.Group(GS).getSubGroups(groupID);
            subGroups.Add(groupID);

            using (IDataReader reader = db.GetAll())
            {
                while(reader.Read())
                {
                    splittedValues = reader.GetString(reader.GetOrdinal("r_groups")).Split(delimeter);

                    for(int i=0; i < splittedValues.Length; i++)
                        if (splittedValues.GetValue(i).ToString().Length > 0)
                            if(subGroups.Contains(System.Convert.ToInt32(splittedValues.GetValue(i))))
						    {
							      reports.Add(reader.GetString(reader.GetOrdinal("r_reportName")));
							      break;
						    }
                }

                return reports;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                Setup_Page();
                Page.DataBind();
            }
        }

        #region Web Form Designer generated code
        
        protected void Page_Init(object sender, System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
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
