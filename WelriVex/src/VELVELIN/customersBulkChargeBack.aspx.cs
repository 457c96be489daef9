using System;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using System.Xml.Serialization;

namespace Obrefen.VELVELIN
{
    /// <summary>
    /// Bulk page that assigns or removes chargeback codes for the users listed in
    /// Session["SelectedUsersForBulkChargeback"], a comma-separated list of user GUIDs. Insert mode
    /// assigns codes; any other mode sends the chosen codes to a confirmation page and removes them
    /// once the confirmation comes back.
    /// </summary>
    public class Administration_UserMngt_customersBulkChargeBack : CWW.CWWBasePage
    {
        #region Member variables
        protected string ChargeBackMode = "";
        protected Guid userId = Guid.Empty;
        #endregion
        protected Gardetra.WidgetsServerControls.StyledLabel _LblTitle;
        protected System.Web.UI.WebControls.CustomValidator btnGridValidator;
        protected CWW.Administration_UserMngt_Controls_BulkChargeBackCtrl ChargeBackCtrl1;
        protected Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Gardetra.WidgetsServerControls.StyledButton _BtnSave;
        protected System.Web.UI.WebControls.CustomValidator btnAddValidator;
        protected Gardetra.WidgetsServerControls.StyledButton _BtnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // With no ChargeBackMode the page is either returning from the removal confirmation
            // ("1" removes, anything else reopens in remove mode) or was reached directly, in
            // which case it goes back to the customer list.
            if (Request.QueryString["ChargeBackMode"] == null)
            {
                if (Request.QueryString["DeleteChargebacksConfirmed"] != null)
                {
                    if (Request.QueryString["DeleteChargebacksConfirmed"].ToString() == "1")
                    {
                        // SaveUsersForRemoval redirects on success but does not return, so the
                        // mode checks below still run for this request.
                        SaveUsersForRemoval();
                    }
                    else
                    {
                        ChargeBackMode = "remove";
                    }
                }
                else
                {
                    string destinationURL = "~/Administration/UserMngt/Customers.aspx";
                    // Redirect(url, false) does not end the request, so the return is needed to
                    // skip the mode handling below.
                    Response.Redirect(destinationURL, false);
                    return;
                }
            }

            // A mode already set to "remove" by the confirmation branch takes precedence over the
            // query string.
            if ((ChargeBackMode == "") && (Request.QueryString["ChargeBackMode"] != null))
            {
                ChargeBackMode = Request.QueryString["ChargeBackMode"].ToString();
            }
            // Any mode other than "insert", including an empty one, filters the grid with the
            // page's settings.
            if (ChargeBackMode != "insert")
            {
                ChargeBackCtrl1.ApplyFilterForGrid = true;
                ChargeBackCtrl1.GSettings = this.GS;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            ((CWW.MasterPages_MasterContent)Master).SelectedTopButton = "Admin";
            ((CWW.MasterPages_MasterContent)Master).SelectedLeftNodeData = "linkCustomersEndUsers";
            ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)_BtnSave).Click  += new EventHandler(BtnSave_Click);
            ((Gardetra.WidgetsServerControls.WidgetWithSkin_TextButton)_BtnCancel).Click  += new EventHandler(BtnCancel_Click);
        }

        /// <summary>
        /// Adds the codes ticked in the control to a user whose chargeback entry is restricted,
        /// skipping codes the user already holds. For an unrestricted user it removes every
        /// assigned code. Returns false when nothing is selected or when an assignment fails. A
        /// null user returns true and changes nothing.
        /// </summary>
        protected bool SaveChargebackAssignments(User CurrentUser)
        {
            bool success = true;

            if (CurrentUser != null)
            {
                
                ArrayList assignData = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(CurrentUser);
               
                //Save assignments
                if (CurrentUser.IsChargebackEntryRestricted)
                {
                    ArrayList selectedItems = new ArrayList();
                    string selectedVals = "";
                    CustomerChargebackCode chargebackCode;               
                        selectedVals = ChargeBackCtrl1.ChargeBackSelectedItems;
                        // An empty selection, or a single character, cannot hold a GUID, so the
                        // user is left unchanged.
                        if (selectedVals.Length <= 1)
                        {
                            return false;                         
                        }                   
                        string[] saryAllLines = selectedVals.Split(',');

                        foreach (string line in saryAllLines)
                        {
                            // Every comma-separated entry must be a well-formed GUID. An empty
                            // entry, such as one left by a trailing comma, throws FormatException.
                            Guid guidID = new Guid(line);
                             chargebackCode = CustomerChargebackCodeManager.getInstance().Get(guidID);                          
                            selectedItems.Add(chargebackCode);
                        }
                   

                    // The loop stops at the first failed assignment, so codes after it are not
                    // assigned to this user.
                    for (int ID = 0; (ID < selectedItems.Count) && success; ID++)
                    {
                        // ArrayList.Contains uses Equals, so this skip works only if
                        // CustomerChargebackCode instances compare equal across separate lookups.
                        if (!assignData.Contains(selectedItems[ID]))
                        {
                             chargebackCode = (CustomerChargebackCode)selectedItems[ID];
                                if (chargebackCode != null)
                                { 
                                    success = chargebackCode.AssignCustomer(CurrentUser);
                                }
                        }
                    }
                }
                else
                {               
                    foreach (CustomerChargebackCode objCCC in assignData)
                    {
                        objCCC.UnassignCustomer(CurrentUser);
                    }
                }
            }
            return success; 
        }

        /// <summary>
        /// In insert mode Save applies the restriction flag and the selected codes to every
        /// selected user, then returns to the customer list. In other modes it stores the selected
        /// codes in session and asks for removal confirmation.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (ChargeBackMode == "insert")
            {
                if (sender == _BtnSave)
                {
                    // If the session entry is missing and this returns null, the Length check
                    // below throws.
                    String selectedVals = SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUsersForBulkChargeback"]);
                    if (selectedVals.Length > 0)
                    {
                        string[] usersIds = selectedVals.Split(',');
                        // One User object is refilled for each ID, so any field that Get does not
                        // overwrite keeps the previous user's value.
                        User objUser = new User();
                        Guid selectid;
                        foreach (string userid in usersIds)
                        {
                            selectid = new Guid(userid);
                            UserBusiness userBusiness = new UserBusiness(this.GS);
                            userBusiness.Get(selectid,ref objUser);
                            if (ChargeBackCtrl1.IsChargeBackEntryRestricted)
                            {
                                objUser.IsChargebackEntryRestricted = true;
                            }
                            else
                            {
                                objUser.IsChargebackEntryRestricted = false;
                            }
                            // The restriction flag is saved before the assignments, because
                            // SaveChargebackAssignments branches on it. The result of that call is
                            // ignored, so a failure for one user does not stop the others.
                            userBusiness.Update(objUser, true);
                            SaveChargebackAssignments(objUser);
                        }
                    }
                }
                else
                {
                    return;
                }
                string destinationURL = "~/Administration/UserMngt/Customers.aspx";
                Response.Redirect(destinationURL, false);
                return;

            }
            else
            {
                // Removal needs at least one code selected; otherwise a validator error is shown
                // and the page stays.
                if (String.IsNullOrEmpty(ChargeBackCtrl1.ChargeBackSelectedItems))
                {
                    btnGridValidator.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_CHARGEBACK_CODES1"));
                    btnGridValidator.IsValid = false;
                    return;
                }
                // Both branches store the current selection, so any list kept from an earlier
                // request is overwritten.
                if (SecurityCommon.GetFromSessionContainer<String>(Session["ConfirmedChargeBackList"]) == null)
                {
                    Session["ConfirmedChargeBackList"] = SecurityCommon.SaveToSessionContainer(ChargeBackCtrl1.ChargeBackSelectedItems);
                }
                else
                {
                    Session["ConfirmedChargeBackList"] = SecurityCommon.SaveToSessionContainer(ChargeBackCtrl1.ChargeBackSelectedItems);
                }
                String confirmURL = "~/Administration/UserMngt/userConfirmRemoveChargeback.aspx";
                Response.Redirect(confirmURL, false);
            }

        }
        /// <summary>
        /// Runs after the removal is confirmed. It unassigns the confirmed codes from each selected
        /// user and then returns to the customer list. An empty selection returns without
        /// redirecting.
        /// </summary>
        private void SaveUsersForRemoval()
        {
            String selectedVals = SecurityCommon.GetFromSessionContainer<String>(Session["SelectedUsersForBulkChargeback"]);
            string destinationURL;
            if (selectedVals.Length > 0)
            {
                string[] usersIds = selectedVals.Split(',');
                User objUser=new User();
                Guid selectid;
                foreach (string userid in usersIds)
                {
                    selectid = new Guid(userid);
                    UserBusiness buser = new UserBusiness(this.GS);
                    buser.Get(selectid, ref objUser);
                    SaveChargebackAssignmentsRemove(objUser);
                   
                }
            }
            else
            {
                return;
            }
            destinationURL = "~/Administration/UserMngt/Customers.aspx";
            Response.Redirect(destinationURL, false);
            return;
        }

        /// <summary>
        /// Removes the confirmed codes only from users whose chargeback entry is restricted;
        /// unrestricted users are left unchanged. The result reflects only the last code processed,
        /// because unlike the assign loop this loop does not stop on failure.
        /// </summary>
        protected bool SaveChargebackAssignmentsRemove(User CurrentUser)
        { 
            bool success = true;
            if (CurrentUser != null)
            {
              
                    ArrayList assignData = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(CurrentUser);

                    //Save assignments
                    if (CurrentUser.IsChargebackEntryRestricted)
                    {
                        ArrayList selectedItems = new ArrayList();
                        String selectedVals = "";
                        if (SecurityCommon.GetFromSessionContainer<String>(Session["ConfirmedChargeBackList"]) != null)
                        {
                            selectedVals = SecurityCommon.GetFromSessionContainer<String>(Session["ConfirmedChargeBackList"]);
                        }
                        // If no confirmed list is in session, selectedVals stays "" and the method
                        // returns false without a change.
                        if (selectedVals.Length <= 1)
                        {
                            return false;
                        }
                        string[] saryAllLines = selectedVals.Split(',');

                        foreach (string line in saryAllLines)
                        {
                            Guid assignID = new Guid(line);

                            CustomerChargebackCode chargebackCode = CustomerChargebackCodeManager.getInstance().Get(assignID);
                            selectedItems.Add(chargebackCode);
                        }

                        for (int ID = 0; (ID < selectedItems.Count); ID++)
                        {

                            CustomerChargebackCode chargebackCode = (CustomerChargebackCode)selectedItems[ID];

                            if (chargebackCode != null)
                            {
                                success = chargebackCode.UnassignCustomer(CurrentUser);
                            }

                        }

                    }

                
            }
            return success; 
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            string destinationURL = "~/Administration/UserMngt/Customers.aspx";
            Response.Redirect(destinationURL, false);
        }
    }
}
