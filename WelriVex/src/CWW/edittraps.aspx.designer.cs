namespace Obrefen.CWW
{
    public partial class editTraps
    {
        protected MasterPageTabSwitcher MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox boxTrapActions;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected System.Web.UI.WebControls.RadioButton radRegister;
        protected System.Web.UI.WebControls.RadioButton radClearSelected;
        protected System.Web.UI.WebControls.RadioButton radClear;
        protected System.Web.UI.WebControls.RadioButton radClearAll;
        protected System.Web.UI.WebControls.TableRow trTrapsNotSupported;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel tlTrapMessage;
        protected System.Web.UI.WebControls.Repeater trapsRepeater;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton confirm_button;
        protected System.Web.UI.WebControls.CustomValidator confirmValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton cancel_button;
    }
}
