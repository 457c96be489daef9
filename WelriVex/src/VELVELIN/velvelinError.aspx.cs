using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Diagnostics;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects;

namespace Obrefen.VELVELIN
{
    public partial class velvelinError : CWW.CWWBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The detail box stays hidden unless the markup or a later step shows it.
            boundBoxDetailed.Visible = false;

            // The error is read only on the first request, since a postback has no pending server
            // error.
            if (!IsPostBack)
            {
                Exception ex = Server.GetLastError();
                if (ex != null)
                {
                    // Unwrap exceptions to their deepest recoverable exception:
                    while (ex.InnerException != null)
                        ex = ex.InnerException;
                    // Clearing the error stops ASP.NET from showing its own error page on top of
                    // this one.
                    Server.ClearError();

                    if                                     ( ex      is    SqlException )
                    {
                        // SQL errors 229, 230 and 300 get a localized access-denied text; any
                        // other SQL error leaves the description empty.
                        if               (new List<int>() { 229, 230, 300 }
                                                .Contains   ( ( (SqlException)ex).Number  )
                                         )
                            description.Text = Server
                                       .HtmlEncode( LangObject.getString
                                                  (LangID, "SDE_ACCESS_DENIED_FMTSTR1")
                                                  );
                    }
                    else
                        description.Text = Server.HtmlEncode(ex.Message);


                    browserType.Text = Server.HtmlEncode(Request.ServerVariables.Get("HTTP_USER_AGENT"));
                    pageInfo.Text = Server.HtmlEncode(Request.ServerVariables.Get("SCRIPT_NAME"));
                    errorTime.Text = DateTime.Now.ToString("D") + ", " + DateTime.Now.ToString("T");

                    bool force_bROHandling;
                    // The out flag set here decides whether details are hidden and the error left
                    // unlogged.
                    errorMessage.Text = Common.getExceptionErrorString(ex, this.Context, LangObject, LangID, out force_bROHandling);

                    if                    (force_bROHandling)
                    {
                        detailsItem.Visible = false;
                        boundBoxDetailed.Type = Obrefen.Gardetra.WidgetsServerControls.CollapseType.DefaultClose;
                    }
                    else
                    {
                        // Same error-number rule as the description, so other SQL errors show no
                        // detail text.
                        if      (ex is SqlException)
                        {
                            if            ((new List<int>() {  229,  230,  300 }
                                  .Contains           (  ((         SqlException)ex)
                                                                     .Number )) )
                                detailsLabel.Text = Server.HtmlEncode(LangObject.getString(LangID, "SDE_ACCESS_DENIED_FMTSTR1"));
                        }
                        else
                            detailsLabel.Text = Server.HtmlEncode(ex.ToString());

                        // If the error log itself fails, the Windows Application event log is
                        // tried next, and that failure goes back to the error log.
                        try
                        {
                            ErrorLog.getInstance().logError(LangObject.getString(LangID, "SDE_PRODNAME_EXPERIENCED_UNEXPECTED")
                                + "\nStack Trace : "
                                + ex.StackTrace.ToString(), ex);
                        }
                        catch
                        {
                            try { new EventLog("Application") { Source = "Obrefen CentreWare Web" }.WriteEntry(String.Format("{0}\n{1}", LangObject.getString(LangID, "SDE_PRODNAME_EXPERIENCED_UNEXPECTED"), ex.ToString()), EventLogEntryType.Error); }
                            catch (Exception ex2) { ErrorLog.getInstance().logError(ex2.Message); }
                        }
                    }

                }
                else
                {
                    // Without a pending error, such as a direct visit, only a generic message is
                    // shown.
                    errorMessage.Text = LangObject.getString(LangID, "SDE_PRODNAME_EXPERIENCED_UNEXPECTED");
                }

                this.Page.DataBind();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }   
}
