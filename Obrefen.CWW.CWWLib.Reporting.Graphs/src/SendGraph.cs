using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Mail;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Render.MSChart;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
    /// <summary>
    /// Loads a report's graph, renders it to a PNG and either mails it or returns the file path for
    /// export.
    /// </summary>
    public class SendGraph
    {
        Graph _graph;
        ReportGraph _report;
        GraphMailer _mailer;

        public SendGraph(ReportGraph reportGraph, Obrefen.CWW.CWWLib.IGlobalSettings globalSettings)
        {
            // Only the first two characters of the culture are used as the language id, so the
            // culture must be at least two characters long.
            _mailer = new GraphMailer(globalSettings, globalSettings.LangObject, reportGraph.Culture.Substring(0,2));
            _report = reportGraph;

            _graph = ReportGraph.GetGraphs(_report);

        }

        public ReportError Send()
        {
            MsChartRender render = new MsChartRender(_report);
            render.Render();

            // Passes both the file path and the public URL so the mailer can fall back to a link
            // when the image is too large.
            return _mailer.SendReportGraph((ReportGraph)_report,render.Path.FullPath, render.Path.Url, true);

        }

        public string Export()
        {
            MsChartRender render = new MsChartRender(_report);
            render.Render();
            return render.Path.FullPath;
        }
    }
}
