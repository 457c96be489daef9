using System;

using Obrefen.DeviceManagement.Data;


namespace Obrefen.DeviceManagement.Entities
{
    /// <summary>
    /// Summary description for Customer.
    /// </summary>
    public class Customer : ICustomer
    {
        public string FirstName {get;set;}
        public string LastName {get;set;}
        public string NetworkUserName { get; set; }
        public string AccountingUserName { get; set; }
        public bool IsEnabled { get; set; }
        public Guid UserID { get; set; }
        public string UserName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public string PhonePrimary { get; set; }
        public string PhoneMobile { get; set; }
        public string PhoneFax { get; set; }
        public string PhonePager { get; set; }
        public string StreetAddress1 { get; set; }
        public string StreetAddress2 { get; set; }
        public string StreetAddress3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public bool IsChargebackEntryRestricted { get; set; }
        public string Language { get; set; }
        public string ChargebackCode { get; set; }
        public string ChargebackPin { get; set; }
        /// <summary>
        /// Mobile print data for this user; may be null when not loaded.
        /// </summary>
        public UserMobilePrint MobilePrintUser { get; set; }
    }

    /// <summary>
    /// Per-user mobile print settings, keyed by UserID.
    /// </summary>
    public class UserMobilePrint : IUserMobilePrint
    {
        public Guid UserID { get; set; }
        public bool Enabled { get; set; }
        public bool ChallengeNonEip { get; set; }
        /// <summary>
        /// Stored as a plain string like ChargebackPin.
        /// </summary>
        public string PIN { get; set; }
        public string ExtendedData { get; set; }
        public string MobilePrintHistory { get; set; }
    }
}
