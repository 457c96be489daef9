using System;
using System.Collections.Generic;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Business.Users;
using Obrefen.CWW.CWWLib.Objects.Accounting;
using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using Obrefen.Gardetra.WidgetsServerControls;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;

namespace Obrefen.CWW
{
    /// <summary>
    /// Page that enables or disables every user whose ID is in the "SelectedUsers" session entry.
    /// </summary>
    public class Administration_UserMngt_SetAvailability : CWWBasePage
    {
        protected StyledLabel _LblTitle;
        protected Administration_UserMngt_Controls_SetAvailCtrl SetAvailCtrl1;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton _BtnSave;
        protected StyledButton _BtnApply;
        protected StyledButton _BtnCancel;

        private List<Guid> _UserIDList = new List<Guid>();

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            _LblTitle.Text = this.getString("SDE_SET_AVAILABILITY");

            ((MasterPages_MasterContent)Master).SelectedTopButton = "Admin";
            ((MasterPages_MasterContent)Master).SelectedLeftNodeData = "linkCustomersEndUsers";

            _BtnSave.Click += new EventHandler(_BtnSave_Click);
            _BtnApply.Click += new EventHandler(_BtnApply_Click);
            _BtnCancel.Click += new EventHandler(_BtnCancel_Click);
        }

        private void _BtnCancel_Click(object sender, EventArgs e)
        {
            CleanValues();
            this.Response.Redirect("~/Administration/UserMngt/Customers.aspx");
        }

        private void _BtnSave_Click(object sender, EventArgs e)
        {
            this.SaveOrApply(true);
        }

        private void _BtnApply_Click(object sender, EventArgs e)
        {
            this.SaveOrApply(false);
        }

        /// <summary>
        /// Apply keeps the selection in session so it can be applied again; Save clears it and
        /// returns to the customer list.
        /// </summary>
        private void SaveOrApply(bool performSave)
        {
            // Without a selection in session nothing is logged or changed and the page stays as it
            // is.
            if (Session["SelectedUsers"] != null)
            {
                _UserIDList.Clear();
                string[] Ids = Obrefen.CWW.CWWLib.SecurityCommon.GetFromSessionContainer<string>(Session["SelectedUsers"]).Split(',');
                foreach (string Id in Ids)
                {
                    // Only 36-character entries, the hyphenated Guid form, are kept; blanks from a
                    // trailing comma are skipped.
                    if (Id.Length == 36)
                    {
                        _UserIDList.Add(new Guid(Id));
                        // Logging runs before SetAvailability so the stored user still holds the
                        // old enabled value to compare against.
                        Log(new Guid(Id));
                    }
                }

                UserManager.SetAvailability(this._UserIDList, this.SetAvailCtrl1.Availability);

                if (performSave)
                {
                    CleanValues();
                    this.Response.Redirect("~/Administration/UserMngt/Customers.aspx");
                }
            }
        }

        private void Log(Guid UserId)
        {
            UserBusiness objUserBUsiness = new UserBusiness(GS);
            User objUser = new User();

            if (objUserBUsiness.Get(UserId, ref objUser) == UserBusiness.ReturnCode.SUCCESS)
            {
                // Only users whose enabled state actually changes get a log entry; the name fields
                // are logged with equal old and new values for context.
                if (objUser.AccountEnabled != SetAvailCtrl1.Availability.UserEnableValue)
                {
                    List<LogEntryDetailChange> SpecificDifferences = new List<LogEntryDetailChange>();
                    SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ENABLED", Convert.ToString(objUser.AccountEnabled), Convert.ToString(SetAvailCtrl1.Availability.UserEnableValue)));
                    SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FIRST_NAME", objUser.FirstName, objUser.FirstName));
                    SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_LAST_NAME", objUser.LastName, objUser.LastName));
                    SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_NETWORK_USER_NAME", objUser.NetworkUserName, objUser.NetworkUserName));
                    SpecificDifferences.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ACCOUNTING_USER_NAME", objUser.AccountingUserName, objUser.AccountingUserName));

                    LogAnActivity.LogCustomers(LogEntrySources.DeviceManager, this.getRemoteUserID(), SpecificDifferences, this.getRemoteUserAddress(), "SDE_CUSTOMER_CHANGED",
                        (short)LogEntryRecordIDs.CustomerUpdated, string.Empty, LogEntryTypes.UserChange, LogEntrySubSubCategories.User);
                }
            }
        }

        private void CleanValues()
        {
            Session["SelectedUsers"] = SecurityCommon.SaveToSessionContainer(null);
        }
    }
}
