namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// The job-tracking agent's printer manager that XPAService holds for its direct-printer calls:
	/// it stores the local printers' meter readings the print agent sends.
	/// </summary>
	public class JTAPrinterManager
	{
		/// <summary>
		/// Stores one batch of readings (an AllLocalPrinterMeterData document): each local printer, known by
		/// a GUID made from its print server, queue and serial number, is added the first time and updated
		/// after. 0 when every printer was stored, else 1 (what the agent is told).
		/// </summary>
		public int AddOrUpdateMeterData(string xmlMeterReadData)
		{
			DeviceDB db = new DeviceDB(GlobalSettings.getInstance().Dsn);
			int rval = 0;
			foreach (XPATypeDefLib.LocalPrinterMeterData d in XPATypeDefLib.LocalPrinterMeterData.DeserializeCombinedData(xmlMeterReadData))
			{
				System.Guid guid;
				using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
					guid = new System.Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes((d.PrintServerName + "/" + d.QueueName + "/" + d.SerialNumber).ToLowerInvariant())));
				if (db.GetPrinterIDByGUID(guid) > 0)
					rval |= db.updateXPADevice(guid, d.AssetNumber, d.BlackImpressions, d.ColorImpressions, d.ConsoleMessage, d.Description, d.DriverName, d.Error,
						d.FirmWareVersion, d.InstalledMemory, d.Location, d.Manufacturer, d.Model, d.SerialNumber, d.PortName, d.PrintServerName, d.QueueName,
						d.TotalPages, d.Status, -1, string.Empty);
				else
					rval |= db.addXPADevice(guid, d.AssetNumber, d.BlackImpressions, d.ColorImpressions, d.ConsoleMessage, d.Description, d.DriverName, d.Error,
						d.FirmWareVersion, d.InstalledMemory, d.Location, d.Manufacturer, d.Model, d.PortName, d.PrintServerName, d.QueueName, d.SerialNumber,
						d.TotalPages, d.Status, -1, string.Empty);
			}
			return rval;
		}
	}
}
