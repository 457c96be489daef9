namespace Obrefen.VELVELIN
{
    public partial class Devices_DisplayDevice_Device_Information_UsefulRefCtrl
    {
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxReferences;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow refOneRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefOneName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefOneDetail;
        protected global::System.Web.UI.WebControls.TableRow refTwoRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefTwoName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefTwoDetail;
        protected global::System.Web.UI.WebControls.TableRow refThreeRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefThreeName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefThreeDetail;
        protected global::System.Web.UI.WebControls.TableRow refFourRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefFourName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefFourDetail;
        protected global::System.Web.UI.WebControls.TableRow refFiveRow;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefFiveName;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblRefFiveDetail;
    }
}
