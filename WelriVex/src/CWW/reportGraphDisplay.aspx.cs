/*
 * Renders a report's chart as an image. Page_Load uses the graph data kept in session, or loads it
 * from the database when a reportID is given, then points _imgChart at the output of the MS Chart
 * renderer. Under CWWPro, an empty session redirects to the timeout page, and a Refresh header of
 * the timeout times 60 seconds is added.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Render;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Render.MSChart;

namespace Obrefen.CWW
{
    public class reportGraphDisplay : CWWBasePage
    {
        protected System.Web.UI.WebControls.Image _imgChart;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (GS.CWWPro && Session.Count == 0)
            {
                Response.Cache.SetNoStore();
                Response.Redirect(Page.ResolveUrl(System.Web.HttpContext.Current.Request.ApplicationPath + "/SessionTimeout.aspx"));
            }

            if (GS.CWWPro)
            {
                Response.AddHeader("Refresh", (GS.gs_sessionTimeOut * 60).ToString());
            }

            Server.ScriptTimeout = 180;
            Response.Cache.SetExpires(System.DateTime.Now);

            // Starts as an empty graph, replaced by the session copy when one exists.
            ReportGraph graphData = new ReportGraph();

            if (SecurityCommon.GetFromSessionContainer<ReportGraph>(HttpContext.Current.Session["ReportGraphObject"]) != null)
            {
                graphData = SecurityCommon.GetFromSessionContainer<ReportGraph>(HttpContext.Current.Session["ReportGraphObject"]);
            }

            // Get Report data from database
            if (Request.QueryString["reportID"] != null)
            {
                // A reportID always forces a fresh load from the database and ignores the session
                // copy.
                graphData = null;
            }

            PopulateReportGraphFromDB(ref graphData);

            // Render the chart
            IChartRender chartRender = new MsChartRender(graphData);
            chartRender.ActionType = ReportAction.View;
            // Appending the current ticks gives each render a distinct URL, so the browser fetches
            // the new image instead of a cached one.
            _imgChart.ImageUrl = this.Page.ResolveUrl(chartRender.Render() + "?" + DateTime.Now.Ticks.ToString());
        }

        /// <summary>
        /// Loads the graph only when the reference is null, which Page_Load arranges when a
        /// reportID is given.
        /// </summary>
        private void PopulateReportGraphFromDB(ref ReportGraph reportGraphObj)
        {
            if (reportGraphObj == null)
            {
                ReportCategoryType graph_type = ReportCategoryType.BarChartXmlGraph;
                if (Request.QueryString["reportID"] != null)
                {
                    int reportID = int.Parse(Request.QueryString["reportID"]);
                    reportGraphObj = new ReportGraph();
                    if (Request.QueryString["category"] != null)
                    {
                        // The category query value is parsed as an int and cast to
                        // ReportCategoryType; without it, BarChartXmlGraph is used.
                        graph_type = (ReportCategoryType)int.Parse(Request.QueryString["category"]);
                    }
                    ReportGraph.PopulateFromDB(reportID, graph_type, reportGraphObj);
                }
                else
                {
                    if (Request.QueryString["reportObject"] != null && reportGraphObj != null)
                    {
                    }
                    else
                    {
                        // Redirect client if something is wrong
                        Response.Redirect("~/AccessControl/Reports/ReportUser/reports.aspx");
                    }
                }
            }
        }
    }
}
