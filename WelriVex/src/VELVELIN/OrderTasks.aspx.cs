using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Obrefen.Gardetra.WidgetsServerControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet.Task;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Page that sets the run order of all configuration tasks.
    /// </summary>
    public class Devices_ConfigSets_Task_OrderTasks : CWW.CWWBasePage
    {
        protected CWW.MasterPageTitleMainFrame MasterPage;
        protected System.Web.UI.WebControls.Table TabTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _ConfigSetTitle;
        protected CWW.OrderControl OrderControl1;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnSave;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton _BtnCancel;

        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected System.Web.UI.WebControls.Table TabTable2;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The list is loaded only on the first request; on postback OrderControl1 keeps the
            // order the user chose.
            if (!this.Page.IsPostBack)
                Setup_Page();
        }

        private void Setup_Page()
        {
            OrderControl1.ListItems = getListItems();
        }

        public ListItemCollection getListItems()
        {
            // Get the task names and their ids in their current order.
            string[] Sdelist;
            ConfigSetTasksDB db= new ConfigSetTasksDB(GS.Dsn);
            // GetAllTaskID gives ids joined by commas in their current order; empty entries are
            // skipped, and a non-numeric entry makes Int32.Parse throw.
            Sdelist = db.GetAllTaskID().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            ListItemCollection li = new ListItemCollection();

            for (int i = 0; i < Sdelist.Length; i++)
            {
                // Each task is loaded on its own just to get its name for display.
                ConfigSetTaskBase Task = new ConfigSetTaskBase(System.Int32.Parse(Sdelist[i]));
                li.Add(new ListItem(SanitizerCenter.GetSafeHtmlFragment(Task.cst_name), SanitizerCenter.GetSafeHtmlFragment(Sdelist[i])));
            }

            return li;
        }


        public void BtnSave_Click(Object sender, EventArgs e)
        {
            ConfigSetTasksDB db = new ConfigSetTasksDB(GS.Dsn);
            
            ListItemCollection li = OrderControl1.ListItems;

            // Order numbers start at 1: the first item in the list is saved with order 1.
            for (int i = 0; i < li.Count; i++)
            {
                ListItem lilist=li[i];
                db.UpdateOrder(System.Int32.Parse(lilist.Value),i +1);
            }

            // Go back to the config set tasks page.
            Response.Redirect("../DeviceEdit/ConfigSetTasks.aspx");
        }

        public void tbtnCancel_Click(Object sender, EventArgs e)
        {
            Response.Redirect("../DeviceEdit/ConfigSetTasks.aspx");
        }
    }
}
