namespace Obrefen.CWW
{
	public partial class Devices_ConfigSets_Default_EnergySaveSchedCtrl
	{
		protected global::System.Web.UI.HtmlControls.HtmlTable _ScheduleTable;

		protected global::System.Web.UI.HtmlControls.HtmlTableRow _HeaderRow;

		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblDay;

		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;

		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;

		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel3;

		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblDayOfWeek;

		protected global::Obrefen.CWW.Controls.CWWDropDownList _DdSchedBased;

		protected global::Obrefen.CWW.Controls.CWWDropDownList _DdWarmUp;

		protected global::Obrefen.CWW.Controls.CWWDropDownList _DdEnergy;
	}
}
