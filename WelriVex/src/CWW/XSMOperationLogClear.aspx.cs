using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
	public class XSMOperationLogClear : CWWBasePage
	{
		protected MasterPageAdmin MasterPage;
		protected BoundBox boxMain;
		protected Table Table1;
		protected System.Web.UI.WebControls.Image Image5;
		protected System.Web.UI.WebControls.Image Image4;
		protected TransLiteral Transliteral1;
		protected System.Web.UI.WebControls.Image Image6;
		protected Spacer Spacer1;
		protected ButtonContainer Buttoncontainer1;
		protected StyledButton Styledbutton1;
		protected StyledButton Styledbutton2;

		private const double DAYSBACK = -30;
		private double m_daysback = DAYSBACK;

		public XSMOperationLogClear()
		{
			this.Page.Init += new EventHandler(Page_Init);
		}

        /// <summary>
        /// The three deletes run as separate statements with no shared transaction. If one fails,
        /// the earlier ones stay done and no redirect happens.
        /// </summary>
        protected void btnConfirm_Click(object sender, System.EventArgs e)
        {
            String strQuery = "DELETE FROM [CommandQueue] WHERE timeQueued < DATEADD(d,@days,GETDATE())";
			SqlHelper.ExecuteNonQuery(Dsn,CommandType.Text, strQuery, new SqlParameter("@days", m_daysback));
            strQuery = "DELETE FROM [appActionLog] WHERE ArrivalTime < DATEADD(d,@days,GETDATE())";
			SqlHelper.ExecuteNonQuery(Dsn,CommandType.Text, strQuery, new SqlParameter("@days", m_daysback));
            strQuery = "DELETE FROM [appActionLogEntry] WHERE StartTime < DATEADD(d,@days,GETDATE())";
            SqlHelper.ExecuteNonQuery(Dsn, CommandType.Text, strQuery, new SqlParameter("@days", m_daysback));

            // The redirect after the work means a browser refresh doesn't repeat the delete.
            Response.Redirect("XSMOperationLog.aspx");
        }

        protected void btnCancel_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("XSMOperationLog.aspx?fromDetail=true");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
			//Changing the default number of days to go back
			//through the query string
			//Only values of more than a week are accepted
			String daysBack = Context.Request.QueryString["daysback"];
			// The query value is negated, so daysback=10 gives -10 and is kept, while daysback=5
			// gives -5 and leaves the default.
			if (daysBack != null)
			{
				double negatedDays = Convert.ToDouble(daysBack)*-1;
                if (negatedDays < -7)
				{
                    m_daysback = negatedDays;
				}
			}
			// Pages without CWWPro are sent home before any binding happens.
			if (!CWWPro) Response.Redirect(this.Page.ResolveUrl("~/home.aspx"));
			
            DataBind();
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        #region Web Form Designer generated code
        private void InitializeComponent()
        {

        }
        #endregion
	}
}
