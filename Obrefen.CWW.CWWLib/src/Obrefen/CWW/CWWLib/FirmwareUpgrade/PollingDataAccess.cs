using System.ServiceProcess;
using System.Data;
using Newtonsoft.Json;
 

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{	/// <summary>
	/// Establishes connections between the database and the polling service.
	/// </summary>
	public class PollingDataAccess : FirmwareUpgradeBase
    {
		// PRIVATE MEMBERS
		#region Private Members
        private DeviceDB          m_deviceDB   = null;
		#endregion Private Members
		
		
		// PUBLIC METHODS
        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public PollingDataAccess()
        {
            // The DSN is read from shared settings once, at construction. Each instance holds its
            // own DeviceDB.
            m_deviceDB = new DeviceDB(GS.Dsn);
        }
 
        /// <summary>
        /// IDataReader type. Gets the printers from the database using a printer ID list.
        /// </summary>
        /// <param name="printerIDList">The IDs of printers to be polled. </param>
        /// <returns>Printer list in IDataReader format.</returns>
        public IDataReader getPrintersByPrinterIDList(string printerIDList)
        {
            // The ID list is passed through as one string in whatever format DeviceDB expects. The
            // caller owns the returned reader and must close it.
            return m_deviceDB.getPrintersByPrinterIDList(printerIDList);
        }
         

		/// <summary>
		/// Updates the printer firmware patch version from the discovery data.
		/// </summary>

        public int UpdatePrinterFirmwarePatchVersionFromDiscoveryData(string PrinterIP)
        {
            // The return value comes straight from DeviceDB and is passed back unchanged.
            return m_deviceDB.UpdatePrinterFirmwarePatchVersionFromDiscoveryData(PrinterIP);
        }
		#endregion Public Methods
    }
}
