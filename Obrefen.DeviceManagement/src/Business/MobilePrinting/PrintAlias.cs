namespace Obrefen.DeviceManagement.Business.MobilePrinting
{
	/// <summary>
	/// Members take default values from zero in declared order, so SDE_NONE_USE_IPV4 is 0;
	/// inserting or reordering shifts every later value.
	/// </summary>
	public enum PrintAlias
	{
		SDE_NONE_USE_IPV4,
		SDE_OBREFEN_ASSET_NUMBER,
		SDE_SERIAL_NUMBER,
		SDE_SYSTEM_NAME,
		SDE_PRINTER_LOCATION,
		SDE_CUSTOMER_ASSET_NUMBER,
		SDE_CUSTPROP_1,
		SDE_CUSTPROP_2,
		SDE_CUSTPROP_3,
		SDE_CUSTPROP_4,
		SDE_CUSTPROP_5
	}
}
