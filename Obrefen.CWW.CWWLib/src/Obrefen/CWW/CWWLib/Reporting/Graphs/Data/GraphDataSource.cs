using Obrefen.CWW.CWWLib.Reporting.Graphs;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    internal class GraphDataSource
    {
        /// <summary>
        /// This method is the "big important" method in the graph generation process. This is the gateway that
        /// determines which type of graph source we need to build
        /// </summary>
        /// <param name="reportGraph">
        /// Contains the report type, timespan, groups so on and so forth, in other words, this is the 
        /// blueprint for how we construct the graph
        /// </param>
        /// <returns>The data source for the chart including MetaData</returns>
        public static Graph GetGraphSource(ReportGraph reportGraph)
        {
            // Dates and DateUnit must be set first, because every data source below reads
            // StartDate, EndDate and Interval from reportGraph.
            StartDateAlgorithms.SetStartEndDates(reportGraph);

            //These methods are factory methods, they simply build objects and return.
            //It is an implementation of the Factory Design Pattern (GOF).
            Graph source = null;
            // An unlisted ReportType leaves source null.
            switch (reportGraph.ReportType)
            {
                case GraphReportType.ColorUsage:
                    source = ColorUsageDataSource.GetGraphSource(reportGraph);
                    break;
                case GraphReportType.ColorFunction:
                    source = ColorFunctionDataSource.GetGraphSource(reportGraph);
                    break;
                case GraphReportType.FunctionUsage:
                    source = FunctionUsageDataSource.GetGraphSource(reportGraph); 
                    break;
                case GraphReportType.ImageSent:
                    source = ImageSentDataSource.GetGraphSource(reportGraph);
                    break;
                case GraphReportType.LargeImpressionUsage:
                    source = LargeImpressionDataSource.GetGraphSource(reportGraph);
                    break;
                case GraphReportType.TwoSideUsage:
                    source = TwoSidedDataSource.GetGraphSource(reportGraph);
                    break;
                case GraphReportType.DeviceCountError:
                case GraphReportType.DeviceCountManufacturer:
                case GraphReportType.DeviceCountModel:
                case GraphReportType.DeviceCountPrinterStatus:
                case GraphReportType.DeviceCountPrinterType:
                case GraphReportType.DeviceCountSummaryCondition:
                    source = DeviceCountDataSource.GetGraphSource(reportGraph);
                    break;
            }

            // GraphType is copied onto the result only when there is one, since the sub-factories
            // can return null.
            if(source != null)
                source.GraphType = reportGraph.GraphType;

            //Fill out the color pallette for each data item
            ColorPaletteFactory.ColorizeGraphItems(source, reportGraph.PaletteType, reportGraph.GraphType);

            // ColorizeGraphItems above is called even when source is null.
            return source;
        }
    }
}
