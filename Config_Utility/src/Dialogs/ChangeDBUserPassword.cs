using System;

using Config_Utility.DataAccess;
using Config_Utility.Validation;

using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
    public partial class ChangeDBUserPassword : BaseDialog
    {
        private Validator m_validator;
        private SQLAccount account;

        public ChangeDBUserPassword()
        {
            InitializeComponent();

            m_validator = new Config_Utility.Validation.Validator();
            account = SQLAccount.getInstance();

            grp_title.Text          = BaseAppContext.GetString("SDE_CHANGE_DATABASE_USER1");
            lbl_Server.Text         = BaseAppContext.GetString("SDE_SERVER");
            // Server and user name are read from the account once, when the dialog is built.
            lbl_Server_Location.Text = account.Server;
            lbl_UserName.Text       = BaseAppContext.GetString("SDE_USER_NAME");
            lbl_Name_of_User.Text   = account.UserName;
            lbl_Old_Password.Text   = BaseAppContext.GetString("SDE_OLD_PASSWORD");
            lbl_New_Password.Text   = BaseAppContext.GetString("SDE_NEW_PASSWORD");
            lbl_Confirm_Password.Text = BaseAppContext.GetString("SDE_CONFIRM_PASSWORD");
            cb_Azure.Text           = BaseAppContext.GetString("SDE_IS_DATABASE_LOCATED");
            rbtn_SqlAuth.Text       = BaseAppContext.GetString("SDE_SQL_SERVER_AUTHENTICATION");
            rbtn_WinNT.Text         = BaseAppContext.GetString("SDE_WINDOWS_NT");
        }

        private void clearForm()
        {
            txt_Old_Password.Text = txt_Old_Password.Text;
            txt_New_Password.Text = "";
            txt_Confirm_Password.Text = "";
            txt_Old_Password.Focus();
        }

        public override void onOK(object sender, EventArgs e)
        {
            VirtualDirectory vd = new VirtualDirectory();
            m_validator.add(lbl_Name_of_User, txt_Old_Password, txt_New_Password, txt_Confirm_Password);
            try
            {
                //Validations
                m_validator.validate();

                RestartServices w = new RestartServices();
                // Only Yes goes ahead; No sets Cancel without touching the services or the
                // password.
                if (System.Windows.Forms.MessageBox.Show(BaseAppContext.GetString("SDE_PASSWORD_CHANGE_WILL"),
                                                         BaseAppContext.GetString("SDE_PASSWORD"),
                                                         System.Windows.Forms.MessageBoxButtons.YesNo,
                                                         System.Windows.Forms.MessageBoxIcon.Warning) ==
                                                            System.Windows.Forms.DialogResult.Yes)
                {
                    // Order matters: the password changes only after the services stop, and IIS
                    // resets only after the change succeeds. The OK result follows only when all
                    // three return true; otherwise DialogResult stays unset. start() runs whenever
                    // stop() succeeded.
                    if (w.stop())
                    {
                        try
                        {
                            if (account.changePassword(lbl_Name_of_User.Text, txt_Old_Password.Text,
                                        txt_Confirm_Password.Text, rbtn_SqlAuth.Checked,
                                        cb_Azure.Checked) && w.resetIIS())
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                        finally
                        {
                            w.start();
                        }
                    }
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

            }
            catch (Exception ex)
            {
                // Exceptions from validation or any of the steps are reported here instead of
                // propagating.
                AppContext.error(ex);
            }
            finally
            {
                // Runs after success, refusal and exceptions alike, so the new and confirm fields
                // are emptied every time.
                clearForm();
            }

        }
    }
}
