namespace Obrefen.DeviceManagement.Enums.UserAccounts
{
    using Obrefen.CWW.Discovery.ConfigSet;

    /// <summary>
    /// Implicit numbering from 1; UIDAlreadyExists is 11. Inserting a member shifts every later
    /// number.
    /// </summary>
    public enum UserErrors
    {
        /// <summary>
        /// The attribute holds a resource key for the message; the same key may serve more than one
        /// member.
        /// </summary>
        [CwwEnumFieldAttribute("SDE_INVALID_EMAIL_ADDRESS4")]
        InvalidEmailFormat = 1,
        [CwwEnumFieldAttribute("SDE_USER_ALREADY_EXISTS2")]
        EmailAlreadyExist,
        [CwwEnumFieldAttribute("SDE_ACCOUNTING_USER_NAME1")]
        AccountingUserNameRequired,
        [CwwEnumFieldAttribute("SDE_NETWORK_USER_NAME1")]
        NetworkUserNameRequired,
        [CwwEnumFieldAttribute("SDE_FIRST_NAME_REQUIRED")]
        FirstNameRequired,
        [CwwEnumFieldAttribute("SDE_LAST_NAME_REQUIRED")]
        LastNameRequired,
        [CwwEnumFieldAttribute("SDE_EMAIL_ADDRESS_REQUIRED")]
        EmailRequired,
        [CwwEnumFieldAttribute("SDE_ACCOUNTING_USER_ALREADY")]
        AccountingUserNameUserAlreadyExist,
        [CwwEnumFieldAttribute("SDE_NETWORK_USER_ALREADY")]
        NetworkUserNameUserAlreadyExist,
        [CwwEnumFieldAttribute("SDE_INVALID_SYNTAX")]
        InvalidAccountingUserNameSyntax,
        /// <summary>
        /// Has no CwwEnumFieldAttribute, unlike the others, so code that reads the key gets none
        /// for this member.
        /// </summary>
        UIDAlreadyExists,
        [CwwEnumFieldAttribute("SDE_CHARGEBACK_PIN_CANNOT")]
        ChargebackPinTooLarge,
        [CwwEnumFieldAttribute("SDE_USERNAME_REQUIRED")]
        UserNameRequired,
        [CwwEnumFieldAttribute("SDE_USERNAME_TOO_LONG")]
        UserNameTooLong,
        [CwwEnumFieldAttribute("SDE_INVALID_CHARGEBACK_CODE")]
        InvalidChargebackCode,
        [CwwEnumFieldAttribute("SDE_CHARGEBACK_PIN_ALREADY")]
        ChargebackPinAlreadyExists,
        /// <summary>
        /// Shares its key with NetworkUserNameDuplicate, so both show the same message.
        /// </summary>
        [CwwEnumFieldAttribute("SDE_DUPLICATES_FOUND")]
        AccountingUserNameDuplicate,
        [CwwEnumFieldAttribute("SDE_DUPLICATES_FOUND")]
        NetworkUserNameDuplicate,
        [CwwEnumFieldAttribute("SDE_CHARGEBACK_PIN_CANNOT1")]
        ChargebackPinCannotBeBlank,
        [CwwEnumFieldAttribute("SDE_GROUP_NAME_DOES1")]
        GroupNameDoesNotExists,
        /// <summary>
        /// Numbered 21.
        /// </summary>
        [CwwEnumFieldAttribute("SDE_NOT_IMPORTED_DUE")]
        UncheckupdateNotImported,
        // Validation errors that stop a user import (UserManager.CheckForImportErrors).
        InvalidEmail,
        InvalidPIN,
        NetworkUserNameTooShort,
        AccountingUserNameTooShort,
        FirstNameTooShort,
        LastNameTooShort,
        PINExceedsMaxLength,
        PINTooShort
    }
}
