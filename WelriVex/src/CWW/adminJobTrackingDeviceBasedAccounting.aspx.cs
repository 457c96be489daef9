using System;
using Obrefen.Gardetra.WidgetsServerControls;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW {
    public partial class AdminJobTrackingDeviceBasedAccounting : CWWBasePage {

        #region Page Load Handling ////////////////////////////////
        /// <summary>
        /// Only the first GET sets the title; on postbacks the master page is expected to keep it
        /// in its state.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (!this.Page.IsPostBack) {
                MasterPage.Title = LangObject.getString(LangID, "SDE_DEVICE_BASED_ACCOUNTING");
            }
        }
        #endregion


        #region Local Helpers /////////////////////////////////////

        /// <summary>
        /// Saves the grid's selection under the Users grid mode so that the delete or export page
        /// opened next can read it.
        /// </summary>
        protected void StoreSelectedUserList() {
            Table.SetSelectedItems(GridModes.Users, userTableControl.SelectedItems);
        }

        /// <summary>
        /// An empty or whitespace-only selection string means nothing is selected.
        /// </summary>
        protected bool CheckForSelectedUsers() {
            return userTableControl.SelectedItems.Trim().Length != 0;
        }

        #endregion


        #region User Management Button Handling  ////////////////////////////////////

        /// <summary>
        /// Navigate to the 'new user' page when the 'new user' action box button is clicked.
        /// </summary>
        protected void OnNewUserClick(object sender, EventArgs e) {
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/userAddEdit.aspx");
            Response.Redirect(url);
        }

        /// <summary>
        /// Navigate to the user deletion page when the 'delete users' action box button is clicked. All user
        /// slected on the users list page are copied over to the user deletion page before the navigation
        /// occurs.
        /// </summary>
        protected void OnDeleteUsersClick(object sender, EventArgs e) {

            // check that we have either selected users or searched
            if (!CheckForSelectedUsers()) {
                // With no selection the validator is flagged and the method returns before
                // redirecting, so the message shows on this page.
                actDeleteUsersValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_USERS_WERE"), IconType.Information);
                actDeleteUsersValidator.IsValid = false;
                return;
            }

            // capture the selected users
            StoreSelectedUserList();

            // switch to the userDelete page
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/userDelete.aspx");
            Response.Redirect(url);
        }

        /// <summary>
        /// Navigate to the import user list handling page when the 'import user' action box button is
        /// clicked.
        /// </summary>
        protected void OnImportUsersClick(object sender, EventArgs e) {
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/usersImport.aspx");
            Response.Redirect(url);
        }

        /// <summary>
        /// Navigate to the export user list handling page when the 'export user' action box button is
        /// clicked.
        /// </summary>
        protected void OnExportUsersClick(object sender, EventArgs e) {

            // check that we have either selected users or searched
            if (CheckForSelectedUsers()) {
                // Export still goes ahead when nothing is selected; the selection is stored only
                // if one exists.
                StoreSelectedUserList();
            }

            // switch to the usersExport page
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/usersExport.aspx");
            Response.Redirect(url);
        }

        #endregion


        #region Configurations Management Button Handling //

        protected void OnConfigureAccountsClick(object sender, EventArgs e) {
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/ChargebackCodes.aspx");
            Response.Redirect(url);
        }

        /// <summary>
        /// Opens the job tracking preferences page.
        /// </summary>
        protected void OnConfigurePreferencesClick(object sender, EventArgs e) {
            string url = this.Page.ResolveUrl("~/Administration/JobTracking/configurePreferences.aspx");
            Response.Redirect(url);
        }

        #endregion


        #region Back Button Handling //////////////////////////////

        /// <summary>
        /// Handle a click on the browser 'back' button by sending the user back to the tools admin page
        /// with the same sorting state as previously.
        /// </summary>
        protected void BackButtonClick(object sender, EventArgs e) {
            // return to the tools admin page
            string url = this.Page.ResolveUrl("~/Administration/toolAdmin.aspx?fromDetail=true&page=" + Request.QueryString["page"]);
            // Response.Redirect ends the request here, so no code after this line runs.
            Response.Redirect(url);
        }

        #endregion
    }
}
