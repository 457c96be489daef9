using System;

using Config_Utility.DataAccess;
using Config_Utility.Validation;

using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
    public partial class ChangeIISSettings : BaseDialog
    {
        private Validator m_validator;
        private SQLAccount account;
        private VirtualDirectory vd;
        private string message = @"By not creating a redirect file, the end user takes sole responsibility in maintaining and updating any bookmarks to the application. This may also potentially cause the the Program Files shortcut not to work properly. Are you sure you want to continue?";

        public ChangeIISSettings()
        {
            InitializeComponent();
            m_validator = new Config_Utility.Validation.Validator();
            account = SQLAccount.getInstance();
            vd = new VirtualDirectory();

            grp_title.Text               = BaseAppContext.GetString("SDE_CHANGE_IIS_SETTINGS");
            lbl_Virtual_Directory.Text   = BaseAppContext.GetString("SDE_VIRTUAL_DIRECTORY");
            cxb_redirect.Text            = BaseAppContext.GetString("SDE_CREATE_REDIRECT");
            txt_redirect_expl.Text       = BaseAppContext.GetString("SDE_WILL_CREATE_REDIRECTION");
            // Starts from the current virtual directory stored on the account.
            txt_Virtual_Directory.Text   = account.VirtualDirectory;
        }

        /// <summary>
        /// Both branches run the same change-then-reset sequence; they differ only in the warning
        /// and the redirect flag.
        /// </summary>
        public override void onOK(object sender, EventArgs e)
        {
            RestartServices w = new RestartServices();
            m_validator.add(txt_Virtual_Directory, BaseAppContext.GetString("SDE_VIRTUAL_DIRECTORY_CANNOT"));
            try
            {
                //Validations
                m_validator.validate();

                // Leaving out the redirect needs an extra confirmation; No leaves DialogResult
                // unset and changes nothing.
                if (!cxb_redirect.Checked)
                {
                    if (System.Windows.Forms.MessageBox.Show(message, "Are you sure?",
                            System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question)
                        == System.Windows.Forms.DialogResult.Yes)
                    {
                        // cxb_redirect.Checked is always false in this branch.
                        if (vd.change(txt_Virtual_Directory.Text, cxb_redirect.Checked))
                        {
                            // IIS is reset only after the directory change succeeds; OK is set
                            // only when both return true.
                            if (w.resetIIS())
                            {
                                DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                        }
                        else
                        {
                            txt_Virtual_Directory.Text = txt_Virtual_Directory.Text;
                            txt_Virtual_Directory.Focus();
                        }
                    }
                }
                else
                {
                    // cxb_redirect.Checked is always true in this branch.
                    if (vd.change(txt_Virtual_Directory.Text, cxb_redirect.Checked))
                    {
                        if (w.resetIIS())
                        {
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                    }
                    else
                    {
                        txt_Virtual_Directory.Text = txt_Virtual_Directory.Text;
                        txt_Virtual_Directory.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, including from validation, focus returns to the directory
                // field so the name can be corrected.
                AppContext.error(ex);
                txt_Virtual_Directory.Text = txt_Virtual_Directory.Text;
                txt_Virtual_Directory.Focus();
            }
        }
    }
}
