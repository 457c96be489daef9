using System.Data;
using Obrefen.CWW.CWWLib.GraphReports;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    //This is an image count per color function
    // e.g. a count of how many copies were made on pages that had both BW text and color pictures on them
    class ColorFunctionDataSource 
    {
        /// <summary>
        /// This class shall not be instantiated.
        /// </summary>
        private ColorFunctionDataSource()
        { }

        /// <summary>
        /// Factory method replaces similar if/else logic that appears multiple times in the code.
        /// The purpose of this method is to select the proper graph type and based on that selection
        /// it will select out the appropriate methods to execute to create the correct graph.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, and graph type</param>
        /// <returns>Returns fully populated database ready for presentation</returns>
        public static Graph GetGraphSource(ReportGraph reportGraph)
        {
            // Stays null for any GraphType other than Pie, Bar or Line, and GraphDataSource then
            // passes the null on.
            Graph graphSource = null;  //No Data

            switch (reportGraph.GraphType)
            {
                case GraphType.Pie:
                    graphSource = GetGraphSourcePie(reportGraph);
                    break;
                case GraphType.Bar:
                // Bar and Line share one data path; the graph type is applied later by
                // GraphDataSource.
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
            Graph graphSource = null; //No Data

            // Stays null for a DisplayType not listed here.
            switch (reportGraph.DisplayType)
            {
                case XAxisDisplayType.TimeSpan:
                    graphSource = GetGraphSourceBarLineByDate(reportGraph);
                    break;

                case XAxisDisplayType.Individual:
                    graphSource = GetGraphSourceBarLineByDevice(reportGraph);
                    break;
                case XAxisDisplayType.Manufacturer:
                    graphSource = GetGraphSourceBarLineByManufacturer(reportGraph);
                    break;
                case XAxisDisplayType.Model:
                    graphSource = GetGraphSourceBarLineByModel(reportGraph);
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
            // Starts from an empty Graph, so a null reader gives an empty graph rather than null.
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            // Metadata is built before the query so it is ready for the transform whether or not
            // data comes back.
            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = colorFunctionDB.GetData(reportGraph.Groups, reportGraph.StartDate,reportGraph.EndDate );
            if (reader != null)
                graphSource = DataTransform.PieChartSimpleTransform(reader, colorFunctionMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a device x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDevice(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // Bar and line charts by device label the x-axis with text rather than dates.
            IDataReader reader = colorFunctionDB.GetDataByDevice(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorFunctionMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a model x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByModel(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = colorFunctionDB.GetDataByModel(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorFunctionMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a manufacturer x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByManufacturer(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            IDataReader reader = colorFunctionDB.GetDataByManufacturer(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorFunctionMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a date x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByDate(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // Only the date axis passes the interval's SQL value, which StartDateAlgorithms set
            // through DateUnit before this call.
            IDataReader reader = colorFunctionDB.GetDataByDate(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate, reportGraph.Interval.SqlValue);
            // A null reader leaves the empty Graph, so the chart shows no data instead of failing.
            if (reader != null)
                graphSource = DataTransform.BarLineChartDateAxisTransform(reader, colorFunctionMetaData);

            return graphSource;
        }

        /// <summary>
        /// Creation method for bar and line graphs wiht a printer type x-axis item display.
        /// </summary>
        /// <param name="reportGraph">Contains the start date, end date, graph type, and other information to assist in the creation of the graph</param>
        /// <returns>Returns a fully populated graph with all supporting pieces of information</returns>
        private static Graph GetGraphSourceBarLineByPrinterType(ReportGraph reportGraph)
        {
            Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB colorFunctionDB = new Obrefen.CWW.CWWLib.GraphReports.ColorFunctionDB(Common.getDSN());
            Graph graphSource = new Graph(); //No Data

            MetaTags colorFunctionMetaData = MetadataSource.GetGraphMetaData(reportGraph);
            // The printer type query uses the same group list and date range as the other axes.
            IDataReader reader = colorFunctionDB.GetDataByPrinterType(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (reader != null)
                graphSource = DataTransform.BarLineChartTextLabelTransform(reader, colorFunctionMetaData);

            return graphSource;
        }
    }
}
