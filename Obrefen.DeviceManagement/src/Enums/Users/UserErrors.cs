namespace Obrefen.DeviceManagement.Enums.Users
{
	/// <summary>
	/// Codes are set explicitly from 1, so zero is no error here; keep existing numbers fixed and
	/// append new ones after 16.
	/// </summary>
	public enum UserErrors
	{
		InvalidEmailFormat = 1,
		EmailAlreadyExist = 2,
		AccountingUserNameRequired = 3,
		NetworkUserNameRequired = 4,
		FirstNameRequired = 5,
		LastNameRequired = 6,
		EmailRequired = 7,
		AccountingUserNameUserAlreadyExist = 8,
		NetworkUserNameUserAlreadyExist = 9,
		InvalidAccountingUserNameSyntax = 10,
		UIDAlreadyExists = 11,
		ChargebackPinTooLarge = 12,
		UserNameRequired = 13,
		UserNameTooLong = 14,
		InvalidChargebackCode = 15,
		EmailRejected = 16,
		CantLookupCostCenter = 17,
		CantLookupDepartment = 18,
		AccountingFormat = 19,
		AccountingLimit = 20,
		InvalidDepartmentCombination = 21,
		InvalidNetworkUserNameCharacters = 22,
		InvalidAccountingUserNameCharacters = 23
	}
}
