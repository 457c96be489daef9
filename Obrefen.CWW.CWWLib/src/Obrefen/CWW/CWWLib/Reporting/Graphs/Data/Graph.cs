namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Data
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One series on a graph: a pie's slices or one bar or line group.
    /// </summary>
    [Serializable]
    public class GraphItem
    {
        public GraphItem()
        {
            this.Points = new List<GraphItemPoint>();
            this.Name = "";
            // Gray is the default colour, stored as HTML text such as "Gray" or "#808080".
            this.Color = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Gray);
        }
        public GraphItem(string name) : this()
        {
            this.Name = name;
        }
        
        /// <summary>
        /// The name of the graph line
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The color of the line
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The points of the line to graph
        /// </summary>
        public List<GraphItemPoint> Points { get; set; }

        /// <summary>
        /// Returns true if there is data in the data set
        /// </summary>
        public bool HasData
        {
            get
            {
                bool returnValue = false;
                if ((this.Points != null) && (this.Points.Count > 0))
                {
                    // A series made only of zero values counts as having no data, so an all-zero
                    // report is treated as empty.
                    if (this.Points.Find(point => point.Y != 0) != null)
                        returnValue = true;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Returns the y value from the last point
        /// </summary>
        public double LastYValue
        {
            get
            {
                double returnValue = 0;
                if ((this.Points != null) && (this.Points.Count > 0))
                    returnValue = this.Points[this.Points.Count - 1].Y;
                return returnValue;
            }
        }
    }

    [Serializable]
    public class Graph
    {
        /// <summary>
        /// A new graph defaults to the Pie type; the transforms in this library never change it.
        /// </summary>
        public Graph()
        {
            this.GraphItems = new List<GraphItem>();
            this.GraphType = GraphType.Pie;
            this.Title = "";
            this.XAxisLabel="";
            this.YAxisLabel="";
        }

        /// <summary>
        /// Gets or sets the GraphItems
        /// </summary>
        public List<GraphItem> GraphItems { get; set; }

        /// <summary>
        /// The type of graph
        /// </summary>
        public GraphType GraphType { get; set; }

        /// <summary>
        /// Title of the graph
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// XAxis Label
        /// </summary>
        public string XAxisLabel { get; set; }

        /// <summary>
        /// YAxis Label
        /// </summary>
        public string YAxisLabel { get; set; }


        /// <summary>
        /// Returns true if the graph has data
        /// </summary>
        public bool HasData
        {
            get
            {
                bool returnValue = false;

                // The graph has data when at least one series has a non-zero point.
                if ((this.GraphItems != null) && (this.GraphItems.Count > 0))
                {
                    foreach (GraphItem graphItem in this.GraphItems)
                    {
                        returnValue |= graphItem.HasData;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Returns the localization key for a report title; a report type not listed falls back to
        /// the colour-by-function key.
        /// </summary>
        public static string GetTranslatedReportNames(GraphReportType reportType)
        {
            string returnValue = "SDE_COLOR_BY_FUNCTION";
            switch (reportType)
            {
                case GraphReportType.ColorFunction:
                    returnValue = "SDE_COLOR_BY_FUNCTION";
                    break;
                case GraphReportType.ColorUsage:
                    returnValue = "SDE_COLOR_USAGE_REPORT";
                    break;
                case GraphReportType.ImageSent:
                    returnValue = "SDE_IMAGE_SENT_USAGE";
                    break;
                case GraphReportType.LargeImpressionUsage:
                    returnValue = "SDE_LARGE_IMPRESSION_USAGE";
                    break;
                case GraphReportType.TwoSideUsage:
                    returnValue = "SDE_2_SIDED_USAGE";
                    break;
                case GraphReportType.FunctionUsage:
                    returnValue = "SDE_FUNCTION_USAGE_REPORT";
                    break;
                case GraphReportType.DeviceCountError:
                    returnValue = "SDE_FAULTS_BY_MANUFACTURER";
                    break;
                case GraphReportType.DeviceCountManufacturer:
                    returnValue = "SDE_MANUFACTURER_DEVICE_COUNT";
                    break;
                case GraphReportType.DeviceCountModel:
                    returnValue = "SDE_PRINTER_MODEL_DEVICE1";
                    break;
                case GraphReportType.DeviceCountPrinterStatus:
                    returnValue = "SDE_PRINTER_STATUS_DEVICE";
                    break;
                case GraphReportType.DeviceCountPrinterType:
                    returnValue = "SDE_PRINTER_TYPE_DEVICE";
                    break;
                case GraphReportType.DeviceCountSummaryCondition:
                    returnValue = "SDE_SUMMARY_CONDITION_DEVICE";
                    break;
            }
            return returnValue;
        }


        /// <summary>
        /// Gets the Translation string name for the report
        /// </summary>
        /// <param name="reportType">Report type to get the string name from</param>
        public static string GetTranslatedReportNames(int reportType)
        {
            // The cast does not check the range, so an unknown number falls through to the default
            // key.
            return GetTranslatedReportNames((GraphReportType)reportType);
        }

        /// <summary>
        /// Gets the translation code for the report log parameter for the report
        /// </summary>
        public static string GetReportLogTranslation(GraphReportType reportType)
        {
            // Report log keys differ from the title keys by a numeric suffix; the default is the
            // function-usage key.
            string returnValue = "SDE_FUNCTION_USAGE_REPORT1";
            switch (reportType)
            {
                case GraphReportType.ColorFunction:
                    returnValue = "SDE_COLOR_BY_FUNCTION2";
                    break;
                case GraphReportType.ColorUsage:
                    returnValue = "SDE_COLOR_USAGE_REPORT1";
                    break;
                case GraphReportType.ImageSent:
                    returnValue = "SDE_IMAGE_SENT_USAGE1";
                    break;
                case GraphReportType.LargeImpressionUsage:
                    returnValue = "SDE_LARGE_IMPRESSION_USAGE1";
                    break;
                case GraphReportType.TwoSideUsage:
                    returnValue = "SDE_2_SIDED_USAGE1";
                    break;
                case GraphReportType.FunctionUsage:
                    returnValue = "SDE_FUNCTION_USAGE_REPORT1";
                    break;
                case GraphReportType.DeviceCountError:
                    returnValue = "SDE_FAULTS_BY_MANUFACTURER2";
                    break;
                case GraphReportType.DeviceCountManufacturer:
                    returnValue = "SDE_MANUFACTURER_DEVICE_COUNT2";
                    break;
                case GraphReportType.DeviceCountModel:
                    returnValue = "SDE_PRINTER_MODEL_DEVICE3";
                    break;
                case GraphReportType.DeviceCountPrinterStatus:
                    returnValue = "SDE_PRINTER_STATUS_DEVICE2";
                    break;
                case GraphReportType.DeviceCountPrinterType:
                    returnValue = "SDE_PRINTER_TYPE_DEVICE1";
                    break;
                case GraphReportType.DeviceCountSummaryCondition:
                    returnValue = "SDE_SUMMARY_CONDITION_DEVICE2";
                    break;
            }
            return returnValue;
        }
    }

    /// <summary>
    /// Holds a point on the graph
    /// </summary>
    [Serializable]
    public class GraphItemPoint
    {
        /// <summary>
        /// Color has no default here, so it stays null unless it is set.
        /// </summary>
        public GraphItemPoint()
        {
            this.X = 0.0;
            this.Y = 0.0;
            this.XTitle = "";
            this.YTitle = "";
        }

        /// <summary>
        /// The X Axis Coord
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// The Y Axis Coord
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// The Title of the X Axis Data
        /// </summary>
        public string XTitle { get; set; }

        /// <summary>
        /// The Title of the Y Axis Data
        /// </summary>
        public string YTitle { get; set; }

        /// <summary>
        /// Color of this point
        /// </summary>
        public string Color { get; set; }
    }
}
