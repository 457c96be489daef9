/*
 * Entry page of the printer clone wizard: shows the clone task table, hands its selected items to
 * the actions control and records wizards as the current tab in the session. OK returns to the
 * wizards page.
 */
using System;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;
using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    ///    This class is WelriVex.Wizards.PrinterClone.PrinterCloneStart.
    /// </summary>
    public class PrinterCloneStart : Obrefen.CWW.CWWBasePage
    {
        protected MasterPageTitleMainFrame MasterPage;
        protected uc_actions_generic clonePrintersActions;
        
        // ---- Controls ---- //

        protected TableControl taskList;
        protected StyledButton btn_OK;

        /// <summary>
        ///    Page constructor.
        /// </summary>
        public PrinterCloneStart()
        {
            Page.Init += new System.EventHandler(Page_Init);
        }

        /// <summary>
        ///		Page load.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Check To See if Selected Items are correct
            if (MimeZo.SecurityProvider.SecurityCommon.ValidateRequestData(taskList.SelectedItems, MimeZo.SecurityProvider.SecurityCommon.ObjectDataType.INTEGER))
            {
                // Selected items reach the actions control only when the check above accepts them
                // as integer data; otherwise they are not passed on.
                clonePrintersActions.SelectedItems = taskList.SelectedItems;
            }

            taskList.SortOption = true;
            // Stored through SaveToSessionContainer rather than as a plain string.
            Session["tab"] = Obrefen.CWW.CWWLib.SecurityCommon.SaveToSessionContainer("wizards");
            taskList.PreferencesButtonVisible = false;
        }

        /// <summary>
        /// Page init
        /// </summary>
        protected void Page_Init(object sender, System.EventArgs e)
        {
            InitializeComponent();
        }

        protected void btnOK_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("~/Wizards/wizards.aspx?tab=wizards");
        }

        private void InitializeComponent()
        {
        }
    }
}
