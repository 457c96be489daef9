namespace Obrefen.CWW
{
    public partial class editQueue
    {
        protected MasterPageTabSwitcher MasterPage;
        protected System.Web.UI.HtmlControls.HtmlInputHidden publishPolicy;
        protected System.Web.UI.WebControls.Table errorTable;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel errorMessage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head boxHead;
        protected System.Web.UI.WebControls.TableRow queueName;
        protected System.Web.UI.WebControls.TextBox txtQueueName;
        protected System.Web.UI.WebControls.CustomValidator queueNameValidator;
        protected System.Web.UI.WebControls.TableRow queueShared;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkboxQueueShared;
        protected System.Web.UI.WebControls.TableRow shareName;
        protected System.Web.UI.WebControls.TextBox txtShareName;
        protected System.Web.UI.WebControls.CustomValidator shareNameValidator;
        protected System.Web.UI.WebControls.TableRow queueLocation;
        protected System.Web.UI.WebControls.TextBox txtLocation;
        protected System.Web.UI.WebControls.CustomValidator locationValidator;
        protected System.Web.UI.WebControls.TableRow queueComment;
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected System.Web.UI.WebControls.TableRow queuePublished;
        protected System.Web.UI.HtmlControls.HtmlInputCheckBox chkboxQueuePublished;
        protected System.Web.UI.WebControls.CustomValidator val_QueuePublished;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer buttonContainer;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton1;
        protected System.Web.UI.WebControls.CustomValidator saveValidator;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton StyledButton2;
    }
}
