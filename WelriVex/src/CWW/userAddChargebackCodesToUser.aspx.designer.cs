namespace Obrefen.CWW {

    public partial class userAddChargebackCodesToUser {

        protected MasterPageAdmin MasterPage;

        protected TableControl chargebackList;

        protected global::Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnAdd;

        protected global::System.Web.UI.WebControls.CustomValidator btnAddValidator;

        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton btnCancel;
    }
}
