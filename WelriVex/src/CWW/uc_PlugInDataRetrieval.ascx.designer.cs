namespace Obrefen.CWW
{
    public partial class uc_PlugInDataRetrieval
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidPlugInDataShowParent;
        protected global::System.Web.UI.UpdatePanel UpdatePanel;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head headTitle;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected global::System.Web.UI.WebControls.Table Table1;
        protected global::System.Web.UI.WebControls.TableRow enablePlugInDataRow;
        protected global::System.Web.UI.WebControls.CheckBox chkEnablePlugInData;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblEnablePlugInData;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblInterval;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl IntervalSection;
        protected global::System.Web.UI.WebControls.DropDownList selIntervalValue;
        protected global::System.Web.UI.WebControls.TextBox txtIntervalValue;
        protected global::System.Web.UI.WebControls.CustomValidator valIntervalValue;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidIntervalValue;
        protected global::System.Web.UI.WebControls.DropDownList selIntervalUnits;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidIntervalUnits;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblIntervalUnits;
        protected global::System.Web.UI.WebControls.TableRow trNextScheduledDate;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblScheduledDate;
        protected global::System.Web.UI.WebControls.DropDownList selNextDateDay;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateDay;
        protected global::System.Web.UI.WebControls.DropDownList selNextDateMonth;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateMonth;
        protected global::System.Web.UI.WebControls.DropDownList selNextDateYear;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidNextDateYear;
        protected global::System.Web.UI.WebControls.CustomValidator valNextDate;
        protected global::System.Web.UI.WebControls.TableRow trNextScheduledTime;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblScheduledTime;
        protected global::System.Web.UI.WebControls.DropDownList selSchedNextTimeHour;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidSchedNextTimeHour;
        protected global::System.Web.UI.WebControls.DropDownList selSchedNextTimeMinute;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hidNextTimeMinute;
        protected global::System.Web.UI.WebControls.CustomValidator valNextSchedTime;
        protected global::System.Web.UI.WebControls.TableRow trNextScheduleLbl;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblNextScheduledDateTime;
        protected global::System.Web.UI.WebControls.PlaceHolder additionalContentPlaceholder;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot footNote;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note noteLabel;
    }
}
