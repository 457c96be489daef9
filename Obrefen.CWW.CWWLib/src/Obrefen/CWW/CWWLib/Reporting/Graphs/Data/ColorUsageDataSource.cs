using System.Data;
using Obrefen.CWW.CWWLib.GraphReports;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    // - color_bw is equal to >=1 prints as a clcr and <=0 prints as a bw
    // - color_bw is equal to >=(image size * CV tolerance) prints as a CL and <=(image size * BW tolerance) prints as a BW
    // - data is subtracted between date range
    // e.g. this is a count of how many color and bw copies were made
    class ColorUsageDataSource
    {
        private ColorUsageDataSource() { }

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
                    graphSource = GetGraphSourceBarLineByManafacturer(reportGraph);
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
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            // Starts from an empty Graph so that a null reader still returns a non-null result.
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // For a pie chart the figures cover the whole date range rather than being split by
            // interval.
            IDataReader reader = colorUsageDB.GetData(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.PieChartSimpleTransform(reader, colorUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a device x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDevice(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = colorUsageDB.GetDataByDevice(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a date x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDate(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // The interval's SQL value sets the size of each date bucket and depends on the
            // DateUnit chosen in StartDateAlgorithms.
            IDataReader reader = colorUsageDB.GetDataByDate(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate, reportGraph.Interval.SqlValue);
            // A null reader leaves the empty Graph.
            if (reader != null)
                graphSource = DataTransform.BarLineChartDateAxisTransform(reader, colorUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a model x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByModel(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = colorUsageDB.GetDataByModel(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a Manufacture x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByManafacturer(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // The method name keeps its spelling; it reads the manufacturer grouping like the
            // other data sources.
            IDataReader reader = colorUsageDB.GetDataByManufacturer(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorUsageMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a printer type x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByPrinterType(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB colorUsageDB = new Obrefen.CWW.CWWLib.GraphReports.ColorUsageDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorUsageMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // A null reader from this query leaves the empty Graph in place.
            IDataReader reader = colorUsageDB.GetDataByPrinterType(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorUsageMetaData);

            return graphSource;
        }
    }
}
