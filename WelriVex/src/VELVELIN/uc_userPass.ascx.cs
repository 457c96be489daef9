using System;
using System.ComponentModel;
using System.Net;
using System.Security;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Collects the user name and password for a device. The password is returned as a
    /// SecureString, a NetworkCredential or encrypted text.
    /// </summary>
    [Serializable]
    public class uc_userPass : CWW.CWWBaseControl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox Boundbox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel16;
        protected System.Web.UI.WebControls.TextBox txtUser;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel17;
        protected System.Web.UI.WebControls.TextBox txtPass;

        #region User Property

        public String User
        {
            // User is trimmed here, but the setter stores the value as given.
            get { return txtUser.Text.Trim(); }
            set { txtUser.Text = value; }
        }

        #endregion

        #region Password Property

        public SecureString Pass
        {
            // Each read builds a new SecureString from the box text, and a caller that keeps one
            // should dispose of it. Surrounding spaces are removed, as in EncryptedPassword.
            get { return MimeZo.SecurityProvider.SecurityCommon.ConvertToSecureString(this.txtPass.Text.Trim()); }
        }

        #endregion

        #region Credential Property

        public NetworkCredential Credential
        {
            get { return new NetworkCredential(this.User, this.Pass); }
        }
        #endregion

        #region EncryptedUserName Property

        public String EncryptedUserName
        {
            get
            {
                return PrinterUpgradeTask.getEncrypted(txtUser.Text.Trim());
            }
        }
        #endregion

        #region EncryptedPassword Property

        public String EncryptedPassword
        {
            get
            {
                return PrinterUpgradeTask.getEncrypted(txtPass.Text.Trim());
            }
        }
        #endregion

        /// <summary>
        /// Raises the PreRender event.
        /// </summary>
        /// Sets the autocomplete attribute of the password box to "off" to prevent
        /// a browser from displaying an auto populate menu containing previously
        /// entered values.
        protected override void OnPreRender(EventArgs e)
        {
            // Set at prerender so it stays on the rendered input after any attribute changes made
            // earlier in the page cycle.
            this.txtPass.Attributes.Add("autocomplete", "off");
        }

        #region Page_Load

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        #endregion

        #region Component Designer generated code

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }

}
