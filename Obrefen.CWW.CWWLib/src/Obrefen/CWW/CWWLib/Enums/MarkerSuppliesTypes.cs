namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Supply type a device reports for a marker supply (prtMarkerSuppliesType of the Printer MIB,
	/// RFC 3805), as ExtendedStatusMasks compares it.
	/// </summary>
	public enum MarkerSuppliesTypes
	{
		toner = 3,
		ink = 5,
		inkCartridge = 6,
		inkRibbon = 7,
		solidWax = 12,
		ribbonWax = 13,
		tonerCartridge = 21
	}
}
