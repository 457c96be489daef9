using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Business;
using Obrefen.DeviceManagement.Business.Users;
using Obrefen.DeviceManagement.Business.GlobalSettings;
using Obrefen.DeviceManagement.Entities.CustomerChargeback;
using Obrefen.DeviceManagement.Enums.Users;

namespace Obrefen.DeviceManagement.Entities.Users
{
    /// <summary>
    /// This entity class is the main class used to work with users.  
    /// This class can be used to create or update users and/or their
    /// mobile print user settings.
    /// </summary>
    [Serializable]
    [DataContract(Name = "User")]
    public class User : Data.Users.User, Data.Users.IUser
    {
        private List<UserErrors> _Errors = new List<UserErrors>();
        private MobilePrintUser _MobilePrint;
        private bool? _IsConnectedMode;
        private List<AssignedCustomerChargeback> _ChargebackList;
        private CustomerChargebackEntry _CustomerChargebackEntry;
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

        internal bool Changed
        {
            get { return _Changed; }
        }

        /// <summary>
        /// Any errors explaining why the user could not be saved to the database.
        /// </summary>
        [DataMember]
        public List<UserErrors> Errors
        {
            get
            {
                if (_Errors == null)
                    _Errors = new List<UserErrors>();
                return _Errors;
            }
        }

        [DataMember]
        public bool IsConnectedMode
        {
            get
            {
                if (_IsConnectedMode.HasValue == false)
                    _IsConnectedMode = GlobalSettingManager.SynchCustomersAndChargebackCodesWithXSM;
                return _IsConnectedMode.Value;
            }
            set
            {
            }
        }

        /// <summary>
        /// The settings for the related MobilePrintUser for this User.
        /// </summary>
        [DataMember]
        public MobilePrintUser MobilePrintUser
        {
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
                _MobilePrint.UserID = _UserID;
                return _MobilePrint;
            }
            set { _MobilePrint = value; }
        }

        [DataMember]
        public string ChargebackCode { get; set; }

        [DataMember]
        public string ChargebackPin { get; set; }

        public CustomerChargebackEntry CustomerChargebackEntry
        {
            get
            {
                if (_CustomerChargebackEntry == null)
                    _CustomerChargebackEntry = new CustomerChargebackEntry();
                return _CustomerChargebackEntry;
            }
            set { _CustomerChargebackEntry = value; }
        }

        public List<AssignedCustomerChargeback> ChargebackList
        {
            get
            {
                if (_ChargebackList == null)
                    _ChargebackList = ChargebackManager.GetListByUserID(_UserID);
                return _ChargebackList;
            }
            set { _ChargebackList = value; }
        }


        public User(System.Guid userid) : base(userid)
        {
            if (_IsNew)
            {
                _IsEnabled = true;
            }
        }

        public User()
            : base()
        {
        }

        /// <summary>
        /// The Save method is used to insert/update a user.
        /// </summary>
        public override void Save()
        {
            LastUpdate = System.DateTime.Now;
            if (NetworkUserName.Trim().Length == 0 && Email.Trim().Length > 0 && BusinessManager.ValidateEMailAddress(Email.Trim()) && Email.LastIndexOf('@') > -1)
            {
                NetworkUserName = UserManager.GetUniqueNetworkUserName(Email.Substring(0, Email.LastIndexOf('@')));
            }
            if (UserName.Trim().Length == 0)
            {
                UserName = NetworkUserName;
            }

            if (IsValid())
            {
                if (UID == Guid.Empty && NetworkUserName.Length > 0)
                {
                    UID = UserManager.CreateCustomerGuid(NetworkUserName);
                }
                if (!_IgnoreSaveOnlyValidate)
                    base.Save();
                if (_CustomerChargebackEntry != null)
                    ChargebackManager.AssignCustomerChargebackEntry(CustomerChargebackEntry, this);
                if (_MobilePrint != null)
                {
                    _MobilePrint.UserID = _UserID;
                    _MobilePrint.Save();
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
                    if (Email.Trim().Length == 0)
                        Errors.Add(UserErrors.EmailRequired);
                }
            }
            if (_CustomerChargebackEntry != null && _CustomerChargebackEntry.IsValid() == false)
            {
                foreach (CustomerChargebackCodeError error in _CustomerChargebackEntry.Errors)
                {
                    switch (error)
                    {
                        case CustomerChargebackCodeError.ChargebackPinTooLarge:
                            if (_Errors.Find(result => result == UserErrors.ChargebackPinTooLarge) != UserErrors.ChargebackPinTooLarge)
                                _Errors.Add(UserErrors.ChargebackPinTooLarge);
                            break;
                        case CustomerChargebackCodeError.InvalidChargebackCode:
                            if (_Errors.Find(result => result == UserErrors.InvalidChargebackCode) != UserErrors.InvalidChargebackCode)
                                _Errors.Add(UserErrors.InvalidChargebackCode);
                            break;
                        default:
                            break;
                    }
                }
            }
            if (Email.Trim().Length > 0 && BusinessManager.ValidateEMailAddress(Email.Trim()) == false)
            {
                _Errors.Add(UserErrors.InvalidEmailFormat);
            }
            if (this.AccountingUserName.Length > 0 && !IsValidFieldSyntax())
            {
                _Errors.Add(UserErrors.InvalidAccountingUserNameSyntax);
            }
            if (_NetworkUserName.Trim().Length == 0)
            {
                if (_Errors.Find(result => result == UserErrors.NetworkUserNameRequired) != UserErrors.NetworkUserNameRequired)
                    _Errors.Add(UserErrors.NetworkUserNameRequired);
            }
            if (IsConnectedMode)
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
            if (!_IgnoreCheckForSimilar)
            {
                foreach (UserErrors errorCode in UserManager.IsSimilarExists(this))
                {
                    _Errors.Add(errorCode);
                }
            }
            return _Errors.Count == 0;
        }

        public bool IsValidFieldSyntax()
        {
            if (this.AccountingUserName.Length > 32)
            {
                return false;
            }
            if (this.AccountingUserName.IndexOf(',') > -1 || this.AccountingUserName.IndexOf(';') > -1 || this.AccountingUserName.IndexOf('"') > -1)
            {
                return false;
            }
            return true;
        }
    }
}
