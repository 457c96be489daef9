namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// A printer's metering registration (ps_RegistrationStatus) as the embedded-database
	/// PrinterServicesDB selects registered printers: the registered states 2 and 3 of
	/// enumAMRDeviceRegistrationStatus, which the web pages select with "in (2,3)".
	/// </summary>
	public enum eRegistrationStatus
	{
		ReregistrationPending = 2,
		Registered = 3
	}
}
