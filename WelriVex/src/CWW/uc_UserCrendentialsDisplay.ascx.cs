/*
 * Read-only counterpart of the credentials editor: it shows whether a directory uses the system
 * default account or a user-supplied one, plus the user name and domain. LoadFromDatabase reads
 * the directory's UserMandatory credentials and hands them to LoadFromUserCredentialsObject, which
 * fills the labels. The password is never displayed. The many table, row, cell and spacer fields
 * are layout parts of the rendered grid.
 */
namespace Obrefen.CWW
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using Obrefen.Gardetra.WidgetsServerControls;
    using Obrefen.CWW.CWWLib;
    using Obrefen.CWW.Discovery.CWWDB;

    public class uc_UserCrendentialsDisplay : CWWBaseControl
    {
        protected System.Web.UI.WebControls.Table Table1;
        protected System.Web.UI.WebControls.TableRow Tablerow1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.TableRow Tablerow2;
        protected System.Web.UI.WebControls.TableCell Tablecell1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel ServerCredentials;
        protected System.Web.UI.WebControls.TableCell Tablecell8;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel m_UseSystemDefault;
        protected System.Web.UI.WebControls.TableRow Tablerow3;
        protected System.Web.UI.WebControls.TableCell Tablecell2;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer1;
        protected System.Web.UI.WebControls.TableCell Tablecell3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
        protected System.Web.UI.WebControls.TableCell Tablecell4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel m_UserName;
        protected System.Web.UI.WebControls.TableRow Tablerow4;
        protected System.Web.UI.WebControls.TableCell Tablecell5;
        protected Obrefen.Gardetra.WidgetsServerControls.Spacer Spacer2;
        protected System.Web.UI.WebControls.TableCell Tablecell6;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel2;
        protected System.Web.UI.WebControls.TableCell Tablecell7;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel m_UserDomain;

        /// <summary>
        /// For page load
        /// </summary>  
        protected void Page_Load(object sender, System.EventArgs e)
        {
            
        }

        #region "OnInit, InitializeComponent"
        /// <summary>
        /// Raises the Init event
        /// </summary>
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
       
        #region "Custome Method"
        /// <summary>
        /// Any AuthType other than DEFAULT is shown as user-supplied. The user name and domain are
        /// filled in both modes, so a default-mode record still displays the account kept in it.
        /// </summary>
        public void LoadFromUserCredentialsObject(UserCredentialsInfo userInfo)
        {
            if (userInfo.AuthType == AuthTypesEnum.DEFAULT)
            {
                ((WidgetWithSkin_Text)m_UseSystemDefault).Text =
                    LangObject.getString(LangID, "SDE_USE_SYSTEM_DEFAULT2");
            }
            else
            {
                ((WidgetWithSkin_Text)m_UseSystemDefault).Text =
                    LangObject.getString(LangID, "SDE_USE_USER_SUPPLIED");
            }
            
            ((WidgetWithSkin_Text)m_UserName).Text = userInfo.UserName;
            ((WidgetWithSkin_Text)m_UserDomain).Text = userInfo.UserDomain;
        }

        public void LoadFromDatabase(int directoryID)
        {
            // Reads the same UserMandatory record the editor saves; the password it holds is
            // ignored here.
            UserCredentialsInfo userInfo =
                new UserCredentialsDB(GS.Dsn)
                .GetUserCredentials(directoryID, (Int64)CredentialType.UserMandatory);
            LoadFromUserCredentialsObject(userInfo);
        }
        
        #endregion
    }
}
