using System;
using System.Collections.Generic;
using Obrefen.DeviceManagement.Data.CustomerChargeback;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.DeviceManagement.Entities.UserAccounts
{
    /// <summary>
    /// Entity over the data-layer chargeback entry that adds length validation, an error list and
    /// LDAP field mappings for building device restrictions.
    /// </summary>
    public class CustomerChargebackEntry : Obrefen.DeviceManagement.Data.CustomerChargeback.CustomerChargebackEntry, ICustomerChargebackEntry
    {
        private const int MAX_NAME_LENGTH = 545;
        private const int MAX_PIN_LENGTH = 32;
        private const int MAX_DESCRIPTION_LENGTH = 255; 
        //Error types
        public enum Error
        {
            NO_ERROR = -1,
            INVALID_PIN,  //Falls out of allowed PIN range
            DUPLICATE_PIN, //Entered pin is already in use
            INVALID_DESCRIPTION, //Not unique, outside of range
            ITEM_NOT_FOUND, //Unable to find in database
            UNEXPECTED_ERROR, //Some error we weren't prepared for
            NUM_ERROR_TYPES //Keep this at the end
        }

        //LDAP Restrictions Array
        public LdapChargebackFieldMapping[] LdapChargebackFieldMapping
        {
            get { return _LdapChargebackFieldMapping; }
            set
            {
                _LdapChargebackFieldMapping = value;
            }
        }

        //Errors we encounter during validation
        public List<Obrefen.CWW.CWWLib.CustomerChargebackCode.Error> Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }        
        private List<Obrefen.CWW.CWWLib.CustomerChargebackCode.Error> _Errors = new List<Obrefen.CWW.CWWLib.CustomerChargebackCode.Error>();
        private LdapChargebackFieldMapping[] _LdapChargebackFieldMapping = null;


        public CustomerChargebackEntry(Guid customerChargebackEntryID) : base(customerChargebackEntryID) { }
        public CustomerChargebackEntry() { }

        /// <summary>
        /// Nothing is saved when validation fails, and callers must read Errors to learn why.
        /// </summary>
        public override void Save()
        {
            if (this.IsValid())
            {
                // A valid entry with empty PIN, name and description is silently skipped rather
                // than saved, and no error is recorded.
                if (string.IsNullOrEmpty(this._ChargebackPIN) && string.IsNullOrEmpty(this._Name) && string.IsNullOrEmpty(this._Description))
                {//Do not save if the record is empty
                }
                else
                    base.Save();
            }            
        }

        //check for validity of the PIN, name and description
        internal bool IsValid()
        {
            // Cleared first so the list reflects only the latest validation, not errors from a
            // previous call.
            _Errors.Clear();

            // IsValid dereferences _ChargebackPIN, _Name and _Description directly, so all three
            // must be non-null before Save or validation runs.
            if (_ChargebackPIN.Length > MAX_PIN_LENGTH)
                _Errors.Add(Obrefen.CWW.CWWLib.CustomerChargebackCode.Error.INVALID_PIN);

            // A name is required only when a PIN is set, so an entry with an empty PIN and an
            // empty name passes this check.
            if (_Name.Length > MAX_NAME_LENGTH || (_Name.Length == 0 && _ChargebackPIN.Length > 0))
            {
                _Errors.Add(Obrefen.CWW.CWWLib.CustomerChargebackCode.Error.INVALID_NAME);
            }

            if (_Description.Length > MAX_DESCRIPTION_LENGTH)
                _Errors.Add(Obrefen.CWW.CWWLib.CustomerChargebackCode.Error.INVALID_DESCRIPTION);


            return (_Errors.Count == 0);
        }

        /// <summary>
        /// Read-only property to check if the entry is empty, which means both the chargebackCode and Name fields are empty
        /// </summary>
        public bool IsEmpty
        {
            // Description is ignored here, so an entry with only a description counts as empty
            // even though Save would still store it.
            get { return (string.IsNullOrEmpty(this.Name) && string.IsNullOrEmpty(this.ChargebackPIN)); }
        }

        public override string ToString()
        {
            // Null and empty values are told apart in the output: null prints bare, empty prints
            // as ''.
            string name = (Name == null) ? "null" : string.Format("'{0}'", Name);
            string pin = (ChargebackPIN == null) ? "null" : string.Format("'{0}'", ChargebackPIN);
            return string.Format("Name={0}, ChargebackPIN={1}", name, pin);
        }

        /// <summary>
        /// Maps the chargeback entries to chargeback restrictions,
        /// one restriction entry per chargeback entry
        /// </summary>
        /// <returns>The chargeback restrictions.</returns>
        public static ChargebackRestrictionsType MapCustomerChargebackEntry(List<CustomerChargebackEntry> entryList)
        {
            ChargebackRestrictionsType restriction = new ChargebackRestrictionsType();
            // The array is sized from Count up front, so the list must not change while it is
            // being mapped.
            restriction.ChargebackEntries = new ChargebackEntryType[entryList.Count];
            int i = 0;
            foreach (Entities.UserAccounts.CustomerChargebackEntry entry in entryList)
            {
                ChargebackEntryType chargebackEntry = new ChargebackEntryType();
                chargebackEntry.ChargebackPIN = entry.ChargebackPIN;
                chargebackEntry.ChargebackFields = entry.LdapChargebackFieldMapping;
                restriction.ChargebackEntries[i] = chargebackEntry;
                i++;
            }
            return restriction;
        }
    }
}
