namespace Obrefen.DeviceManagement.Entities.CustomerChargeback
{
	/// <summary>
	/// Error codes returned when a chargeback code is saved or looked up.
	/// </summary>
	public enum CustomerChargebackCodeError
	{
		/// <summary>
		/// NO_ERROR is -1 so that the real errors start at 0.
		/// </summary>
		NO_ERROR				= -1,
		INVALID_PIN				= 0,
		DUPLICATE_PIN			= 1,
		INVALID_DESCRIPTION		= 2,
		ITEM_NOT_FOUND			= 3,
		UNEXPECTED_ERROR		= 4,
		/// <summary>
		/// NUM_ERROR_TYPES counts the error values before it, yet INVALID_NAME comes after it with
		/// value 6.
		/// </summary>
		NUM_ERROR_TYPES			= 5,
        INVALID_NAME            = 6,
        ChargebackPinTooLarge   = 7,
        InvalidChargebackCode   = 8,
        LocalChargebackCodeMaxLengthError = 9
	}
}
