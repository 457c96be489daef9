namespace Obrefen.VELVELIN
{
    public partial class TaskScheduling
    {
        protected global::System.Web.UI.WebControls.CustomValidator valInvalidSchedule;
        protected global::System.Web.UI.UpdatePanel InsertEmployeeUpdatePanel;
        protected global::Obrefen.CWW.PrintControlQuotaInfo mPrintControlQuotaInfo;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow mRowNeverContent;
        protected global::System.Web.UI.WebControls.RadioButton rbNever;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected global::System.Web.UI.WebControls.TableRow mRowNeverSpace;
        protected global::System.Web.UI.WebControls.TableRow mRowOnceContent;
        protected global::System.Web.UI.WebControls.RadioButton rbOnce;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected global::System.Web.UI.WebControls.TableRow mRowOnceSpace;
        protected global::System.Web.UI.WebControls.TableRow mRowHourlyContent;
        protected global::System.Web.UI.WebControls.RadioButton rbHourly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected global::System.Web.UI.WebControls.DropDownList ddlHours;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected global::System.Web.UI.WebControls.TableRow mRowHourlySpace;
        protected global::System.Web.UI.WebControls.RadioButton rbDaily;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected global::System.Web.UI.WebControls.DropDownList ddlDays;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel8;
        protected global::System.Web.UI.WebControls.RadioButton rbWeekly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected global::System.Web.UI.WebControls.DropDownList ddlWeeks;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected global::System.Web.UI.WebControls.RadioButton rbMonthly;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel13;
        protected global::System.Web.UI.WebControls.DropDownList ddlMonths;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel14;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel15;
        protected global::System.Web.UI.WebControls.DropDownList ddlDate;
        protected global::System.Web.UI.WebControls.Panel pnlScheduler;
        protected global::System.Web.UI.WebControls.Table Table3;
        protected global::System.Web.UI.WebControls.TableRow TableRow1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel headNextScheduled;
        protected global::System.Web.UI.WebControls.TableRow TableRow2;
        protected global::System.Web.UI.WebControls.Table Table2;
        protected global::System.Web.UI.WebControls.TableRow trDailyScheduler;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel16;
        protected global::System.Web.UI.WebControls.Calendar calNextDate;
        protected global::System.Web.UI.WebControls.TableRow trMonthlyScheduler;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected global::System.Web.UI.WebControls.DropDownList ddlNextMonth;
        protected global::System.Web.UI.WebControls.DropDownList ddlNextYear;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel18;
        protected global::System.Web.UI.WebControls.DropDownList ddlNextHour;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel slTimeSeparator;
        protected global::System.Web.UI.WebControls.DropDownList ddlNextMinute;
    }
}
