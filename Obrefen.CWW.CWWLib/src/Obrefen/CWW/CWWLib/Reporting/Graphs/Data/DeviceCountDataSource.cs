using System.Data;

using Obrefen.CWW.CWWLib.GraphReports;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    /// <summary>
    /// Device counts do not use the date range; only the group list and an item limit reach the
    /// queries.
    /// </summary>
    class DeviceCountDataSource
    {
        /// <summary>
        /// This class should never be instantiated
        /// </summary>
        private DeviceCountDataSource() { }

        /// <summary>
        /// Before this class, there were if/then logic blocks all over the place for
        /// selecting out the appropriate graph source. This class shall replace those logic
        /// blocks and hide this complicated logic from the users.
        /// </summary>
        /// <param name="reportGraph">Class containing all the necessary parameters to create a graph</param>
        /// <returns>Graph only, no meta data yet</returns>
        public static Graph GetGraphSource(ReportGraph reportGraph)
        {
            Graph graphSource = null;  //No Data
            IDataReader reader = null;
            // Pie charts show the top 5 items and every other graph type shows 20, and only the
            // manufacturer, model and printer status queries take this limit.
            int itemDisplay = 5;
            if (reportGraph.GraphType != GraphType.Pie)
                itemDisplay = 20;

            // For a ReportType not listed here the reader stays null and is still handed to
            // CreateGraph.
            switch (reportGraph.ReportType)
            {
                case GraphReportType.DeviceCountError:
                    reader = GetGraphSourceCountError(reportGraph.Groups);
                    break;
                case GraphReportType.DeviceCountManufacturer:
                    reader = GetGraphSourceCountManufacturer(reportGraph.Groups, itemDisplay);
                    break;
                case GraphReportType.DeviceCountModel:
                    reader = GetGraphSourceCountModel(reportGraph.Groups, itemDisplay);
                    break;
                case GraphReportType.DeviceCountPrinterStatus:
                    reader = GetGraphSourceCountPrinterStatus(reportGraph.Groups, itemDisplay);
                    break;
                case GraphReportType.DeviceCountPrinterType:
                    reader = GetGraphSourceCountPrinterType(reportGraph.Groups);
                    break;
                case GraphReportType.DeviceCountSummaryCondition:
                    reader = GetGraphSourceCountSummaryCondition(reportGraph.Groups);
                    break;
            }

            // The reader is not checked for null here, unlike the other data sources, so
            // CreateGraph receives it as it is.
            graphSource = CreateGraph(reader, reportGraph);

            return graphSource;
        }

        /// <summary>
        /// Get the error counts per manufacturer
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountError(string groups)
        {
            // Despite the report name, this reads error counts grouped by manufacturer.
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetErrorByManufacturerCount(groups);
        }

        /// <summary>
        /// Get the Manufacture counts, show only the top itemDisplay items.
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountManufacturer(string groups, int itemDisplay)
        {
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetManufacturerCount(groups, itemDisplay);
        }

        /// <summary>
        /// Get the Model counts
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountModel(string groups, int itemDisplay)
        {
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetModelCount(groups, itemDisplay);
        }

        /// <summary>
        /// Get the printer status counts.
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountPrinterStatus(string groups, int itemDisplay)
        {
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetPrinterStatusCount(groups, itemDisplay);
        }

        /// <summary>
        /// Get the printer types counts.
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountPrinterType(string groups)
        {
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetPrinterTypeCount(groups);
        }

        /// <summary>
        /// Get the summary conditions counts.
        /// </summary>
        /// <param name="groups">A comma delimited list of group ids</param>
        /// <returns>IDataReader containing the database rows</returns>
        private static IDataReader GetGraphSourceCountSummaryCondition(string groups)
        {
            Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB deviceCountDB = new Obrefen.CWW.CWWLib.GraphReports.DeviceCountDB(Common.getDSN());
            return deviceCountDB.GetSummaryConditionCount(groups);
        }

        /// <summary>
        /// This method shall separate the generation of meta data from the data that populates the server.
        /// It will also itemize how to construct either a pie or bar graph.
        /// </summary>
        /// <param name="reader">Contains the results from the query</param>
        /// <param name="reportGraph">Model containing the necessary parameters for constructing a graph</param>
        /// <returns>Graph object containing fully populated and sorted data</returns>
        private static Graph CreateGraph(IDataReader reader, ReportGraph reportGraph)
        {
            Graph graphSource = new Graph();

            // The extra metadata is added to the same MetaTags object before the transform reads
            // it.
            MetaTags metaData = MetadataSource.GetGraphMetaData(reportGraph);
            switch (reportGraph.ReportType)
            {
                case GraphReportType.DeviceCountSummaryCondition:
                    // Summary condition charts get icon metadata added.
                    MetadataSource.AddIconMetaData(metaData);
                    break;
                case GraphReportType.DeviceCountPrinterType:
                    // Printer type charts get printer type metadata added.
                    MetadataSource.AddPrinterTypeMetaData(metaData);
                    break;
            }
            // Only Pie and Bar are handled here; a Line graph returns the empty Graph even though
            // GraphDataSource still sets its type to Line.
            switch (reportGraph.GraphType)
            {
                case GraphType.Pie:
                    graphSource = DataTransform.PieChartTextLabelTransform(reader, metaData);
                    break;
                case GraphType.Bar:
                    graphSource = DataTransform.BarLineChartTextLabelTransform(reader, metaData);
                    break;
            }

            return graphSource;
        }
    }
}
