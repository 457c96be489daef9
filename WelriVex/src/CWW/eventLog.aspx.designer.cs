namespace Obrefen.CWW
{
	public partial class clearActionLog
	{
		protected global::Obrefen.CWW.MasterPageAdmin MasterPage;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxMain;
		protected global::System.Web.UI.WebControls.Image Image2;
		protected global::System.Web.UI.WebControls.Image Image3;
		protected global::System.Web.UI.WebControls.Image Image5;
		protected global::Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer Buttoncontainer1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton Styledbutton2;
	}
}
