using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Obrefen.DeviceManagement.Data.Users;
using Obrefen.DeviceManagement.Business.UserAccounts;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Enums.UserAccounts;
using Obrefen.DeviceManagement.Data.CustomerChargeback;
using System.Runtime.Serialization;
using System.ServiceProcess;


namespace Obrefen.DeviceManagement.Entities.UserAccounts
{
    [DataContract(Name = "User")]
    [Serializable()]
    public class User : Obrefen.DeviceManagement.Data.Users.User, IUser
    {
        private MobilePrintUser _MobilePrint = null;

        #region Error

        private List<UserErrors> _Errors = new List<UserErrors>();
        [DataMember]
        public List<UserErrors> Errors
        {
            get
            {
                if (this._Errors == null)
                    this._Errors = new List<UserErrors>();
                return this._Errors;
            }
        }

        private bool? _IsConnectedMode = null;
        [DataMember]
        public bool IsConnectedMode
        {
            get
            {
                // Read from global settings once and then cached for this instance's lifetime.
                if (_IsConnectedMode == null)
                {
                    _IsConnectedMode = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_SynchCustomersAndChargebackCodesWithXSM;
                }
                return _IsConnectedMode.Value;
            }
            // The setter discards its value, so the mode can only come from global settings.
            set
            {
                bool i = value;
            }
        }

        //These variables set to true/false would cause the System.Userbusiness save method to throw validation exceptions.
        private bool _IgnoreCheckForSimilar = false;
        private bool _IgnoreSaveOnlyValidate = false;
        public bool IgnoreSaveOnlyValidate
        {
            get { return _IgnoreSaveOnlyValidate; }
            set { _IgnoreSaveOnlyValidate = value; }
        }

        internal bool IgnoreCheckForSimilar
        {
            get { return _IgnoreCheckForSimilar; }
            set { _IgnoreCheckForSimilar = value; }
        }

        #endregion End Erorr

        public override Guid UserID
        {
            get { return _UserID; }
            set
            {

                this._UserID = value;
            }
        }

        // This is here so that CustomerChargebackEntry object can set the changed property
        // without having to play with Save
        internal bool Changed
        {
            get { return _Changed; }
        }

        /// Extended Mobile Print Support
        [DataMember]
        public MobilePrintUser MobilePrintUser
        {
            // Created on first read with a fresh ID when none exists. This makes _MobilePrint
            // non-null, so any later Save validates and saves mobile-print data too.
            get
            {
                if (_MobilePrint == null)
                {
                    _MobilePrint = new MobilePrintUser(_UserID);
                    if (_MobilePrint.MobilePrintUserID == Guid.Empty)
                        _MobilePrint.MobilePrintUserID = Guid.NewGuid();
                }

                if (_MobilePrint.UserID == Guid.Empty)
                    _MobilePrint.UserID = _UserID;
                // The UserID is reassigned every time, so the mobile-print record always follows
                // this user's current ID.
                _MobilePrint.UserID = _UserID;
                return _MobilePrint;                
            }
            set { _MobilePrint = value; }
        }

        public CustomerChargebackEntry DefaultChargebackEntry { get; set; }
        public List<CustomerChargebackEntry> PendingChangebackList { get; set; }
        private List<AssignedCustomerChargeback> _ChargebackList = null;
        public List<AssignedCustomerChargeback> ChargebackList
        {
            get 
            {
                // Loaded lazily on first read, using the UserID current at that moment.
                if (_ChargebackList == null)
                    _ChargebackList = ChargebackManager.GetListByUserID(this._UserID);
                return _ChargebackList;
            }
            set { _ChargebackList = value; }
        }

        public string RestrictedChargebackPINs { get; set; }

        public string DefaultChargebackPin { get; set; }

        public string DefaultChargebackCodePinCombined { get; set; }

        /// <summary>
        /// New users start enabled. Existing records keep their stored flag.
        /// </summary>
        public User(Guid userid) : base(userid) 
        {
            if (_IsNew)
                _IsEnabled = true;
        }
        public User() { }

        public override void Save()
        {
            LastUpdate = DateTime.Now;
            // This reads the IsConnectedMode property, so the mode is loaded from global settings
            // even if it has not been read yet.
            if (IsConnectedMode == false)
            {
                if (this.NetworkUserName.Trim().Length == 0)
                {
                    if (this.Email.Trim().Length > 0)
                    {
                        // Uses the part of the email before the last '@', so for "a@b@c" the
                        // network name becomes "a@b".
                        if (this.Email.LastIndexOf('@') > -1)
                            this.NetworkUserName = this.Email.Substring(0, this.Email.LastIndexOf('@'));
                    }
                }
            }
            // Runs after the network-name fallback so UserName can pick up the value derived from
            // the email.
            if (this.UserName.Trim().Length == 0)
            {
                this.UserName  = this.NetworkUserName;
            }
            if (IsValid())
            {
                if (this.NetworkUserName.Length > 0)
                    this.UID = CustomersUtil.CreateCustomerGuid(this.NetworkUserName);
                // When set, Save only validates and assigns the UID, and writes nothing.
                if (_IgnoreSaveOnlyValidate == false)
                {
                    base.Save();
                    //Save Pending Chargebacks   

                    if ((this.PendingChangebackList != null) && (this.PendingChangebackList.Count > 0))
                    {
                        // The user must exist in storage first, so base.Save comes before this
                        // step. All current assignments are then dropped and replaced by the
                        // pending list.
                        CustomerChargebackCodeManager.getInstance().UnassignCustomer(this.UserID);
                        ChargebackManager.AssignPendingChargebackList(this, this.PendingChangebackList);
                    }
                    // Only saved when the record is already loaded, which reading the
                    // MobilePrintUser property ensures.
                    if (_MobilePrint != null)
                    {
                        _MobilePrint.UserID = _UserID;
                        _MobilePrint.Save();
                    }
                }
            }
        }

        internal bool IsValid()
        {
            Errors.Clear();

            if (_MobilePrint != null)
            {
                if (_MobilePrint.Enabled)
                {
                    if (string.IsNullOrEmpty(this.Email)) _Errors.Add(UserErrors.EmailRequired);
                }
            }

            if (this.PendingChangebackList != null)
            {
                foreach (CustomerChargebackEntry entry in this.PendingChangebackList)
                {
                    if (!entry.IsValid())
                    {
                        // The loop stops at the first invalid entry, so later entries keep the
                        // errors from their last validation.
                        if (_Errors.Find(result => result == UserErrors.InvalidChargebackCode) != UserErrors.InvalidChargebackCode)
                            _Errors.Add(UserErrors.InvalidChargebackCode);
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(this.Email))
            {
                if (this.Email.Trim().Length > 0)
                {
                    if (!Common.ValidateEMailAddress(this.Email.Trim()))
                        _Errors.Add(UserErrors.InvalidEmailFormat);
                }
            }
            //Accounting user name checks
            if (this.AccountingUserName.Length > 0)
            {
                if (!IsValidFieldSyntax()) _Errors.Add(UserErrors.InvalidAccountingUserNameSyntax);
            }

            //Network user name checks
            if ((IsConnectedMode != true))
            {
                if (_NetworkUserName.Trim().Length == 0)
                {
                    if (_Errors.Find(result => result == UserErrors.NetworkUserNameRequired) != UserErrors.NetworkUserNameRequired)
                        _Errors.Add(UserErrors.NetworkUserNameRequired);
                }
                if (_AccountingUserName.Trim().Length == 0)
                {
                    if (_Errors.Find(result => result == UserErrors.AccountingUserNameRequired) != UserErrors.AccountingUserNameRequired)
                        _Errors.Add(UserErrors.AccountingUserNameRequired);
                }
            }

            //// All general user checks
            if (IsConnectedMode == true)
            {
                if (_UserName.Trim().Length == 0)
                {
                    if (_Errors.Find(result => result == UserErrors.UserNameRequired) != UserErrors.UserNameRequired)
                        _Errors.Add(UserErrors.UserNameRequired);
                }
                if (_UserName.Trim().Length > 100)
                {
                    if (_Errors.Find(result => result == UserErrors.UserNameTooLong) != UserErrors.UserNameTooLong)
                        _Errors.Add(UserErrors.UserNameTooLong);
                }
            }

            if (_IgnoreCheckForSimilar == false)
            {
                // Does a duplicate lookup against stored users unless IgnoreCheckForSimilar is
                // set.
                foreach (UserErrors code in UserManager.IsSimilarExists(this))
                    _Errors.Add(code);
            }

            bool rtnVal = (_Errors.Count == 0);
            return rtnVal;
        }

        /// <summary>
        /// Accepts at most 32 characters containing no comma, semicolon or double quote. Example:
        /// "smith;j" is rejected.
        /// </summary>
        public bool IsValidFieldSyntax()
        {
            if (this.AccountingUserName.Length > 32)
                return false;
            else
               if (!(this.AccountingUserName.IndexOf(',') <= -1 && this.AccountingUserName.IndexOf(';') <= -1) || this.AccountingUserName.IndexOf('"') > -1)
                return false;
            else
                return true;
        }
        
    }
}
