using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Widgets = Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW.CustomerView
{
	public class DeleteGroup : CustomerViewCwwBasePage
	{
        protected MasterPage m;

        protected System.Web.UI.WebControls.TableRow tablerowReportsWarning;

        protected System.Web.UI.WebControls.TableRow tablerowReports;

        protected Widgets.StyledLabel reports;

        protected System.Web.UI.WebControls.TableRow tablerowSubgroupWarning;

        protected Widgets.StyledButton btnConfirm;

        protected Widgets.StyledButton btnCancel;

		private char delimeter=',';	// inter-token


		public DeleteGroup()
		{
			Page.Init += Page_Init;
		}

		protected void btnCancel_Click(object sender, EventArgs e)
		{
			RedirectToDisplayGroupPage(GroupID);
		}

		protected void btnConfirm_Click(object sender, EventArgs e)
		{
			var group = new Group(GS);
			group.DeleteGroup(Convert.ToInt32(GroupID));

			ActionLog.addActionLog(GS, "SDE_DEVICES",
				"SDE_GROUP",
				"SDE_1_GROUP_DELETED",
				getRemoteUserID(), DateTime.Now,
				getRemoteUserAddress());

			RedirectToDisplayGroupPage();	// Root Group
		}


		private void Setup_Page()
		{
			var id_group = Convert.ToInt32(GroupID);
			m.Title = LangObject.getString(LangID, "SDE_DELETE_GROUP") + ": " + Server.HtmlEncode(getGroupName(id_group, false));

			ArrayList reportNames = getReportNames(id_group);

			// check for reports
			tablerowReportsWarning.Visible = (reportNames.Count != 0);
			tablerowReports.Visible = (reportNames.Count != 0);
			if ( reportNames.Count != 0 )
			{
				for (int i=0;i<reportNames.Count;++i)
					reports.Text += Server.HtmlEncode(Convert.ToString(reportNames[i])) + "<br>";
			}

			var group = new GroupDB(GS.Dsn);
            bool childrenExist = group.ChildrenExist(id_group);
			// check for children
			tablerowSubgroupWarning.Visible = childrenExist;
		}

		/// <summary>
		/// Return the reports associated with the groupId and its subgroups
		/// </summary>
		/// <param name="groupID"></param>
		/// <returns></returns>
		private ArrayList getReportNames(int groupID)
		{
			var reportDb = new ReportDB(GS.Dsn);
			string[] s = null;
            var names = new ArrayList();
			var subGroups = new Group(GS).getSubGroups(groupID); // does not include self
			subGroups.Add(groupID); // include self now

            using (IDataReader dr = reportDb.GetAll())
			{
				while( dr.Read() )
				{
					s = dr.GetString(dr.GetOrdinal("r_groups")).Split(delimeter);
					for(int i=0;i<s.Length;i++)
					{
						if( s.GetValue(i).ToString().Length > 0 &&
							subGroups.Contains(Convert.ToInt32(s.GetValue(i))) )
						{
							names.Add(dr.GetString(dr.GetOrdinal("r_reportName")));
							break;
						}
					}
				}
			}
			return names;
		}

		protected void Page_Load(object sender, EventArgs e)
		{
            IsCustomerViewableAndNotSpecialGroup();

			// to set up only on first round-trip, not post-backs
			if ( !Page.IsPostBack )
			{
				Setup_Page();
				Page.DataBind();
			}
		}

		protected void Page_Init(object sender, EventArgs e)
		{
			//
			// CODEGEN: この呼び出しは、ASP.NET Web フォーム デザイナで必要です。
			//
			InitializeComponent();
		}


		private void InitializeComponent()
		{    
		}
	}
}
