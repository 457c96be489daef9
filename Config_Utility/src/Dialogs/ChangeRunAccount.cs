using System;

using Obrefen.GARDETRA.WinFormsControls;

namespace Config_Utility.Dialogs
{
    public partial class ChangeRunAccount : BaseDialog
    {
        public ChangeRunAccount()
        {
            InitializeComponent();

            grp_title.Text = BaseAppContext.GetString("SDE_CHANGE_RUN_ACCOUNT");
            rbtn_Local_Account.Text = BaseAppContext.GetString("SDE_CREATE_DEFAULT_ACCOUNT");
            txt_Local_Expl.Text = BaseAppContext.GetString("SDE_ACCOUNT_WILL_BE");
            rbtn_Existing.Text = BaseAppContext.GetString("SDE_SPECIFY_EXISTING_ACCOUNT");
            txt_Specify_Expl.Text = BaseAppContext.GetString("SDE_IF_SPECIFY_ACCOUNT");
        }

        /// <summary>
        /// This dialog gets OK only if the chosen follow-up dialog returns OK; cancelling that one
        /// leaves DialogResult unset here.
        /// </summary>
        public override void onOK(object sender, EventArgs e)
        {
            if (rbtn_Local_Account.Checked)
            {
                LocalRunPassword cp = new LocalRunPassword("SDE_CREATE_DEFAULT_RUN");

                if (cp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else if (rbtn_Existing.Checked)
            {
                SpecificRunAccount ra = new SpecificRunAccount();
                if (ra.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                // Neither option is checked at start, so OK with no choice acts as Cancel.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

        }
    }
}
