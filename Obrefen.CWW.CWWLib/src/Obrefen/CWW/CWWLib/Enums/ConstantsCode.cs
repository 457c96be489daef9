namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Numbers the queue import in Device compares with stored ints: the product type
	/// (gs_ProductType; 0-3 are ProductType's, the library build follows them) and the reserved
	/// printer IDs a queue gets while it has no real printer (as PrinterType numbers them).
	/// </summary>
	public static class ConstantsCode
	{
		public static class ProductTypeEnum
		{
			public const int Library = 4;
		}

		public static class PrinterIDEnum
		{
			public const int PRINTER_ID_UNSUPPORTED = (int)PrinterType.Unsupported;
			public const int PRINTER_ID_NETWORK_UNSUPPORTED = (int)PrinterType.NotFound;
			public const int PRINTER_DISCOVERABLE_PENDING = (int)PrinterType.PendingDiscovery;
			public const int PRINTER_ID_NO_WALKUP = (int)PrinterType.LocalPrinter;
		}
	}
}
