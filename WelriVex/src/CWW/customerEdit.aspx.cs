/*
 * Adds or edits a customer through the embedded edit control and writes an audit entry describing
 * what changed. On the first, non-postback request, Page_Load resets and then captures the user's
 * enabled flag and four name fields into session. Save and Apply both call the control's Save,
 * validate the page, and then call Log, which compares the control's current values with those
 * session copies. Log writes one entry holding all five old/new pairs when at least one differs
 * and the user has no errors, then captures the values again. Save also redirects to the customer
 * list when the page is valid, while Apply stays on the page.
 */
using System;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Business.Users;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using System.Collections.Generic;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;


namespace Obrefen.CWW
{
    /// <summary>
    /// Page for adding or editing a customer; changes are logged by comparing against values saved
    /// in session at first load.
    /// </summary>
    public class Administration_UserMngt_CustomerEdit : CWWBasePage
    {
        protected StyledLabel _LblTitle;
        protected Administration_UserMngt_Controls_CustomerEditCtrl CustomerEditCtrl1;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnSave;
        protected StyledButton _BtnApply;
        protected StyledButton _BtnCancel;

        /// <summary>
        /// Sets the title for a new customer; OnPreRender replaces it when the control is in edit
        /// mode.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _LblTitle.Text = this.getString("SDE_NEW_CUSTOMER");

            ((MasterPages_MasterContent)this.Master).SelectedTopButton = "Admin";
            ((MasterPages_MasterContent)this.Master).SelectedLeftNodeData = "linkCustomersEndUsers";

            this._BtnSave.Click += new EventHandler(_BtnSave_Click);
            this._BtnApply.Click += new EventHandler(_BtnApply_Click);
            this._BtnCancel.Click += new EventHandler(_BtnCancel_Click);
        }


        /// <summary>
        /// Apply leaves the user on the page, so repeated applies depend on Log refreshing the
        /// session copies after each entry.
        /// </summary>
        private void _BtnApply_Click(object sender, EventArgs e)
        {
            this.CustomerEditCtrl1.Save();
            // Validation runs after Save so the validators can see errors raised by the save.
            base.Page.Validate();
            this.Log();
        }

        private void Log()
        {
            bool UserEnabledOld = SecurityCommon.GetFromSessionContainer<bool>(Session["EnabledOld"]);

            string FirstNameOld = SecurityCommon.GetFromSessionContainer<string>(Session["FirstNameOld"]);
            string LastNameOld = SecurityCommon.GetFromSessionContainer<string>(Session["LastNameOld"]);
            string NetworkUserNameOld = SecurityCommon.GetFromSessionContainer<string>(Session["NetworkUserNameOld"]);
            string AccountingUserNameOld = SecurityCommon.GetFromSessionContainer<string>(Session["AccountingUserNameOld"]);

            bool hasEnanbleChanged = false;
            // Enabled flags are compared as strings. For example, a stored True and a current
            // False give "True" and "False", so the change is detected.
            if (!string.Equals(Convert.ToString(UserEnabledOld), Convert.ToString(CustomerEditCtrl1.User.IsEnabled)))
                hasEnanbleChanged = true;

            bool hasFirstNameChanged = false;
            if (!string.Equals(FirstNameOld, CustomerEditCtrl1.User.FirstName))
                hasFirstNameChanged = true;

            bool hasLastNameChanged = false;
            if (!string.Equals(LastNameOld, CustomerEditCtrl1.User.LastName))
                hasLastNameChanged = true;

            bool hasNetworkUserNameChanged = false;
            if (!string.Equals(NetworkUserNameOld, CustomerEditCtrl1.User.NetworkUserName))
                hasNetworkUserNameChanged = true;

            bool hasAccountingUserNameChanged = false;
            if (!string.Equals(AccountingUserNameOld, CustomerEditCtrl1.User.AccountingUserName))
                hasAccountingUserNameChanged = true;

            // Nothing is logged when no field changed or the user object reports errors.
            if ((!hasEnanbleChanged) && (!hasFirstNameChanged) && (!hasLastNameChanged) && (!hasNetworkUserNameChanged) && (!hasAccountingUserNameChanged) || this.CustomerEditCtrl1.User.Errors.Count > 0)
                return;

            // Code keeps the CustomerUpdated value on both paths; only the message key and entry
            // type tell an add apart from a change.
            string X = ""; LogEntryTypes Type; short Code = (short)LogEntryRecordIDs.CustomerUpdated;
            // The "NewCustomer" session flag turns the first logged save into an add entry; it is
            // reset so later saves log as changes.
            if (Convert.ToBoolean(SecurityCommon.GetFromSessionContainer<string>(Session["NewCustomer"])))
            {
                X = "SDE_CUSTOMER_ADDED";
                Type = LogEntryTypes.UserAdd;
                Session["EnabledOld"] = SecurityCommon.SaveToSessionContainer("");
                Session["NewCustomer"] = SecurityCommon.SaveToSessionContainer("false");
            }
            else
            {
                X = "SDE_CUSTOMER_CHANGED";
                Type = LogEntryTypes.UserChange;
            }

            // All five fields are recorded whether or not each one changed, so the entry shows the
            // full before and after state. For example, changing only the last name still records
            // equal old and new first names.
            List<LogEntryDetailChange> SpecificDifferences = new List<LogEntryDetailChange>();
            SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLED", Convert.ToString(UserEnabledOld), Convert.ToString(CustomerEditCtrl1.User.IsEnabled)));
            SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FIRST_NAME", FirstNameOld, CustomerEditCtrl1.User.FirstName));
            SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LAST_NAME", LastNameOld, CustomerEditCtrl1.User.LastName));
            SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NETWORK_USER_NAME", NetworkUserNameOld, CustomerEditCtrl1.User.NetworkUserName));
            SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNTING_USER_NAME", AccountingUserNameOld, CustomerEditCtrl1.User.AccountingUserName));

            // The entry carries the acting user's ID and remote address, both taken from the base
            // page.
            LogAnActivity.LogCustomers(LogEntrySources.DeviceManager, this.getRemoteUserID(), SpecificDifferences, this.getRemoteUserAddress(), X, Code, string.Empty, Type, LogEntrySubSubCategories.User);
            // Refreshes the saved old values so the next Apply compares against what was just
            // logged instead of logging the same change again.
            SetValues();
        }

        private void _BtnCancel_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("~/Administration/UserMngt/Customers.aspx");
        }

        /// <summary>
        /// OnPreRender runs after the click handlers, so in edit mode the title shows the names as
        /// they stand after a Save or Apply.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            if (CustomerEditCtrl1.UserMode == UserMode.Edit)
            {
                _LblTitle.Text = string.Format("{0}: {1}, {2}", this.getString("SDE_EDIT_CUSTOMER"), CustomerEditCtrl1.User.LastName, CustomerEditCtrl1.User.FirstName);
            }
        }

        /// <summary>
        /// Save runs the same steps as Apply. Log still runs on an invalid page but returns early
        /// when the user object reports errors.
        /// </summary>
        private void _BtnSave_Click(object sender, EventArgs e)
        {
            this.CustomerEditCtrl1.Save();
            base.Page.Validate();
            this.Log();

            // The redirect happens only on a valid page, so validation messages remain visible
            // when something failed.
            if (base.Page.IsValid == true)
            {
                this.Response.Redirect("~/Administration/UserMngt/Customers.aspx");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Old values are captured only on the first request so that postbacks compare
                // against the state at load time.
                ClearValues();
                SetValues();
            }
        }

        /// <summary>
        /// Blanks the five stored old values; EnabledOld is stored here as an empty string rather
        /// than a bool.
        /// </summary>
        private void ClearValues()
        {
            Session["EnabledOld"] = SecurityCommon.SaveToSessionContainer("");
            Session["FirstNameOld"] = SecurityCommon.SaveToSessionContainer("");
            Session["LastNameOld"] = SecurityCommon.SaveToSessionContainer("");
            Session["NetworkUserNameOld"] = SecurityCommon.SaveToSessionContainer("");
            Session["AccountingUserNameOld"] = SecurityCommon.SaveToSessionContainer("");
        }

        /// <summary>
        /// Takes the control's current values as the baseline that Log compares against. It runs on
        /// the first load and again after each logged change.
        /// </summary>
        private void SetValues()
        {
            Session["EnabledOld"] = SecurityCommon.SaveToSessionContainer(CustomerEditCtrl1.User.IsEnabled);
            Session["FirstNameOld"] = SecurityCommon.SaveToSessionContainer(CustomerEditCtrl1.User.FirstName);
            Session["LastNameOld"] = SecurityCommon.SaveToSessionContainer(CustomerEditCtrl1.User.LastName);
            Session["NetworkUserNameOld"] = SecurityCommon.SaveToSessionContainer(CustomerEditCtrl1.User.NetworkUserName);
            Session["AccountingUserNameOld"] = SecurityCommon.SaveToSessionContainer(CustomerEditCtrl1.User.AccountingUserName);
        }
    }
}
