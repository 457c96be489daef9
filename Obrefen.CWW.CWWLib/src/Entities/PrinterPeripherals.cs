namespace Obrefen.CWW.CWWLib.Entities {
	public class PrinterPeripherals {

		#region Public Properties

		public int PeripheralID { get; set; }
		public int PrinterID { get; set; }
		public string PeripheralName { get; set; }
		public string HardwareType { get; set; }
		public string Manufacturer { get; set; }
		public string Model { get; set; }
		public string Type { get; set; }
		public string Interface { get; set; }
		public string VendorId { get; set; }
		public string ProductId { get; set; }
		public string SerialNumber { get; set; }
		public string FirmwareVersion { get; set; }

		#endregion Public Properties
	}
}
