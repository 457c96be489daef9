/*
 * Entity for a chargeback code that adds length checks and an error list to the inherited data
 * record. Save runs IsValid, which clears Errors and refills it with one error code per broken
 * rule. Save calls the base Save only when there are no errors and at least one of PIN, name or
 * description is non-empty. Callers read Errors after Save to learn why nothing was written.
 */
using System;
using System.Collections.Generic;
using Obrefen.DeviceManagement.Data.CustomerChargeback;
using Obrefen.DeviceManagement.Entities.CustomerChargeback;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.DeviceManagement.Entities.Users
{
    /// <summary>
    /// This entity class is the primary class to be used when managing chargeback codes.
    /// This class contains all of the properties and methods necessary to insert, update,
    /// retrive, or remove chargeback codes from the MobilePrint database.  
    /// This object can also be used through the UserManager object in order to 
    /// assign chargeback codes to a user.
    /// </summary>
    public class CustomerChargebackEntry : Obrefen.DeviceManagement.Data.CustomerChargeback.CustomerChargebackEntry
    {
        /// <summary>
        /// Limits checked by IsValid: a value exactly at the limit passes, and one character over
        /// is an error.
        /// </summary>
        private const int MAX_NAME_LENGTH = 545;
        private const int MAX_PIN_LENGTH = 32;
        private const int MAX_DESCRIPTION_LENGTH = 255;

        private LdapChargebackFieldMapping[] _LdapChargebackFieldMapping;
        public LdapChargebackFieldMapping[] LdapChargebackFieldMapping
        {
            get { return _LdapChargebackFieldMapping; }
            set { _LdapChargebackFieldMapping = value; }
        }

        /// <summary>
        /// Starts as an empty list so IsValid can always clear and refill it.
        /// </summary>
        private List<Obrefen.DeviceManagement.Entities.CustomerChargeback.CustomerChargebackCodeError> _Errors = new List<Obrefen.DeviceManagement.Entities.CustomerChargeback.CustomerChargebackCodeError>();
        public List<Obrefen.DeviceManagement.Entities.CustomerChargeback.CustomerChargebackCodeError> Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }

        public CustomerChargebackEntry(System.Guid customerChargebackEntryID)
            : base(customerChargebackEntryID)
        {
        }

        public CustomerChargebackEntry()
            : base()
        {
        }

        /// <summary>
        /// The Save method is used to insert/update a chargeback pin.
        /// </summary>
        public override void Save()
        {
            // IsValid runs first on every call, so Errors reflects this call even when nothing is
            // saved. An entry whose three fields are all empty is skipped without any error.
            if (IsValid() && (!string.IsNullOrEmpty(_ChargebackPIN) || !string.IsNullOrEmpty(_Name) || !string.IsNullOrEmpty(_Description)))
                base.Save();
        }

        internal bool IsValid()
        {
            _Errors.Clear();
            // The checks read _ChargebackPIN, _Name and _Description directly, so all three must
            // be non-null before this runs.
            if (_ChargebackPIN.Length > MAX_PIN_LENGTH)
            {
                _Errors.Add(CustomerChargebackCodeError.ChargebackPinTooLarge);
            }
            // A name is required once a PIN is given. A 5-character PIN with an empty name adds
            // InvalidChargebackCode, while an empty name with an empty PIN passes. Names over 545
            // characters fail too.
            if (_Name.Length > MAX_NAME_LENGTH || (_Name.Length == 0 && _ChargebackPIN.Length > 0))
            {
                _Errors.Add(CustomerChargebackCodeError.InvalidChargebackCode);
            }
            if (_Description.Length > MAX_DESCRIPTION_LENGTH)
            {
                _Errors.Add(CustomerChargebackCodeError.LocalChargebackCodeMaxLengthError);
            }
            return _Errors.Count == 0;
        }
    }
}
