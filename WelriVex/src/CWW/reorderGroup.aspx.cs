/*
 * Lets the user reorder a group's sibling groups. Setup_Page finds the current group's parent and
 * keeps only the parent's child rows at the same depth. It feeds their IDs and names to the
 * two-list-box control as tab-delimited strings. Page_Load gives the control the same delimiter on
 * every request, postbacks included, before the save handler reads the control's items. On save,
 * each ID's position in the right-hand list becomes its order index. An action-log entry is then
 * written, and the user returns with the left pane reloaded.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Obrefen.CWW.CWWLib;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW;

namespace Obrefen.CWW
{
	/// <summary>
	/// Summary description for reorderGroup.
	/// </summary>
	public class reorderGroup : CWWBasePage
	{
		protected MasterPageTitleMainFrame MasterPage;
		protected twoListBoxJS groupsControl;

		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnSave;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;

		/// <summary>
		/// Tab separates entries in both the value string and the text string passed to the
		/// control. Page_Load and Setup_Page both use this one field, so they agree.
		/// </summary>
		private Char delimeter = '\t';

		protected void btnCancel_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("~/Devices/Printers/displayGroup.aspx?groupID=" + Request.QueryString["groupID"]);
		}

		protected void btnSave_Click(object sender, System.EventArgs e)
		{
			GroupDB gdb = new GroupDB(GS.Dsn);

			String[] rightExistingIDs;
			String[] rightExistingText;
			groupsControl.getRightItems(out rightExistingIDs,
				out rightExistingText);

			// Position in the list becomes the order index: IDs [8,3,5] give 8→0, 3→1 and 5→2.
			// Each ID must parse as an int or int.Parse throws, leaving earlier updates in place.
			for (int i = 0; i < rightExistingIDs.Length; i++)
			{
				gdb.updateGroupOrderIndex(int.Parse(rightExistingIDs[i]),
					i);
			}


			ActionLog.addActionLog((IGlobalSettings)this.GS,
									"SDE_DEVICES",
									"SDE_GROUP",
									"SDE_GROUP_REORDERED",
									this.getRemoteUserID(),
									DateTime.Now,
									this.getRemoteUserAddress(),
									new String[] { });

			Response.Redirect("~/Devices/Printers/displayGroup.aspx?reloadLeft=true&groupID=" + Request.QueryString["groupID"]);
		}

		private void Setup_Page()
		{
			this.MasterPage.Title = LangObject.getString(LangID, "SDE_REORDER_GROUP")
				+ ": " +
				Server.HtmlEncode(CompleteGroupName);



			// Control options are set as string flags here. construct_listBoxes, at the end of
			// this method, builds the boxes from them and from the item strings.
			groupsControl.Rows = 7;
			groupsControl.haveRestore = "false";
			groupsControl.haveSequence = "true";
			groupsControl.enableBoxes = "false";
			groupsControl.displayLabel = getString("SDE_REORDER_PEER_GROUPS");
			groupsControl.rightLabel = getString("SDE_GROUPS");

			GroupDB gdb = new GroupDB(GS.Dsn);

			StringBuilder valueString = new StringBuilder();
			StringBuilder textString = new StringBuilder();

			// Determine the level we are currently at
			int currentLevel = gdb.getGroupDepth(int.Parse(GroupID));

			// The parent's rows are filtered by depth below so that only groups at the current
			// group's level are listed. For example, if the current group is at depth 2, rows at
			// depth 3 are skipped.
			int pGroupID = gdb.getParentGroupIDbyGroupID(System.Convert.ToInt32(GroupID));
			Group g = new Group((IGlobalSettings)GS);
			DataTable parentGroup = g.getGroupsOrgChartStyleOrdered(pGroupID);
			foreach (DataRow dr in parentGroup.Rows)
			{
				int gLocalID = (int)dr["g_groupID"];
				string nameStr = (string)dr["g_groupName"];
				// only do for our level
				if (gdb.getGroupDepth(gLocalID) == currentLevel)
				{
					valueString.AppendFormat("{0}{1}", gLocalID.ToString(), delimeter);
					textString.AppendFormat("{0}{1}", nameStr, delimeter);
				}
			}

			// remove the last delimiter
			if (valueString.Length > 0)
			{
				// Drops the trailing tab from both builders, so "8\t3\t" becomes "8\t3". They are
				// trimmed together because they grow in step, one entry each per matching row.
				valueString.Remove(valueString.Length - 1, 1);
				textString.Remove(textString.Length - 1, 1);
			}

			groupsControl.rightItemsValue = valueString.ToString();
			groupsControl.rightItemsText = textString.ToString();

			groupsControl.construct_listBoxes();
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set before the IsPostBack check so the delimiter is also in place on postbacks, when
			// btnSave_Click reads the control's items.
			groupsControl.delimiter = new char[] { delimeter };

			if (!Page.IsPostBack)
			{
				Setup_Page();
				this.Page.DataBind();
			}
		}

		protected override void OnInit(EventArgs e)
		{
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			InitializeComponent();
			// InitializeComponent runs before the base OnInit raises the Init event.
			base.OnInit(e);
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
