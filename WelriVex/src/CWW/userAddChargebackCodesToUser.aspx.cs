using System;
using System.Collections.Specialized;
using System.Web;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using MimeZo.SecurityProvider;
using Obrefen.Gardetra.WidgetsServerControls;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;

namespace Obrefen.CWW {
    public partial class userAddChargebackCodesToUser : CWWBasePage {

        #region Vars //////////////////////////////////////////////

        /// <summary>
        /// Stays Guid.Empty when the query string has no UserId, and the return URL then carries
        /// that empty id.
        /// </summary>
        Guid _UserID = Guid.Empty;

        #endregion


        #region INIT //////////////////////////////////////////////

        protected override void OnInit(EventArgs e) {

            // A UserId value that is not a valid Guid makes the Guid constructor throw here.
            if ( Request.QueryString["UserId"] != null )
                _UserID = new Guid(Request.QueryString["UserId"]);

            base.OnInit(e);
        }
        #endregion


        #region Event Handlers ////////////////////////////////////

        /// <summary>
        /// This handler serves both the Add and the Cancel button, and sender tells which one was
        /// clicked.
        /// </summary>
        protected void btnClick(object sender, EventArgs e) {

            if (sender == btnAdd) {
                //Keep selected items for adding and display them on the user's edit page.
                if (chargebackList.SelectedItems.Length == 0) {
                    btnAddValidator.IsValid = false;
                    btnAddValidator.ErrorMessage = genErrorText(getString("SDE_NO_CHARGEBACK_CODES1"), IconType.Information);
                    return;
                } else {
                    // Each code from the comma-separated selection is kept only if it passes
                    // request-data validation, so the stored list may be shorter than the
                    // selection.
                    StringCollection sec = new StringCollection();
                    foreach (string s in this.chargebackList.SelectedItems.Split(',')) {
                        if (SecurityCommon.ValidateRequestData(s,
                                            SecurityCommon.ObjectDataType.RequestDataString))
                            sec.Add(s);
                    }

                    // The user edit page reads the chosen codes from this session key after the
                    // redirect.
                    HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"] = new XDMStringCollection(sec);
                }
            }
            else {
                //Remove data for addding chargebacks. Just go back to the user's edit page
                HttpContext.Current.Session.Remove("userAddChargebackCodesToUser_SelectedItems");
            }

            //Go back to the user's edit page
            string goBack = "~/Administration/usermngt/userAddEdit.aspx?UserID=" + _UserID.ToString() + "&sourcePage=AddChargebackCodes&AddChargebackCodes=";
            // Passing false lets the request finish normally instead of ending it with a thread
            // abort.
            Response.Redirect(goBack, false);
        }

        #endregion
    }
}
