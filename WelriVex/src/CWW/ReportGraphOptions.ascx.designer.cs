namespace Obrefen.CWW
{
    public partial class reportGraphOptions
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox bbGraphOptions;
        protected global::System.Web.UI.WebControls.Table tblGraphOptions;
        protected global::System.Web.UI.WebControls.TableRow trPieChart;
        protected global::System.Web.UI.WebControls.RadioButton radPie;
        protected global::System.Web.UI.WebControls.TableRow trPieChartDescription;
        protected global::System.Web.UI.WebControls.TableRow trLineChart;
        protected global::System.Web.UI.WebControls.RadioButton radLine;
        protected global::System.Web.UI.WebControls.TableRow trLineChartDescription;
        protected global::System.Web.UI.WebControls.TableRow trColumnChart;
        protected global::System.Web.UI.WebControls.RadioButton radColumn;
        protected global::System.Web.UI.WebControls.TableRow trColumnChartDescription;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TableRow trClusteredColumnChart;
        protected global::System.Web.UI.WebControls.RadioButton radClusteredColumn;
        protected global::System.Web.UI.WebControls.TableRow trClusteredColumnChartDescription;
        protected global::System.Web.UI.WebControls.TableRow trStackedColumnChart;
        protected global::System.Web.UI.WebControls.RadioButton radStackedColumn;
        protected global::System.Web.UI.WebControls.TableRow trStackedColumnChartDescription;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divBarOptions;
        protected global::System.Web.UI.WebControls.Table tblBarOptions;
        protected global::System.Web.UI.WebControls.TableRow trTimeInterval;
        protected global::System.Web.UI.WebControls.RadioButton radTimeInterval;
        protected global::System.Web.UI.WebControls.TableRow trDeviceCategory;
        protected global::System.Web.UI.WebControls.RadioButton radDeviceCategory;
        protected global::System.Web.UI.WebControls.RadioButton radIndividual;
        protected global::System.Web.UI.WebControls.RadioButton radModels;
        protected global::System.Web.UI.WebControls.RadioButton radManufacturers;
        protected global::System.Web.UI.WebControls.RadioButton radPrinterType;
        protected global::System.Web.UI.WebControls.Table tblDisplayNumeric;
        protected global::System.Web.UI.WebControls.CheckBox chkDisplay;
    }
}
