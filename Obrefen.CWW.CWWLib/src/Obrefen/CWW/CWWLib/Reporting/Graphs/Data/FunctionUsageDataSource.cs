using System.Data;

using Obrefen.CWW.CWWLib.GraphReports;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    // Total impressions broken down by the image/output function
    class FunctionUsageDataSource
    {
        private FunctionUsageDataSource() { }

        /// <summary>
        /// Factory method replaces similar if/else logic that appears multiple times in the code.
        /// The purpose of this method is to select the proper graph type and based on that selection
        /// it will select out the appropriate methods to execute to create the correct graph.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, and graph type</param>
        /// <returns>Returns fully populated database ready for presentation</returns>
        public static Graph GetGraphSource(ReportGraph reportGraph)
        {
            Graph graphSource = null;  //No Data

            // Stays null for any GraphType other than Pie, Bar or Line.
            switch (reportGraph.GraphType)
            {
                case GraphType.Pie:
                    graphSource = GetGraphSourcePie(reportGraph);
                    break;
                case GraphType.Bar:
                case GraphType.Line:
                    graphSource = GetGraphSourceBarLine(reportGraph);
                    break;
            }
            return graphSource;
        }

        /// <summary>
        /// Based on graph type, this class will select out the appropriate graph creation method to use.
        /// </summary>
        /// <param name="reportGraph">Contains all the logic that we need to create a proper graph</param>
        /// <returns>Returns fully populated database ready for presentation</returns>
        private static Graph GetGraphSourceBarLine(ReportGraph reportGraph)
        {
            Graph graphSource = null;  //No Data

            // Stays null for a DisplayType not listed here.
            switch (reportGraph.DisplayType)
            {
                case XAxisDisplayType.TimeSpan:
                    graphSource = GetGraphSourceBarLineByDate(reportGraph);
                    break;

                case XAxisDisplayType.Individual:
                    graphSource = GetGraphSourceBarLineByDevice(reportGraph);
                    break;

                case XAxisDisplayType.Model:
                    graphSource = GetGraphSourceBarLineByModel(reportGraph);
                    break;

                case XAxisDisplayType.Manufacturer:
                    graphSource = GetGraphSourceBarLineByManufacturer(reportGraph);
                    break;
                case XAxisDisplayType.PrinterType:
                    graphSource = GetGraphSourceBarLineByPrinterType(reportGraph);
                    break;
            }
            return graphSource;
        }

        /// <summary>
        /// Creation method for pie graph.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourcePie(ReportGraph reportGraph)
        {
            // A new database object is opened per call with the current DSN.
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            // Starts from an empty Graph so that a null reader still returns a non-null result.
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = functionUsageDB.GetData(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.PieChartSimpleTransform(reader, functionUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a date x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDate(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // The interval's SQL value sets the size of each date bucket and depends on the
            // DateUnit chosen in StartDateAlgorithms.
            IDataReader reader = functionUsageDB.GetDataByDate(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate, reportGraph.Interval.SqlValue);
            // A null reader leaves the empty Graph.
            if (reader != null)
                graphSource = DataTransform.BarLineChartDateAxisTransform(reader, functionUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a device x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDevice(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // Device, manufacturer, model and printer type axes all use text labels rather than
            // dates.
            IDataReader reader = functionUsageDB.GetDataByDevice(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, functionUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a Manufacturer x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByManufacturer(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = functionUsageDB.GetDataByManufacturer(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, functionUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a Model x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByModel(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = functionUsageDB.GetDataByModel(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, functionUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a printer type x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByPrinterType(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB functionUsageDB = new Obrefen.CWW.CWWLib.GraphReports.FunctionUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags functionUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // A null reader from this query leaves the empty Graph in place.
            IDataReader reader = functionUsageDB.GetDataByPrinterType(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, functionUsageMetaData);

            return graphSource;
        }
    }
}
