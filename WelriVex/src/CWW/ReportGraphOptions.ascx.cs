using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Reporting.Graphs;

namespace Obrefen.CWW
{
    /// <summary>
    /// This User Control based on CWWBaseControl, handles the option that determinates the
    /// graph type that will be displayed.
    /// </summary>
    public partial class reportGraphOptions : CWWBaseControl
    {
        #region Fields
        private GraphType    _graphType;
        private GraphReportType _reportType;
        private XAxisDisplayType _axisType;
        private ReportGraph  _reportObj   = null;
        #endregion Fields

        #region Overrides
        /// <summary>
        /// On Page Load, set up the controls if is a PostBack
        /// </summary>
        /// <param name="sender">Object with reference to the Page</param>
        /// <param name="e">Page event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Layout comes first so the rows hidden for the report type are in place before the
            // saved choices are checked.
            if (!Page.IsPostBack)
            {
                SetUpControlsByReportType();
                LoadReportGraph();

                //register startup script to enable the devices controls if needed
                if (!radDeviceCategory.Checked && !Page.ClientScript.IsStartupScriptRegistered("enableDevices"))
                {
                    Page.ClientScript.RegisterStartupScript(Type.GetType("System.String"),
                        "enableDevices", "EnableDevices()", true);
                }
            }
            else
            {
                //register startup script to enable the devices controls if needed
                if (radTimeInterval.Checked || radDeviceCategory.Checked)
                {
                    if (!Page.ClientScript.IsStartupScriptRegistered("enableDevices"))
                    {
                        Page.ClientScript.RegisterStartupScript(Type.GetType("System.String"),
                            "enableDevices", "EnableDevices()", true);
                    }
                }
            }
        }
    
        #endregion Overrides

        #region Properties

        /// <summary>
        /// Public property to set or get a GraphType
        /// </summary>
        public GraphType GraphType
        {
            get { return _graphType; }
            set { _graphType = value; }
        }

        /// <summary>
        /// Public property to get or set a GraphReportType
        /// </summary>
        public GraphReportType ReportType
        {
            get { return _reportType; }
            set { _reportType = value; }
        }


        /// <summary>
        /// Public property to set or get the id of a GraphReportType for the current GraphOption
        /// </summary>
        public int ReportId
        {
            // The id is the enum's underlying int; an int with no member is kept as an undefined
            // GraphReportType.
            get { return (int)ReportType; }
            set { ReportType = (GraphReportType)value; }
        }

        /// <summary>
        /// Public property to set or get the XAxisDisplayType
        /// </summary>
        public XAxisDisplayType AxisType
        {
            get { return _axisType; }
            set { _axisType = value; }
        }

        /// <summary>
        /// Public property to set or get a reference to a ReportGraph object
        /// </summary>
        public ReportGraph ReportGraph
        {
            set { _reportObj = value; }
            get
            {
                return _reportObj;
            }
        }
        
        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Depending on the report type associated to this User control,
        /// this method will open the associated type of report.
        /// </summary>
        private void SetUpControlsByReportType()
        {
            // Types not listed here keep every chart option visible.
            switch (_reportType)
            {
                case GraphReportType.AvailabilityReport:
                case GraphReportType.InkLevelsReport:
                case GraphReportType.MeterReport:
                case GraphReportType.DeviceCountByColor:
                case GraphReportType.DeviceCountByFirmware:
                case GraphReportType.UsageReport:
                    SetUpUsageReports();
                    break;
                case GraphReportType.MediaLevelsReport:
                case GraphReportType.PercentagePaperUsageByColor:
                case GraphReportType.PercentagePaperUsageBySize:
                case GraphReportType.DeviceCountByDuplex:
                case GraphReportType.DeviceCountByPaperSize:
                case GraphReportType.TotalPaperUsage:
                    SetUpDeviceCountReports();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method will setup all the controls that is necessary
        /// to open a DeviceCountReport
        /// </summary>
        private void SetUpDeviceCountReports()
        {
            //hide the line chart from the graph type options
            trLineChart.Visible = false;
            trLineChartDescription.Visible = false;

            //hide the clustered and stacked column bar chart for the graph
            trClusteredColumnChart.Visible = false;
            trClusteredColumnChartDescription.Visible = false;
            trStackedColumnChart.Visible = false;
            trStackedColumnChartDescription.Visible = false;

            //hide the divBarOptions panel 
            divBarOptions.Visible = false;
        }

        /// <summary>
        /// This method will setup all the controls that is necessary
        /// to open a UsageReport
        /// </summary>
        private void SetUpUsageReports() 
        {
            //hide the Column chart for the graph options
            trColumnChart.Visible = false;
            trColumnChartDescription.Visible = false;

        }

        /// <summary>
        /// Load a ReportGraph object data to the user control
        /// according to the type of report
        /// </summary>
        private void LoadReportGraph()
        {
            if (_reportObj != null)
            {
                // A graph type not listed leaves all chart radio buttons unchecked.
                switch (_reportObj.GraphType)
                {
                    case GraphType.Pie:
                        radPie.Checked = true;
                        break;
                    case GraphType.Line:
                        radLine.Checked = true;
                        break;
                    case GraphType.Bar:
                        LoadBarGraphType();
                        break;
                }

                switch (_reportObj.DisplayType)
                {
                    // Each grouping by device also checks the device category option; only
                    // TimeInterval leaves it unchecked.
                    case XAxisDisplayType.Models:
                        radIndividual.Checked = true;
                        radDeviceCategory.Checked = true;
                        break;
                    case XAxisDisplayType.Manufacturers:
                        radManufacturers.Checked = true;
                        radDeviceCategory.Checked = true;
                        break;
                    case XAxisDisplayType.TopModels:
                        radModels.Checked = true;
                        radDeviceCategory.Checked = true;
                        break;
                    case XAxisDisplayType.PrintTypes:
                        radPrinterType.Checked = true;
                        radDeviceCategory.Checked = true;
                        break;
                    case XAxisDisplayType.TimeInterval:
                        radTimeInterval.Checked = true;
                        break;

                }

                chkDisplay.Checked = _reportObj.ShowValues;
           }
        }

        /// <summary>
        /// This method load the bar type options of the ReportGraph
        /// to the UI of this user control 
        /// </summary>
        private void LoadBarGraphType()
        {
            // The type lists must match SetUpControlsByReportType, so the radio button set here is
            // one that is visible.
            if (_reportObj.ReportType == GraphReportType.AvailabilityReport
                || _reportObj.ReportType == GraphReportType.InkLevelsReport
                || _reportObj.ReportType == GraphReportType.MeterReport
                || _reportObj.ReportType == GraphReportType.DeviceCountByColor
                || _reportObj.ReportType == GraphReportType.DeviceCountByFirmware
                || _reportObj.ReportType == GraphReportType.UsageReport)
            {
                if (_reportObj.IsStacked)
                    radStackedColumn.Checked = true;
                else
                    radClusteredColumn.Checked = true;
            }
            else 
                if (_reportObj.ReportType == GraphReportType.MediaLevelsReport
                || _reportObj.ReportType == GraphReportType.PercentagePaperUsageByColor
                || _reportObj.ReportType == GraphReportType.PercentagePaperUsageBySize
                || _reportObj.ReportType == GraphReportType.DeviceCountByDuplex
                || _reportObj.ReportType == GraphReportType.DeviceCountByPaperSize
                || _reportObj.ReportType == GraphReportType.TotalPaperUsage)
            {
                radColumn.Checked = true;
            }
        }

        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// This method allows the containner of the User Control to set the option 
        /// properties of a GraphReport
        /// </summary>
        /// <param name="reportGraph"></param>
        public void Save(ReportGraph reportGraph)
        {
            reportGraph.GraphType = GetGraphTypeFromUI();
            reportGraph.IsStacked = GetIsStackedFromUI();
            reportGraph.DisplayType = GetGroupByAxisFromUI();
            reportGraph.ShowValues = GetShowValuesFromUI();
        }

        /// <summary>
        /// This method extracts the ShowValues value from the title
        /// graph status
        /// </summary>
        /// <returns></returns>
        private bool GetShowValuesFromUI()
        {
            bool showValues = false;

            // A disabled check box always saves false, whatever it shows.
            if (chkDisplay.Enabled)
                showValues = chkDisplay.Checked;

            return showValues;
        }

        /// <summary>
        /// This method extracts the GraphType value from the title page
        /// graph type values
        /// </summary>
        /// <returns>A value corresponding to the GraphType</returns>
        private GraphType GetGraphTypeFromUI()
        {
            // Pie is the result when no chart radio button is checked.
            GraphType graphType=GraphType.Pie;

            if (radPie.Checked)
                graphType = GraphType.Pie;
            else if (radLine.Checked)
                graphType = GraphType.Line;
            else if (radClusteredColumn.Checked || radColumn.Checked || radStackedColumn.Checked)
                graphType = GraphType.Bar;

            return graphType;
        }

        /// <summary>
        /// This method will return true if the button selected was
        /// a Stacked Column Graph
        /// </summary>
        /// <returns>A boolean value with true if the graph is Stacked Column otherwise false</returns>
        private bool GetIsStackedFromUI()
        {
            bool isStacked = false;

            if (GetGraphTypeFromUI() == GraphType.Bar && radStackedColumn.Checked)
                isStacked = true;

            return isStacked;
        }

        /// <summary>
        /// This method extracts the XAxisDisplayType value from the title page
        /// device category radio values
        /// </summary>
        /// <returns></returns>
        private XAxisDisplayType GetGroupByAxisFromUI()
        {
            // Visible is checked too, because a hidden radio button can still be Checked and must
            // not decide the axis.
            if (radPie.Checked && radPie.Visible)
                return XAxisDisplayType.GraphTotal;
            else
                if (radLine.Checked && radLine.Visible)
                return XAxisDisplayType.TimeInterval;
            else
            {
                if (GetGraphTypeFromUI() == GraphType.Bar)
                {
                    // The device category choice wins over the time interval when both are
                    // checked.
                    if (radTimeInterval.Checked && radTimeInterval.Visible && !radDeviceCategory.Checked)
                        return XAxisDisplayType.TimeInterval;
                    else
                        if (radManufacturers.Checked)
                        return XAxisDisplayType.Manufacturers;
                    else if (radModels.Checked)
                        return XAxisDisplayType.TopModels;
                    else if (radIndividual.Checked)
                        return XAxisDisplayType.Models;
                    else if (radPrinterType.Checked)
                        return XAxisDisplayType.PrintTypes;
                    else if (radTimeInterval.Checked)
                        return XAxisDisplayType.TimeInterval;
                }
                // Non-bar charts and a bar with no grouping chosen both save GraphTotal.
                return XAxisDisplayType.GraphTotal;
            }
        }
       #endregion Public Methods
    }
}
