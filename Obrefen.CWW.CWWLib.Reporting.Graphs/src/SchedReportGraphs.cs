using System;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;
using Obrefen.CWW.CWWLib.Reporting.Graphs.Mail;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs
{
    /// <summary>
    /// Scheduled entry point that turns a parameter string into a rendered and mailed report graph.
    /// </summary>
    public class SchedReportGraphs : Base
    {


        [Obsolete("Don't use SchedReports(); use SchedReports( GlobalSettings GS ) instead")]
        public SchedReportGraphs()
        {

        }

        public SchedReportGraphs(Obrefen.CWW.CWWLib.GlobalSettings GS) : base(GS) { }


        /// <summary>
        /// Expects "reportId;categoryType;culture", for example "42;1;en-US"; fewer parts or
        /// non-numeric ids throw.
        /// </summary>
        public void wakeUp(string strParam)
        {
            String[] strArray = strParam.Split(';');

            int reportID = int.Parse(strArray[0]);
            int type = int.Parse(strArray[1]);
            string culture = strArray[2].ToString();

            ReportGraph reportGraph = new ReportGraph();
    
            ReportGraph.PopulateFromDB(reportID,(ReportCategoryType)type, reportGraph);
            // A unique file name stops concurrent runs of the same report type from overwriting
            // each other's image.
            reportGraph.KeepUnique = true;
            // The culture string is stored in ReportTypeText, not Culture; rendering reads
            // Culture.
            reportGraph.ReportTypeText = culture;
            SendGraph graph = new SendGraph(reportGraph, base.GS);
            graph.Send();
            

        }
    }
}
