namespace Obrefen.CWW
{
    public partial class restoreNetworkDefaults
    {
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel label_warningText;
    }
}
