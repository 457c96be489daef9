using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data.Conversion;
using Obrefen.Gardetra.WidgetsServerControls;
using MimeZo.SecurityProvider;
using SecurityCommon = MimeZo.SecurityProvider.SecurityCommon;
using Common = Obrefen.CWW.CWWLib.Common;

namespace Obrefen.CWW
{
	public class AdminJobTrackingUserAddEdit : CWWBasePage
	{
        protected MasterPageAdmin MasterPage;
        protected System.Web.UI.WebControls.Table TableErrors;
        protected TableRow UserDoesNotExistErrorRow;
        protected System.Web.UI.WebControls.Image Image2;
        protected StyledLabel StyledLabel12;
        protected TableRow ChargebackAssignmentErrorRow;
        protected System.Web.UI.WebControls.Image Image1;
        protected StyledLabel StyledLabel11;
        protected BoundBox BoundBoxUserDetailsEditable;
        protected BoundBox_Head BoundBox_Head1;
        protected BoundBox_Body BoundBox_Body1;
        protected System.Web.UI.WebControls.Table Table1;
        protected StyledLabel StyledLabel7;
        protected CheckBox userAccountEnabledCheckbox;
        protected StyledLabel StyledLabel2;
        protected CustomValidator validatorFirstName;
        protected TextBox userFirstNameTextBox;
        protected StyledLabel StyledLabel3;
        protected CustomValidator validatorLastName;
        protected TextBox userLastNameTextBox;
        protected StyledLabel StyledLabel4;
        protected CustomValidator validatorNetworkUserName;
        protected TextBox userNetworkUserNameTextBox;
        protected StyledLabel StyledLabel1;
        protected CustomValidator validatorUserID;
        protected TextBox userIDTextBox;
        protected StyledLabel StyledLabel13;
        protected CustomValidator validatorEmailAddress;
        protected TextBox userEmailTextBox;
        protected StyledLabel StyledLabel14;
        protected TextBox userFileStoreTextBox;
        protected StyledLabel StyledLabel16;
        protected StyledLabel chargebackUsageReadOnlyMsg;
        protected Panel chargebackUsageOptions;
        protected RadioButton chargebackUsageAll;
        protected RadioButton chargebackUsageRestrict;
        protected StyledLabel StyledLabel18;
        protected BoundBox BoundBoxUserDetailsReadOnly;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected System.Web.UI.WebControls.Table Table2;
        protected StyledLabel StyledLabel5;
        protected StyledLabel StyledLabelEnabled;
        protected StyledLabel StyledLabel6;
        protected StyledLabel StyledLabelFirstName;
        protected StyledLabel StyledLabel8;
        protected StyledLabel StyledLabelLastName;
        protected StyledLabel StyledLabel9;
        protected StyledLabel StyledLabelNetworkUserName;
        protected StyledLabel StyledLabel10;
        protected StyledLabel StyledLabelAccountingUserName;
        protected StyledLabel StyledLabel15;
        protected StyledLabel StyledLabelAccountingEmailAddress;
        protected StyledLabel StyledLabel17;
        protected StyledLabel StyledLabelAccountingFileStore;
        protected StyledLabel StyledLabel19;
        protected StyledLabel StyledLabelChargebackUsage;
        protected BoundBox chargebackEditPanel;
        protected ActionBox chargebackActionBox;
        protected ActionBox_Head ActionBox_Head1;
        protected ActionBox_Body ActionBox_Body1;
        protected ActionBox_Body_Column ActionBox_Body_Column1;
        protected ActionBox_Action actAddChargebacks;
        protected ActionBox_Body_Column ActionBox_Body_Column2;
        protected ActionBox_Action actRemoveChargebacks;
        protected CustomValidator noChargebackSelectedForDelete;
        protected ActionBox_Foot ActionBox1_Foot;
        protected ActionBox_Foot_Note ActionBox1_FootNote1;
        protected TableControl chargebackCodesTable;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton backButton;
        protected PageMode pageMode;

        protected Guid userId = Guid.Empty;
        protected enum PageMode { NewUser = 0, EditUser = 1 }

        protected void Page_Load(object sender, EventArgs e)
        {
            MasterPage.CancelClick += new EventHandler(MasterPage_CancelClick);
            MasterPage.SaveClick += new EventHandler(MasterPage_SaveClick);

            bool synchWithXSM = GS.gs_SynchCustomersAndChargebackCodesWithXSM;
            string customerString = synchWithXSM ? getString("SDE_CUSTOMER") : getString("SDE_EDIT_CUSTOMER");

            // When customers and chargeback codes are synchronised with XSM, the details are shown
            // read-only. Save and cancel are hidden and only the back button is offered.
            BoundBoxUserDetailsEditable.Visible = !synchWithXSM;
            BoundBoxUserDetailsReadOnly.Visible = !BoundBoxUserDetailsEditable.Visible;
            backButton.Visible = synchWithXSM;
            MasterPage.HideButtons = synchWithXSM;

            if (!Page.IsPostBack)
            {
                // A UserId in the query string means the page was opened from a user list, so
                // state is rebuilt from the store. Without it, the request is a return from a
                // chargeback sub-page and everything is restored from the session values left
                // before leaving.
                if ((Request.QueryString.Get("UserId") != null))
                {
                    // Pushing this page into clean state
                    ClearData();

                    Guid validGuid;
                    string ok = "";
                    if (SecurityCommon.ValidateRequestData(out validGuid, Request.QueryString.Get("UserId")))
                    {
                        ok = Convert.ToString(validGuid);
                    }
                    // The mode defaults to NewUser and becomes EditUser only when the id parses to
                    // a non-empty Guid. pageMode is a plain field, so it holds its value only for
                    // this request.
                    pageMode = PageMode.NewUser;

                    // ok stays empty when validation of the query value fails, which leaves the
                    // page in new-user mode with cleared data.
                    if (ok.Length > 0)
                    {
                        bool valid = true;

                        // determine if this a new or edit page
                        try
                        {
                            userId = new Guid(ok);

                            // An all-empty Guid is treated as a request for a new user rather than
                            // a lookup.
                            if (userId == Guid.Empty)
                            {
                                valid = false;
                            }
                        }
                        catch (Exception)
                        {
                            valid = false;
                        }

                        if (valid == true)
                        {
                            pageMode = PageMode.EditUser;
                            Obrefen.CWW.CWWLib.UserBusiness userBusiness = new Obrefen.CWW.CWWLib.UserBusiness(GS);
                            Obrefen.CWW.CWWLib.Objects.Accounting.User foundUser = new Obrefen.CWW.CWWLib.Objects.Accounting.User();

                            // When the lookup fails, CurrentUser stays null after ClearData, so a
                            // later save would add a new user instead of updating one.
                            if ( userBusiness.Get(userId, ref foundUser) != UserBusiness.ReturnCode.Success)
                            {
                                // Did not find that user.
                                UserDoesNotExistErrorRow.Visible = true;
                            }
                            else
                            {
                                // Keeping the loaded user in the session is what makes a later
                                // save call Update instead of Add.
                                CurrentUser = foundUser;
                                // The session cache starts as the stored assignments, and all add
                                // and remove edits act on this copy until save.
                                AssignedChargebackCodeEntryCache = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(foundUser);

                                UserEnabled = foundUser.AccountEnabled;
                                UserFirstName = foundUser.FirstName;
                                UserLastName = foundUser.LastName;
                                UserNetworkUserName = foundUser.NetworkUserName;
                                UserAccountingUserName = foundUser.AccountingUserName;
                                UserEmailAddress = foundUser.EmailAddress;
                                UserFileStore = foundUser.FileStore;
                                UserIsChargebackEntryRestricted = foundUser.IsChargebackEntryRestricted;
                            }
                        }
                        else
                        {
                            ErrorLog.getInstance().logError("AdminJobTrackingUserAddEdit: The user id provided in the query string was invalid.");
                        }
                    }
                }
                else
                {
                    // Are we coming back from the confirm unassign chargeback page?
                    if(Request.QueryString["DeleteChargebacksConfirmed"] != null)
                    {
                        // Only "1" confirms the removal. Any other value discards the marked list
                        // and leaves the assignments unchanged.
                        if (Request.QueryString["DeleteChargebacksConfirmed"] == "1")
                        {
                            RemoveChargebacksThatAreMarkedForRemoval();
                        }
                        else
                        {
                            ClearChargebacksThatAreMarkedForRemoval();
                        }
                    }
                    else if (Request.QueryString["AddChargebackCodes"] != null)
                    {
                        // Are we coming back from the add chargeback codes to user page?
                        StringCollection selectedVersionIds = new StringCollection();

                        // The add-codes page leaves its chosen version ids under this key, wrapped
                        // in an XDMStringCollection.
                        if (HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"] != null &&
                            ((XDMStringCollection)HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"]).stringCollection != null)
                        {
                            selectedVersionIds = ((XDMStringCollection)HttpContext.Current.Session["userAddChargebackCodesToUser_SelectedItems"]).stringCollection;
                        }

                        // Adding the retrieved codes to our Assigned Chargebacks
                        ArrayList chargebacks = AssignedChargebackCodeEntryCache;

                        if (selectedVersionIds != null)
                        {
                            for (int i = 0; i < selectedVersionIds.Count; i++)
                            {
                                // new Guid throws FormatException on a malformed id, so each entry
                                // must be a Guid string.
                                Guid chargebackVersionId = new Guid(selectedVersionIds[i]);
                                CustomerChargebackCode chargebackCode = CustomerChargebackCodeManager.getInstance().Get(chargebackVersionId);

                                // Contains uses the type's equality, so a code already assigned is
                                // not added twice. Ids that resolve to no code are skipped.
                                if (chargebackCode != null    &&
                                    chargebacks     != null    &&
                                    !chargebacks.Contains(chargebackCode))
                                {
                                    chargebacks.Add(chargebackCode);
                                }
                            }
                        }

                        // The getter can hand back a fresh list that is not stored, so the result
                        // is written back to persist the additions.
                        AssignedChargebackCodeEntryCache = chargebacks;
                    }

                    //set the up the edit form from the device from data saved in session
                    userAccountEnabledCheckbox.Checked = UserEnabled;
                    StyledLabelEnabled.Text = UserEnabled ? getString("SDE_YES") : getString("SDE_NO");

                    userFirstNameTextBox.Text = UserFirstName;
                    StyledLabelFirstName.Text = UserFirstName;

                    userLastNameTextBox.Text = UserLastName;
                    StyledLabelLastName.Text = UserLastName;

                    userNetworkUserNameTextBox.Text = UserNetworkUserName;
                    StyledLabelNetworkUserName.Text = UserNetworkUserName;

                    userIDTextBox.Text = UserAccountingUserName;
                    StyledLabelAccountingUserName.Text = UserAccountingUserName;

                    userEmailTextBox.Text = UserEmailAddress;
                    StyledLabelAccountingEmailAddress.Text = UserEmailAddress;

                    userFileStoreTextBox.Text = UserFileStore;
                    StyledLabelAccountingFileStore.Text = UserFileStore;

                    chargebackUsageAll.Checked = !UserIsChargebackEntryRestricted;
                    chargebackUsageRestrict.Checked = UserIsChargebackEntryRestricted;

                    StyledLabelChargebackUsage.Text = UserIsChargebackEntryRestricted ? getString("SDE_RESTRICT_SPECIFIED_CHARGEBACK1") : getString("SDE_ALLOW_ALL_ACCOUNT1");
                }

                // The title is built from the loaded user, so a failed lookup or a new user falls
                // through to the new-customer title.
                if (CurrentUser != null)
                {
                    MasterPage.Title = string.Format("{0}: {1}, {2}", 
                        customerString,
                        CurrentUser.LastName, 
                        CurrentUser.FirstName);
                }
                else
                {
                    MasterPage.Title = "SDE_NEW_CUSTOMER";
                }
            }
            else // If it is post back
            {
                // A browser posts no field for an unchecked checkbox, so a missing key means
                // disabled.
                UserEnabled = (Request.Form[userAccountEnabledCheckbox.UniqueID] != null);

                // A field is absent when its control was not rendered, for example while the
                // editable box is hidden. The session value is then kept instead of being blanked.
                if (Request.Form[userFirstNameTextBox.UniqueID] != null)
                {
                    UserFirstName = Request.Form[userFirstNameTextBox.UniqueID];
                }

                if (Request.Form[userLastNameTextBox.UniqueID] != null)
                {
                    UserLastName = Request.Form[userLastNameTextBox.UniqueID];
                }

                if (Request.Form[userNetworkUserNameTextBox.UniqueID] != null)
                {
                    UserNetworkUserName = Request.Form[userNetworkUserNameTextBox.UniqueID];
                }

                if (Request.Form[userIDTextBox.UniqueID] != null)
                {
                    UserAccountingUserName = Request.Form[userIDTextBox.UniqueID];
                }

                if (Request.Form[userEmailTextBox.UniqueID] != null)
                {
                    UserEmailAddress = Request.Form[userEmailTextBox.UniqueID];
                }

                if (Request.Form[userFileStoreTextBox.UniqueID] != null)
                {
                    UserFileStore = Request.Form[userFileStoreTextBox.UniqueID];
                }

                // Radio state is read from the control after postback data has loaded, unlike the
                // text fields, which are read from the raw form.
                UserIsChargebackEntryRestricted = chargebackUsageRestrict.Checked;
            }

            // These run on every request so that table visibility and the SQL filter follow the
            // latest cache and restriction flag.
            SetupChargebackUsage();
            SetTableFilter();
        }

        private void SetupChargebackUsage()
        {
            bool synchWithXSM = GS.gs_SynchCustomersAndChargebackCodesWithXSM;
            bool isRestricted = UserIsChargebackEntryRestricted;

            // While synchronised with XSM, assignments cannot be added or removed and table rows
            // get no checkboxes.
            chargebackActionBox.Visible = !synchWithXSM;
            chargebackCodesTable.CheckBoxOption = !synchWithXSM;
            // The client script toggles the panel as the radio changes. The server side only sets
            // its state when the page renders.
            chargebackUsageAll.Attributes.Add("onclick", "SetChargebackUsageMode(true)"  );
            chargebackUsageRestrict.Attributes.Add("onclick", "SetChargebackUsageMode(false)");

            if (synchWithXSM)
            {
                chargebackUsageReadOnlyMsg.Visible = true;
                chargebackUsageReadOnlyMsg.Text = isRestricted ? chargebackUsageRestrict.Text : chargebackUsageAll.Text;
            }
            else
            {
                // The code list can be edited only when entry is restricted. With "allow all" the
                // assignment list has no effect.
                chargebackEditPanel.Enabled = isRestricted;
                chargebackUsageReadOnlyMsg.Visible = false;
            }
        }

        /// <summary>
        /// Uses the session-level arrays for assigned and to-be-removed chargeback codes to determine which should be assigned to the user.
        /// </summary>
        public void RemoveChargebacksThatAreMarkedForRemoval()
        {
            // Removal works on the session cache only. Nothing changes in the store until save.
            ArrayList assignedChargebacks = AssignedChargebackCodeEntryCache;
            ArrayList chargebacksToRemove = ChargebacksMarkedForRemoval;

            if ((assignedChargebacks != null) && (chargebacksToRemove != null))
            {
                for (int i = 0; i < chargebacksToRemove.Count; i++)
                {
                    assignedChargebacks.Remove((CustomerChargebackCode)chargebacksToRemove[i]);
                }
            }

            // Marked codes are cleared after they are applied, so a repeated confirmation cannot
            // remove anything twice.
            AssignedChargebackCodeEntryCache = assignedChargebacks;
            ChargebacksMarkedForRemoval = null;
        }

        public void ClearChargebacksThatAreMarkedForRemoval() 
        {
            ChargebacksMarkedForRemoval = null;
        }

        /// <summary>
        /// The getter never returns null. With no stored list it returns a new empty list that is
        /// not saved, so callers must assign the result back. Setting null removes the session key.
        /// </summary>
        public ArrayList AssignedChargebackCodeEntryCache
        {
            get
            {
                ArrayList returnVal;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"] != null &&
                    ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"]).arrayList != null)
                {
                    returnVal = ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"]).arrayList;
                }
                else
                {
                    returnVal = new ArrayList();
                }

                return returnVal;
            }
            set
            {
                if (value == null)
                {
                    HttpContext.Current.Session.Remove("AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache");
                }
                else
                {
                    HttpContext.Current.Session["AdminJobTrackingUserAddEdit_AssignedChargebackCodeEntryCache"] = new XDMArrayList(value);
                }
            }
        }

        /// <summary>
        /// Resets all per-user session keys so that values from a previously edited user do not
        /// leak in. Enabled defaults to true for a new user. The restriction flag is not reset
        /// here.
        /// </summary>
        public void ClearData() 
        {
            AssignedChargebackCodeEntryCache = null;
            ChargebacksMarkedForRemoval = null;
            CurrentUser = null;
            ChargebacksMarkedForRemoval = null;

            UserEnabled = true;
            UserFirstName = "";
            UserLastName = "";
            UserNetworkUserName = "";
            UserAccountingUserName = "";
            UserEmailAddress = "";
            UserFileStore = "";
        }

        /// <summary>
        /// Uses the session-level array of assigned chargebacks to set the sql filter for the displayed assigned chargebacks.
        /// </summary>
        private void SetTableFilter()
        {
            // Builds a filter so the table shows only the assigned codes. For two codes with ids A
            // and B it gives "((CustomerChargebackEntryID = 'A') OR (CustomerChargebackEntryID =
            // 'B'))".
            ArrayList assignedChargebacks = AssignedChargebackCodeEntryCache;
            string chargebackAdditionalSql = "";

            // additional sql for undisplayed chargebacks on table
            if ((assignedChargebacks != null) && (assignedChargebacks.Count > 0))
            {
                chargebackAdditionalSql = "(";

                for (int i = 0; i < assignedChargebacks.Count; i++)
                {
                    if (i != 0)
                    {
                        chargebackAdditionalSql += " OR ";
                    }

                    CustomerChargebackCode chargebackCode = ((CustomerChargebackCode)assignedChargebacks[i]);

                    if (chargebackCode != null)
                    {
                        chargebackAdditionalSql += "(CustomerChargebackEntryID = '" + chargebackCode.ID.ToString() + "')";
                    }
                }

                chargebackAdditionalSql += ")";
            }
            else
            {
                // A condition that never matches, so an empty assignment list shows an empty table
                // rather than every code.
                chargebackAdditionalSql += "(1=0)";
            }

            chargebackCodesTable.AdditionalSql = chargebackAdditionalSql;
        }

        protected void MasterPage_CancelClick(object sender, EventArgs e)
        {
            NavigateToReturnURL();
        }

        private bool ValidateRequiredUserFields()
        {
            bool    	returnVal       = true;
            int         failureCount    = 0;

            // trim user name
            userFirstNameTextBox.Text = userFirstNameTextBox.Text.Trim();
            userIDTextBox.Text = userIDTextBox.Text.Trim();
            userLastNameTextBox.Text = userLastNameTextBox.Text.Trim();
            userNetworkUserNameTextBox.Text = userNetworkUserNameTextBox.Text.Trim();

            // Accounting user name, first name, last name and network user name are required.
            // Every failing field is flagged, not only the first.
            if (userIDTextBox.Text.Length == 0)
            {
                validatorUserID.ErrorMessage = genErrorText(getString("SDE_ACCOUNTING_USER_NAME1"), IconType.Circle);
                validatorUserID.IsValid = false;
                failureCount++;
            }

            if (userFirstNameTextBox.Text.Length == 0)
            {
                validatorFirstName.ErrorMessage = genErrorText(getString("SDE_FIRST_NAME_REQUIRED"), IconType.Circle);
                validatorFirstName.IsValid = false;
                failureCount++;
            }

            if (userLastNameTextBox.Text.Length == 0)
            {
                validatorLastName.ErrorMessage = genErrorText(getString("SDE_LAST_NAME_REQUIRED"), IconType.Circle);
                validatorLastName.IsValid = false;
                failureCount++;
            }

            if (userNetworkUserNameTextBox.Text.Length == 0)
            {
                validatorNetworkUserName.ErrorMessage = genErrorText(getString("SDE_NETWORK_USER_NAME1"), IconType.Circle);
                validatorNetworkUserName.IsValid = false;
                failureCount++;
            }

            // if there's no value for e-mail, just pass it.  It isn't required
            if (userEmailTextBox.Text.Length > 0)
            {
                if (!Common.ValidateEMailAddress(userEmailTextBox.Text))
                {
                    validatorEmailAddress.ErrorMessage = genErrorText(getString("SDE_INVALID_EMAIL_ADDRESS4"), IconType.Circle);
                    validatorEmailAddress.IsValid = false;
                    failureCount++;
                }
            }

            // Returns true only when no field failed.
            returnVal = (failureCount == 0);
            return returnVal;
        }

        protected void MasterPage_SaveClick(object sender, EventArgs e)
        {
            Trace.Write("Enter MasterPage_SaveClick");
            bool moveToNextPage = false;
            if ( ValidateRequiredUserFields() )
            {
                // Chargeback assignments are saved even when the user save failed. Their failure
                // shows only the error row and does not stop navigation.
                moveToNextPage = AddUpdateUser();

                if ( !SaveChargebackAssignments() )
                {
                    ChargebackAssignmentErrorRow.Visible = true;
                }
            }
            Trace.Write("Exit MasterPage_SaveClick");
            // With tracing enabled the page stays put so the trace output can be read.
            if ( moveToNextPage && (!Trace.IsEnabled)) 
            {   
                NavigateToReturnURL();
            }
        }

        /// <summary>
        /// Adds the user when none was loaded and updates the loaded one otherwise. Each result
        /// code is mapped to a validator message. Returns true only on Success.
        /// </summary>
        protected bool AddUpdateUser()
        {
            UserBusiness.ReturnCode returnCode = UserBusiness.ReturnCode.error;
            UserBusiness addUpdateUser         = new UserBusiness(GS);
            Obrefen.CWW.CWWLib.Objects.Accounting.User user = null;
            if ( CurrentUser != null )
            {
                user = CurrentUser;
            }
            else
            {
                user = new Obrefen.CWW.CWWLib.Objects.Accounting.User();
                if(!String.IsNullOrEmpty(UserNetworkUserName))
                {
                    // A new user's UID is derived from the network user name. With an empty name
                    // it keeps its default value.
                    user.UID = CustomersUtil.CreateCustomerGuid(UserNetworkUserName);
                }
            }

            if (user != null)
            {
                user.AccountEnabled = UserEnabled;
                user.AccountingUserName = UserAccountingUserName;
                user.FirstName = UserFirstName;
                user.LastName = UserLastName;
                user.NetworkUserName = UserNetworkUserName;
                user.EmailAddress = UserEmailAddress;
                user.FileStore = UserFileStore;
                user.IsChargebackEntryRestricted = UserIsChargebackEntryRestricted;
            }

            if (CurrentUser == null)
            {
                // Add takes the user by ref, so any values assigned by the store come back into
                // user before it is cached.
                returnCode = addUpdateUser.Add(ref user);
                
                //set up CurrentUser property
                CurrentUser = (returnCode == UserBusiness.ReturnCode.Success) ? user : null;

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_1_USER_ADDED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }
            else
            {
                returnCode = addUpdateUser.Update(user);

                ActionLog.addActionLog(GS, "SDE_ADMINISTRATION", "SDE_DEVICE_BASED_ACCOUNTING", "SDE_1_USER_UPDATED", getRemoteUserID(), DateTime.Now, getRemoteUserAddress());
            }

            if (returnCode != UserBusiness.ReturnCode.Success)
            {
                if (returnCode == UserBusiness.ReturnCode.accountexist)
                {
                    validatorUserID.ErrorMessage = genErrorText(getString("SDE_ACCOUNTING_USER_ALREADY"), IconType.Circle);
                    validatorUserID.IsValid = false;
                }
                else if (returnCode == UserBusiness.ReturnCode.accountnotfound)
                {
                    //the user does not exist
                    validatorUserID.ErrorMessage = genErrorText(getString("SDE_USER_NOT_FOUND"), IconType.Circle);
                    validatorUserID.IsValid = false;
                }
                else if (returnCode == UserBusiness.ReturnCode.useralreadyexists)
                {
                    validatorNetworkUserName.ErrorMessage = genErrorText(getString("SDE_NETWORK_USER_ALREADY"), IconType.Circle);
                    validatorNetworkUserName.IsValid = false;
                }
                else if (returnCode == UserBusiness.ReturnCode.invalidsyntax)
                {
                    // we don't actually have a generic format check validator, so use the id validator
                    validatorUserID.ErrorMessage = genErrorText(getString("SDE_INVALID_SYNTAX"), IconType.Circle);
                    validatorUserID.IsValid = false;
                }
                else // General error
                {
                    // we don't actually have a generic error validator, so use the id validator
                    validatorUserID.ErrorMessage = genErrorText(getString("SDE_INTERNAL_ERROR1"), IconType.Circle);
                    validatorUserID.IsValid = false;
                }
            }

            return (returnCode == UserBusiness.ReturnCode.Success);
        }

        /// <summary>
        /// Brings the stored assignments in line with the session cache. Returns false when an
        /// assign or unassign call fails.
        /// </summary>
        protected bool SaveChargebackAssignments()
        {
            bool success = true;

            if (CurrentUser != null)
            {
                // Stored assignments are read fresh so the cache is compared against what the
                // store holds now.
                ArrayList existingAssignments = Obrefen.CWW.CWWLib.CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(CurrentUser);

                if (CurrentUser.IsChargebackEntryRestricted == true)
                {
                    ArrayList newAssignments = AssignedChargebackCodeEntryCache;

                    // Do the Unassignments First
                    if ((existingAssignments != null) && (newAssignments != null))
                    {
                        for (int i = 0; ((i < existingAssignments.Count) && (success == true)); i++)
                        {
                            if (!newAssignments.Contains(existingAssignments[i]))
                            {
                                CustomerChargebackCode chargebackId = ((CustomerChargebackCode)existingAssignments[i]);
                                if (chargebackId != null)
                                {
                                    success = chargebackId.UnassignCustomer(CurrentUser);
                                }
                            }
                        }
                    }
                    if (newAssignments != null)
                    {
                        for (int i = 0; ((i < newAssignments.Count) && (success == true)); i++)
                        {
                            // Only codes not already stored are assigned, so re-saving an
                            // unchanged list makes no calls.
                            if (!existingAssignments.Contains(newAssignments[i]))
                            {
                                CustomerChargebackCode chargebackId = ((CustomerChargebackCode)newAssignments[i]);
                                if (chargebackId != null)
                                {
                                    success = chargebackId.AssignCustomer(CurrentUser);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With unrestricted entry every stored assignment is removed, whatever the
                    // cache holds. Failures in this loop do not affect the result.
                    for (int i = 0; i < existingAssignments.Count; i++)
                    {
                        CustomerChargebackCode chargebackId = ((CustomerChargebackCode)existingAssignments[i]);
                        if (chargebackId != null)
                        {
                            chargebackId.UnassignCustomer(CurrentUser);
                        }
                    }
                }
            }
            return success;
        }

        protected void NavigateToReturnURL()
        {
            // Response.Redirect with one argument ends the response, so nothing after this call
            // runs.
            Response.Redirect( MasterPage.ReturnURL );
        }

        /// <summary>
        /// The getter never returns null and returns an unsaved empty list when nothing is stored.
        /// Setting null removes the key. Otherwise only entries that are chargeback codes are
        /// kept.
        /// </summary>
        private ArrayList ChargebacksMarkedForRemoval
        {
            get
            {
                ArrayList returnVal;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"] != null  &&
                    ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"]).arrayList != null)
                {
                    returnVal = ((XDMArrayList)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"]).arrayList;
                }
                else
                {
                    returnVal = new ArrayList();
                }

                return returnVal;
            }

            set
            {
                if (value == null)
                {
                    HttpContext.Current.Session.Remove("AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval");
                    return;
                }

                ArrayList cleanValue = new ArrayList();
                // Only chargeback code entries are kept.
                foreach (object idToClean in value)
                {
                    CustomerChargebackCode cleanCode = idToClean as CustomerChargebackCode;
                    if (cleanCode != null)
                    {
                        cleanValue.Add(cleanCode);
                    }
                }

                HttpContext.Current.Session["AdminJobTrackingUserAddEdit_ChargebacksMarkedForRemoval"] = new XDMArrayList(cleanValue);

            }
        }

        /// <summary>
        /// Redirects the user to the Select Chargeback Codes to Assign To User page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnAddChargebacks(object sender, EventArgs e)
        {
            // Passing false stops the thread from being aborted, so the rest of the page lifecycle
            // still runs.
            Response.Redirect("~/Administration/JobTracking/userAddChargebackCodesToUser.aspx", false);
        }

        /// <summary>
        /// Removes checked chargeback codes from the user.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnRemoveChargebacks(object sender, EventArgs e)
        {
            StringCollection checkedChargebackCodes = new StringCollection();
            // SelectedItems is a comma-separated list of the checked version ids. An empty string
            // means nothing was checked.
            if (chargebackCodesTable.SelectedItems.Length > 0)
            {
                checkedChargebackCodes.AddRange(chargebackCodesTable.SelectedItems.Split(','));
            }

            if (checkedChargebackCodes.Count > 0)
            {
                ArrayList chargebacksToRemove = ChargebacksMarkedForRemoval;

                // Adding all the checked codes to be removed.
                for (int i = 0; i < checkedChargebackCodes.Count; i++)
                {
                    // A malformed id throws FormatException here.
                    Guid chargebackVersionId = new Guid(checkedChargebackCodes[i]);
                    CustomerChargebackCode chargebackCode = CustomerChargebackCodeManager.getInstance().Get(chargebackVersionId);

                    if (chargebackCode != null && chargebacksToRemove != null && !chargebacksToRemove.Contains(chargebackCode))
                    {
                        chargebacksToRemove.Add(chargebackCode);
                    }
                }

                // The marked codes go to the session so the confirm page and the return request
                // can reach them.
                ChargebacksMarkedForRemoval = chargebacksToRemove;

                // Deleting the chargeback codes.
                string pageUrl = "~/Administration/JobTracking/userConfirmUnassignChargeback.aspx";
                Response.Redirect(pageUrl, false);
            }
            else
            {
                // With nothing checked, the request stays on the page with a message instead of
                // going to confirmation.
                noChargebackSelectedForDelete.IsValid = false;
                noChargebackSelectedForDelete.ErrorMessage = genErrorText(LangObject.getString(LangID, "SDE_NO_CHARGEBACK_CODES1"), IconType.Circle);
            }
        }

        #region User Properties
        /// <summary>
        /// Returns boolean for whether or not the account is enabled.  Stored in the session.
        /// </summary>
        public bool UserEnabled
        {
            get
            {
                // Defaults to false when the key is missing, although ClearData stores true for a
                // new user.
                bool returnVal = false;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_UserEnabled"] != null)
                {
                    returnVal = (bool)HttpContext.Current.Session["AdminJobTrackingUserAddEdit_UserEnabled"];
                }

                return returnVal;
            }
            set
            {
                // shouldnt be necessary, but it ain't broke, so don't fix it.
                bool cleanValue;
                if (SecurityCommon.ValidateRequestData(out cleanValue, value.ToString()))
                {
                    HttpContext.Current.Session["AdminJobTrackingUserAddEdit_UserEnabled"] = cleanValue;
                }

                // Each setter also pushes the value into both the editable and the read-only
                // control so the form and the session stay in step.
                userAccountEnabledCheckbox.Checked = value;
                StyledLabelEnabled.Text = value ? getString("SDE_YES") : getString("SDE_NO");
            }
        }

        /// <summary>
        /// Retrieves the user's first name from the context, only if the context's value is not null.
        /// </summary>
        public string UserFirstName
        {
            get
            {
                string returnVal = "";
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserFirstName", false) != null)
                {
                    returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserFirstName", false);
                }

                return returnVal;
            }
            set
            {
                // Values that fail the data-only check throw, which aborts the request rather than
                // storing the value.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.dataOnly))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserFirstName", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }

                userFirstNameTextBox.Text = value;
                StyledLabelFirstName.Text = value;
            }
        }

        /// <summary>
        /// Retrieves the user's last name from the context, only if the context's value is not null.
        /// </summary>
        public string UserLastName
        {
            get
            {
                string returnVal = "";
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserLastName", false) != null)
                {
                    returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserLastName", false);
                }

                return returnVal;
            }
            set
            {
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.dataOnly))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserLastName", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }

                userLastNameTextBox.Text = value;
                StyledLabelLastName.Text = value;
            }
        }

        /// <summary>
        /// Retrieves the user's network user name from the context, only if the context's value is not null.
        /// </summary>
        public string UserNetworkUserName
        {
            get
            {
				string returnVal = String.Empty;
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserNetworkUserName", false) != null)
                {
					returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserNetworkUserName", false);
                }

                // Guarantees a non-null string for callers such as the UID derivation in
                // AddUpdateUser.
                return (returnVal??String.Empty);
            }
            set
            {
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.dataOnly))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserNetworkUserName", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }
                userNetworkUserNameTextBox.Text = value;
                StyledLabelNetworkUserName.Text = value;
            }
        }

        /// <summary>
        /// Retrieves the user's accounting user name from the context, only if the context's value is not null.
        /// </summary>
        public string UserAccountingUserName
        {
            get
            {
                string returnVal = "";
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserAccountingUserName", false) != null)
                {
                    returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserAccountingUserName", false);
                }

                return returnVal;
            }
            set
            {
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.dataOnly))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserAccountingUserName", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }

                userIDTextBox.Text = value;
                StyledLabelAccountingUserName.Text = value;
            }
        }

        /// <summary>
        /// Retrieves the user's e-mail address from the context, only if the context's value is not null.
        /// </summary>
        public string UserEmailAddress
        {
            get
            {
                string returnVal = "";
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserEmailAddress", false) != null)
                {
                    returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserEmailAddress", false);
                }

                return returnVal;
            }
            set
            {
                // The e-mail check uses the e-mail data type rather than data-only.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.eMailAddress))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserEmailAddress", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }

                userEmailTextBox.Text = value;
                StyledLabelAccountingEmailAddress.Text = value;
            }
        }

        /// <summary>
        /// Retrieves the user's file store from the context, only if the context's value is not null.
        /// </summary>
        public string UserFileStore
        {
            get
            {
                string returnVal = "";
                if (GetFromSession<string>("AdminJobTrackingUserAddEdit_UserFileStore", false) != null)
                {
                    returnVal = GetFromSession<string>("AdminJobTrackingUserAddEdit_UserFileStore", false);
                }

                return returnVal;
            }
            set
            {
                // The file store check uses its own FileStore data type.
                if (SecurityCommon.ValidateRequestData(value, SecurityCommon.ObjectDataType.FileStore))
                {
                    SaveToSession("AdminJobTrackingUserAddEdit_UserFileStore", value);
                }
                else
                {
                    throw new Exception(String.Format("Attempt to input untrusted data - {0}", value));
                }

                userFileStoreTextBox.Text = value;
                StyledLabelAccountingFileStore.Text = value;
            }
        }

        /// <summary>
        /// Returns bool for whether chargeback manipulation is restricted (true) or unrestricted (false) for this user.
        /// </summary>
        public bool UserIsChargebackEntryRestricted
        {
            get 
            {
                // Defaults to false, meaning all codes are allowed, when the key is missing.
                return GetFromSession<bool>("AdminJobTrackingUserAddEdit_IsChargebackEntryRestricted", false);
            }
            set 
            {
                // The flag is stored without request-data validation, unlike the string
                // properties.
                HttpContext.Current.Session["AdminJobTrackingUserAddEdit_IsChargebackEntryRestricted"] = value;
                chargebackUsageAll.Checked = !value;
                chargebackUsageRestrict.Checked = value;
                StyledLabelChargebackUsage.Text = value ? getString("SDE_RESTRICT_SPECIFIED_CHARGEBACK1") : getString("SDE_ALLOW_ALL_ACCOUNT1");
            }
        }

        /// <summary>
        /// Returns the current user object being edited
        /// </summary>
        public Obrefen.CWW.CWWLib.Objects.Accounting.User CurrentUser
        {
            get 
            {
                Obrefen.CWW.CWWLib.Objects.Accounting.User returnVal = null;

                if (HttpContext.Current.Session["AdminJobTrackingUserAddEdit_CurrentUser"] != null)
                {
                    // as returns null when the session holds an object of another type.
                    returnVal = HttpContext.Current.Session["AdminJobTrackingUserAddEdit_CurrentUser"] as Obrefen.CWW.CWWLib.Objects.Accounting.User;
                }

                return returnVal;
            }
            set 
            {
                if (value != null)
                {
                    HttpContext.Current.Session["AdminJobTrackingUserAddEdit_CurrentUser"] = value;
                }
                else
                {
                    HttpContext.Current.Session.Remove("AdminJobTrackingUserAddEdit_CurrentUser");
                }
            }
        }
        #endregion

        protected void BackButtonClick(object sender, EventArgs e)
        {
            // The back button is shown only while synchronised with XSM, and it goes to the
            // customer list rather than the return URL.
            string pageUrl = this.Page.ResolveUrl("~/Administration/UserMngt/Customers.aspx");
            Response.Redirect(pageUrl);
        }
    }
}
