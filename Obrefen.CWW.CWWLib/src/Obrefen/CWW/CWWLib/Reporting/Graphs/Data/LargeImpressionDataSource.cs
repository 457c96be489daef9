namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    using Obrefen.CWW.CWWLib;
    using CWWLib.GraphReports;
    using System.Data;

    /// <summary>
    /// Database queries to get the data that populates the Graph Reports.
    /// </summary>
    internal class LargeImpressionDataSource
    {
        /// <summary>
        /// The class only exposes static members, so the private constructor keeps it from being
        /// instantiated.
        /// </summary>
        private LargeImpressionDataSource()
        {
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Graph item for the options</returns>
        public static Graph GetGraphSource(ReportGraph reportGraph)
        {
            Graph graph = null;

            // A graph type other than Pie, Bar or Line matches no case, so the method returns null
            // rather than an empty Graph.
            switch (reportGraph.GraphType)
            {
                // Pie graphs ignore DisplayType and always read the ungrouped totals.
                case GraphType.Pie:
                    graph = GetGraphSourcePie(reportGraph);
                    break;
                case GraphType.Bar:
                    graph = GetGraphSourceBarLine(reportGraph);
                    break;
                // Bar and Line share one query path; only the renderer tells them apart.
                case GraphType.Line:
                    graph = GetGraphSourceBarLine(reportGraph);
                    break;
            }

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLine(ReportGraph reportGraph)
        {
            Graph graph = null;
            // A display type outside these five cases leaves the result null.
            switch (reportGraph.DisplayType)
            {
                // Only the time-span axis passes Interval.SqlValue through, because the rows are
                // bucketed by date.
                case XAxisDisplayType.TimeSpan:
                    graph = GetGraphSourceBarLineByDate(reportGraph);
                    break;
                case XAxisDisplayType.Individual:
                    graph = GetGraphSourceBarLineByDevice(reportGraph);
                    break;
                case XAxisDisplayType.Model:
                    graph = GetGraphSourceBarLineByModel(reportGraph);
                    break;
                case XAxisDisplayType.Manufacturer:
                    graph = GetGraphSourceBarLineByManufacturer(reportGraph);
                    break;
                case XAxisDisplayType.PrinterType:
                    graph = GetGraphSourceBarLineByPrinterType(reportGraph);
                    break;
            }

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Pie Graph item for the options</returns>
        private static Graph GetGraphSourcePie(ReportGraph reportGraph)
        {
            // A new database object is created for every request, using the current DSN from
            // Common.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            // The empty Graph stays the result when the query returns null, so callers get a graph
            // with no items instead of null.
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetData(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (data != null)
                graph = DataTransform.PieChartSimpleTransform(data, metaTags);

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLineByDate(ReportGraph reportGraph)
        {
            // The date query can return several result sets, which BarLineChartDateAxisTransform
            // walks with NextResult.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetDataByDate(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate, reportGraph.Interval.SqlValue);
            if (data != null)
                graph = DataTransform.BarLineChartDateAxisTransform(data, metaTags);

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLineByDevice(ReportGraph reportGraph)
        {
            // Per-device rows carry the label in column 0 and a series in each later column.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetDataByDevice(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);

            // The text-label transform turns column 0 into the point titles and every later column
            // into a series.
            if (data != null)
                graph = DataTransform.BarLineChartTextLabelTransform(data, metaTags);

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLineByManufacturer(ReportGraph reportGraph)
        {
            // Rows are grouped by manufacturer, so column 0 holds the manufacturer text.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetDataByManufacturer(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (data != null)
                graph = DataTransform.BarLineChartTextLabelTransform(data, metaTags);

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLineByModel(ReportGraph reportGraph)
        {
            // Rows are grouped by model, so column 0 holds the model text.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetDataByModel(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);
            if (data != null)
                graph = DataTransform.BarLineChartTextLabelTransform(data, metaTags);

            return graph;
        }

        /// <summary>
        /// <para>Gets the data source to create the graphs for the LargeImpression usage report</para>
        /// </summary>
        /// <param name="reportGraph">options to pass to the Database to get the data</param>
        /// <returns>the Barline Graph item for the options</returns>
        private static Graph GetGraphSourceBarLineByPrinterType(ReportGraph reportGraph)
        {
            // Rows are grouped by printer type, so column 0 holds the printer type value.
            LargeImpressionUsageDB largeImpressionUsage = new LargeImpressionUsageDB(Common.getDSN());
            Graph graph = new Graph();

            //Get the metatags
            var metaTags = MetadataSource.GetGraphMetaData(reportGraph);

            //Get the actual data
            var data = largeImpressionUsage.GetDataByPrinterType(reportGraph.Groups, reportGraph.StartDate, reportGraph.EndDate);

            // Column 0 values are looked up in the metadata as they stand, so a printer type only
            // gets a label if the metadata has a key for it.
            if (data != null)
                graph = DataTransform.BarLineChartTextLabelTransform(data, metaTags);

            return graph;
        }


    }
}
