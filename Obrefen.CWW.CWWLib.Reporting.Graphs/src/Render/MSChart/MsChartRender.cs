using System;
using System.Text;
using System.Web.UI.DataVisualization.Charting;
using System.Web.UI.WebControls;
using System.Globalization;

using Obrefen.CWW.CWWLib.Reporting.Graphs.Data;

namespace Obrefen.CWW.CWWLib.Reporting.Graphs.Render.MSChart
{
    /// <summary>
    /// Renders a ReportGraph with ASP.NET Chart Controls into a PNG and returns the URL the caller
    /// should show.
    /// </summary>
    public class MsChartRender : IChartRender
    {

        LanguageDictionary _langObj;
        ReportGraph _reportGraph;
        GlobalSettings _globalSettings;
        CultureInfo _culture;
        string _langId = "en";



        public MsChartRender(ReportGraph reportGraph) : this(GlobalSettings.getInstance(), reportGraph)
        {
        }

        public MsChartRender(GlobalSettings gs, ReportGraph reportGraph)
        {
            _globalSettings = gs;
            _langObj = gs.LangObject;
            _reportGraph = reportGraph;
            // The language id is the first two culture characters; a culture shorter than two
            // characters throws.
            _langId = _reportGraph.Culture.Substring(0, 2);

            Path = new ChartFilePath(gs, reportGraph);
            
            // Only a five-character name such as "de-DE" is turned into a culture; other values
            // use the thread's culture.
            if (_reportGraph.Culture.Length ==5)

            {

                _culture = new CultureInfo(_reportGraph.Culture);
            }
            else
            {
                _culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            }

        }

        public string Render()
        {
            using (Chart chart = CreateBaseChart())
            {
                // Graph data is loaded again here, separately from the copy SendGraph already
                // loaded.
                Graph graph = ReportGraph.GetGraphs(_reportGraph);

                UpdateChart(chart, graph);

                // The image is saved before returning, so FullPath exists once Render returns.
                chart.SaveImage(Path.FullPath, ChartImageFormat.Png);

                foreach (Title title in chart.Titles)
                {
                    title.Dispose();
                }
            }

            // On-screen display gets the app-relative path; anything else gets the absolute URL
            // for mail.
            if (ActionType == ReportAction.Screen)
            {
                return Path.RelativeUrl;
            }

            return Path.Url;

        }

        public ChartFilePath Path
        {
            get;
            private set;
        }

        public ReportAction ActionType
        {
            get;
            set;
        }

        private void UpdateChart(Chart chart, Graph graph)
        {
            if (graph != null)
            {

                // The Titles indexer requires titles named "Header", "Requirements" and "NoData",
                // which CreateBaseChart creates.
                chart.Titles["Header"].Text = _langObj.getString(_langId, graph.Title);



                StringBuilder sbRequirements = new StringBuilder();
                sbRequirements.Append(CreateTimeStamp());
                sbRequirements.Append(CreateDeviceUsageTimeSpan());

                // Day views have a date X axis, so the group-by line is left out for them.
                if (_reportGraph.DisplayType != XAxisDisplayType.Day)
                {
                    sbRequirements.Append(CreateGroupBy());
                }

                chart.Titles["Requirements"].Text = sbRequirements.ToString();

                // A graph with no data, or a null graph, shows the red no-data title instead of
                // series.
                if (graph.HasData)
                {

                    switch (graph.GraphType)
                    {
                        case GraphType.Pie:
                            CreatePieChart(chart, graph);
                            break;
                        case GraphType.ColumnChart:
                            CreateColumnChart(chart, graph);
                            break;
                        case GraphType.LineChart:
                            CreateLineChart(chart, graph);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    CreateNoItems(chart);
                }
            }
            else
            {
                CreateNoItems(chart);
            }

        }

        private void CreatePieChart(Chart chart, Graph graph)
        {
            Series series = new Series();
            series.ChartType = SeriesChartType.Pie;
            series.ChartArea = "areaMain";
            series.Name = graph.Title;
            switch (_reportGraph.PaletteType)
            {
                case PaletteType.Brite:
                    // Brite uses ChartColorPalette.None, leaving the chart's default colours.
                    series.Palette = ChartColorPalette.None;
                    break;
                case PaletteType.Pastel:
                    series.Palette = ChartColorPalette.Pastel;
                    break;
                case PaletteType.Grayscale:
                    series.Palette = ChartColorPalette.Grayscale;
                    break;
                default:
                    break;
            }

            // Only the first graph item feeds the pie; any other items are ignored.
            foreach (GraphItemPoint point in graph.GraphItems[0].Points)
            {
                DataPoint dp = new DataPoint();
                dp.XValue = point.X;
                dp.YValues = new double[] { point.Y };

                int intCode;
                // A numeric XTitle is looked up as a numeric language code; otherwise the text is
                // used as a string key.
                if (int.TryParse(point.XTitle, out intCode))
                {
                    // The "0,0" format shows 1234.5 as "1,235" in an invariant-style culture, and
                    // zero as "00".
                    dp.LegendText = string.Format("{0}: {1}", _langObj.getString(_langId, intCode), point.Y.ToString("0,0"));
                }
                else
                {
                    dp.LegendText = string.Format("{0}: {1}", _langObj.getString(_langId, point.XTitle), point.Y.ToString("0,0"));
                }
                series.Points.Add(dp);
            }

            chart.ChartAreas[0].Area3DStyle.Enable3D = true;

            chart.Series.Add(series);

        }

        private void CreateColumnChart(Chart chart, Graph graph)
        {
            chart.ChartAreas[0].AxisX.Title = _langObj.getString(_langId, graph.XAxisLabel);
            chart.ChartAreas[0].AxisY.Title = _langObj.getString(_langId, graph.YAxisLabel);

            // More than one item gets one series per item with a legend; a single item gets
            // per-point colours and no legend.
            if (graph.GraphItems.Count > 1)
            {
                CreateMultiItemColumnChart(chart, graph);
            }
            else
            {
                CreateSingleItemColumnChart(chart, graph);
            }

        }

        private void CreateMultiItemColumnChart(Chart chart, Graph graph)
        {
            foreach (GraphItem item in graph.GraphItems)
            {
                Series series = new Series();
                SetChartColumnChartType(chart, series, item.Points.Count);
                series.Name = _langObj.getString(_langId, item.Name);
                series.ChartArea = "areaMain";
                series.Color = System.Drawing.ColorTranslator.FromHtml(item.Color);
                series.IsValueShownAsLabel = _reportGraph.ShowValues;

                if (_reportGraph.DisplayType == XAxisDisplayType.Day)
                {
                    // The legend shows each series' last Y value, for example "Printer A: 1,200".
                    series.LegendText = string.Format("{0}: {1}", series.Name, item.LastYValue.ToString("0,0"));

                    LabelStyle labelStyle = new LabelStyle();
                    labelStyle.IntervalType = DateTimeIntervalType.Auto;
                    labelStyle.Format = _reportGraph.Interval.Format;
                    // Every series overwrites the same axis label style; the last one written is
                    // the one used.
                    chart.ChartAreas[0].AxisX.LabelStyle = labelStyle;

                }
                SetChartColumnDrawingStyle(series);

                foreach (GraphItemPoint point in item.Points)
                {
                    DataPoint dp = new DataPoint();
                    dp.XValue = point.X;
                    dp.YValues = new double[] { point.Y };
                    int intCode;
                    if (int.TryParse(point.XTitle, out intCode))
                    {
                        dp.AxisLabel = _langObj.getString(_langId, intCode);
                    }
                    else
                    {
                        dp.AxisLabel = _langObj.getString(_langId, point.XTitle);
                    }

                    series.Points.Add(dp);

                    if (_reportGraph.DisplayType == XAxisDisplayType.Day)
                    {
                        // Day values are treated as dates, so the axis is not forced to step by
                        // one.
                        series.XValueType = ChartValueType.DateTime;
                    }
                    else
                    {
                        // Category axes are forced to show every label at an interval of 1.
                        chart.ChartAreas[0].AxisX.Interval = 1;
                    }
                }

                chart.Series.Add(series);
            }
        }

        private void CreateSingleItemColumnChart(Chart chart, Graph graph)
        {
            foreach (GraphItem item in graph.GraphItems)
            {
                Series series = new Series();
                SetChartColumnChartType(chart, series, item.Points.Count);
                series.Name = _langObj.getString(_langId, item.Name);
                series.ChartArea = "areaMain";
                series.IsValueShownAsLabel = _reportGraph.ShowValues;
                series.IsVisibleInLegend = false;

                SetChartColumnDrawingStyle(series);

                foreach (GraphItemPoint point in item.Points)
                {
                    DataPoint dp = new DataPoint();
                    dp.XValue = point.X;
                    dp.YValues = new double[] { point.Y };
                    // Single-item charts colour each point individually, so each point needs a
                    // valid HTML colour.
                    dp.Color = System.Drawing.ColorTranslator.FromHtml(point.Color);
                    int intCode;
                    if (int.TryParse(point.XTitle, out intCode))
                    {
                        dp.AxisLabel = _langObj.getString(_langId, intCode);
                    }
                    else
                    {
                        dp.AxisLabel = _langObj.getString(_langId, point.XTitle);
                    }

                    series.Points.Add(dp);

                    // A positive X is taken as a date value; zero or negative X makes the axis
                    // categorical.
                    if (point.X > 0)
                    {
                        series.XValueType = ChartValueType.DateTime;
                    }
                    else
                    {
                        chart.ChartAreas[0].AxisX.Interval = 1;
                    }

                }

                chart.Series.Add(series);
            }
        }

        private void SetChartColumnChartType(Chart chart, Series series, int pointCount)
        {
            if (_reportGraph.IsStacked)
            {
                // More than ten points switches to horizontal bars and grows the height by 15 px
                // per point; for example, 20 points gives 700 + 300 = 1000 px.
                if (pointCount > 10)
                {
                    series.ChartType = SeriesChartType.StackedBar;
                    chart.Height = Unit.Pixel(700 + (15 * pointCount));
                }
                else
                {
                    series.ChartType = SeriesChartType.StackedColumn;
                }
            }
            else 
            {
                if (pointCount > 10)
                {
                    series.ChartType = SeriesChartType.Bar;
                    chart.Height = Unit.Pixel(700 + (15 * pointCount));
                }
                else
                {
                    series.ChartType = SeriesChartType.Column;
                }
            }
        }

        private void SetChartColumnDrawingStyle(Series series)
        {
            // Cylinder shading and shadows are skipped for grayscale.
            if (_reportGraph.PaletteType != PaletteType.Grayscale)
            {
                series.BorderColor = System.Drawing.Color.Black;
                series["DrawingStyle"] = "Cylinder";
                series.ShadowOffset = 2;
            }
        }

        private void CreateLineChart(Chart chart, Graph graph)
        {
            chart.ChartAreas[0].AxisX.Title = _langObj.getString(_langId, graph.XAxisLabel);
            chart.ChartAreas[0].AxisY.Title = _langObj.getString(_langId, graph.YAxisLabel);

            LabelStyle labelStyle = new LabelStyle();
            labelStyle.IntervalType = DateTimeIntervalType.Auto;
            labelStyle.Format = _reportGraph.Interval.Format;
            chart.ChartAreas[0].AxisX.LabelStyle = labelStyle;

            foreach (GraphItem item in graph.GraphItems)
            {
                Series series = new Series();
                series.ChartType = SeriesChartType.Line;
                series.Name = _langObj.getString(_langId, item.Name);
                series.ChartArea = "areaMain";
                series.Color = System.Drawing.ColorTranslator.FromHtml(item.Color);
                int intCode;

                if (int.TryParse(item.Name, out intCode))
                {
                    series.LegendText = string.Format("{0}: {1}", _langObj.getString(_langId, intCode), item.LastYValue.ToString("0,0"));
                }
                else
                {
                    series.LegendText = string.Format("{0}: {1}", _langObj.getString(_langId, item.Name), item.LastYValue.ToString("0,0"));
                }

                foreach (GraphItemPoint point in item.Points)
                {
                    // X values are OLE Automation dates converted to DateTime for the time axis.
                    series.Points.AddXY(DateTime.FromOADate(point.X), point.Y);
                }
                chart.Series.Add(series);
            }
        }

        private void CreateNoItems(Chart chart)
        {

            chart.Titles["NoData"].Text = _langObj.getString(_langId, "SDE_NO_DATA_DISPLAY");

            chart.ChartAreas[0].BackColor = System.Drawing.Color.Transparent;
        }

        private Chart CreateBaseChart()
        {
            // Default 600x860 canvas; column charts with many points may raise the height later.
            Chart chart = new Chart
            {
                Width = Unit.Pixel(600),
                Height = Unit.Pixel(860),
                BackColor = System.Drawing.Color.AliceBlue,
                BackGradientStyle = GradientStyle.TopBottom
            };  
            // Series refer to this area by the name "areaMain", so the name must match.
            ChartArea chartArea = new ChartArea("areaMain")
            {
                Area3DStyle = { Enable3D = false },
                BackColor = System.Drawing.Color.AliceBlue
            };
            chart.ChartAreas.Add(chartArea);

            Legend legend = new Legend("lgdMain")
            {
                Docking = Docking.Top,
                Alignment = System.Drawing.StringAlignment.Center,
                BackGradientStyle = GradientStyle.None,
                IsTextAutoFit = true,
                TextWrapThreshold = 0
            };
            chart.Legends.Add(legend);

            Title ttlMain = new Title()
            {
                Name = "Header",
                Docking = Docking.Top,
                IsDockedInsideChartArea = false,
                Alignment = System.Drawing.ContentAlignment.TopCenter,
                Font = new System.Drawing.Font("Verdana", 20, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point)
            };

            Title ttlRequirements = new Title()
            {
                Name = "Requirements",
                Docking = Docking.Top,
                IsDockedInsideChartArea = true,
                Alignment = System.Drawing.ContentAlignment.MiddleCenter,
                Font = new System.Drawing.Font("Verdana", 14, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel)
            };



            Title ttlCopyright = new Title(string.Format(_langObj.getString(_langId, "SDE_COPYRIGHT_OBREFEN"), DateTime.Now.Year))
            {
                Name = "Copyright",
                Docking = Docking.Bottom,
                Alignment = System.Drawing.ContentAlignment.BottomRight,
                Font = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel)
            };

            Title ttlNoData = new Title()
            {
                Name = "NoData",
                Alignment = System.Drawing.ContentAlignment.MiddleCenter,
                Docking = Docking.Top,
                DockingOffset = 20,
                Font = new System.Drawing.Font("Verdana", 18, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point),
                ForeColor = System.Drawing.Color.Red,
                BackColor = System.Drawing.Color.Transparent
            };

            chart.Titles.Add(ttlMain);
            chart.Titles.Add(ttlRequirements);
            chart.Titles.Add(ttlCopyright);
            // These title names are looked up by string in UpdateChart and CreateNoItems, so
            // renaming one breaks rendering.
            chart.Titles.Add(ttlNoData);

            return chart;
        }

        private string CreateTimeStamp()
        {
            return string.Format("{0} {1} \n", _langObj.getString(_langId, "SDE_REPORT_DATE"), 
                DateTime.Now.ToString("F", _reportGraph.Interval.CultureInfo));
        }

        private string CreateDeviceUsageTimeSpan()
        {
            string span = "";

            switch (_reportGraph.ReportType)
            {
                case GraphReportType.DeviceUsageYear:
                case GraphReportType.DevicesUsageMonth:
                case GraphReportType.DevicesUsageWeek:
                case GraphReportType.DevicesUsageDay:
                case GraphReportType.DevicesTotalUsage:
                case GraphReportType.DevicesUsageHour:
                    // The doubled backslash writes a literal "\n" into the text rather than a line
                    // break, unlike the real newline in CreateTimeStamp.
                    span = string.Format("{0}: {1} - {2} \\n", 
                        _langObj.getString(_langId, "SDE_DATE_RANGE"), 
                        _reportGraph.StartDate.ToString(_reportGraph.Interval.Format, _reportGraph.Interval.CultureInfo),
                        _reportGraph.EndDate.ToString(_reportGraph.Interval.Format, _reportGraph.Interval.CultureInfo));
                    break;
                default:
                    break;
            }


            return span;
        }

        private string CreateGroupBy()
        {
            string groupBy = "";

            switch (_reportGraph.DisplayType)
            {
                case XAxisDisplayType.Manufacturer:
                    groupBy = "SDE_MANUFACTURER";
                    break;
                case XAxisDisplayType.Model:
                    groupBy = "SDE_MODEL";
                    break;
                case XAxisDisplayType.Type:
                    groupBy = "SDE_PRINTER_TYPE";
                    break;
                case XAxisDisplayType.Device:
                    groupBy = "SDE_DEVICES";
                    break;
                case XAxisDisplayType.Total:
                    groupBy = "SDE_ALL_DEVICES";
                    break;
                default:
                    break;
            }


            // A display type not listed passes an empty key to the language lookup.
            return string.Format("{0} : {1}", _langObj.getString(_langId, "SDE_GROUP_BY"), _langObj.getString(_langId, groupBy)); 
        }

    }
}
