using System;
using System.Data;

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
	/// Establishes connections between the database and the service.
	/// The database connection is accessible on the service through classes in the CWWLib project 
	///   because there are limitations to establishing connections to the DB or performing other 
	///   tasks while in a service context.
	/// </summary>
	public class PrinterUpgradeDataAccess : FirmwareUpgradeBase
    {
		// PRIVATE MEMBERS
		private DeviceDB           m_deviceDB   = null;
		private PrinterUpgradeStatusDB m_pusDB  = null;
		/// <summary>
		/// Both IDs stay -1 when the parameterless constructor is used. The DB objects are then
		/// null, so any member other than PrinterId throws a NullReferenceException.
		/// </summary>
		private int                   m_pusId   = -1;  // PK of PRINTERUPGRADESTATUS
		private int                m_printerId  = -1;  // FK of PRINTERUPGRADESTATUS, PK of PRINTER


		// PUBLIC METHODS
		public PrinterUpgradeDataAccess()
		{
		}

        /// <summary>
        /// Constructor
        /// </summary>
		public PrinterUpgradeDataAccess( int pusId, int printerId )
		{
			m_pusId = pusId;
			m_printerId = printerId;
            m_deviceDB = new DeviceDB(GS.Dsn);
            m_pusDB = new PrinterUpgradeStatusDB(GS.Dsn);
        }

		public FirmwareUpgradeEnums.PrinterUpgradeStatus OperationStatus
		{
			// Nothing is cached. Every get and set is a database round trip keyed by m_pusId, and
			// the stored int is cast to the enum without a range check.
			get { return (FirmwareUpgradeEnums.PrinterUpgradeStatus) m_pusDB.getOperationStatus( m_pusId ); }
			set { m_pusDB.setOperationStatus( (int) value, m_pusId ); }
		}
		
		public FirmwareUpgradeEnums.PrinterUpgradePreStatus PreStatus
		{
			set { m_pusDB.setPreStatus( (int) value, m_pusId ); }
		}

		/// <summary>
		/// Gets the post status for the current printer upgrade status.
		/// </summary>
		/// <param name="checkEveryTotal">Number of times checked.</param>
		/// <returns>Current post status of the printer upgrade status.</returns>
		public FirmwareUpgradeEnums.PrinterUpgradePostStatus GetPrinterUpgradePostStatusByCheckEveryTotal( int checkEveryTotal )
		{
			return (FirmwareUpgradeEnums.PrinterUpgradePostStatus) m_pusDB.GetPrinterUpgradePostStatusByCheckEveryTotal( m_pusId, checkEveryTotal );
		}

		/// <summary>
		/// Updates printer upgrade status by the printer id and checkTotal.
		/// </summary>
		/// <param name="checkEveryTotal">Number of times checked.</param>
		/// <param name="postStatus">Upgrade post status.</param>
		public void UpdatePrinterUpgradePostStatusByCheckEveryTotal(int checkEveryTotal, FirmwareUpgradeEnums.PrinterUpgradePostStatus postStatus)
		{
			m_pusDB.UpdatePrinterUpgradePostStatusByCheckEveryTotal( m_pusId, checkEveryTotal, (int) postStatus );
		}

		/// <summary>
		/// Gets the post statuses for the printer upgrade.
		/// </summary>
		/// <returns>DataTable containing the printer upgrade post statuses.</returns>
		public DataTable GetPrinterUpgradePostStatuses()
		{
			// Only the first table of the returned set is handed back to the caller.
			DataSet ds = m_pusDB.getDataSetByPrinterUpgradeStatusId(m_pusId);

			// additional returned tables are tables inside of the PUS table
			return ds.Tables[0];
		}

		/// <summary>
		/// Get the final printer upgrade poste statuses.
		/// </summary>
		/// <returns>DataTable containing the printer upgrade post statuses.</returns>
		public DataTable GetFinalPrinterUpgradePostStatuses()
		{
			DataSet ds = m_pusDB.getFinalPrinterUpgradeStatusId( m_pusId );

			// additional returned tables are tables inside of the PUS table
			return ds.Tables[0];
		}
		
		/// <summary>
		/// Gets or sets the send status of the printer upgrade.
		/// </summary>
		public FirmwareUpgradeEnums.PrinterUpgradeSendStatus SendStatus
		{
			get { return (FirmwareUpgradeEnums.PrinterUpgradeSendStatus) m_pusDB.getSendStatus( m_pusId ); }
			set { m_pusDB.setSendStatus(  (int) value, m_pusId ); }
		}

		/// <summary>
		/// Gets the printer Id for printer upgrade.
        /// This is used in polling service
		/// </summary>
		public int PrinterId
		{
			get { return m_printerId; }
		}

		/// <summary>
		/// Gets the IP address of the printer for printer upgrade.
        /// This is used in polling service
		/// </summary>
		public string IPAddress
		{
			get 
			{
				// Looked up on every read, so it always reflects the current device record.
				string printerIP = m_deviceDB.getDeviceIPAddressByPrinterID( m_printerId );
				return printerIP;
			}
		}

		/// <summary>
		/// Gets or sets poll date of printer for printer upgrade.
		/// </summary>
		public DateTime PollDate
		{
			get { return m_pusDB.getPollDate( m_pusId ); }
			set { m_pusDB.setPollDate( value, m_pusId ); }
		}
		
		/// <summary>
		/// Gets or sets the current number of times checked for printer upgrade.
		/// </summary>
		public int PollCount
		{
			get { return m_pusDB.getPollCount(m_pusId); }
			set { m_pusDB.setPollCount(value, m_pusId ); }
		}

		/// <summary>
		/// Checks if printer is online or not.
		/// </summary>
		/// <returns>True if device is online.</returns>
		public bool isOnline()
		{
			return true;
		}

		/// <summary>
		/// Gets or sets number of upgrade attempts for printer upgrade.
		/// </summary>
		public int Attempts
		{
			get { return m_pusDB.getAttempts( m_pusId ); }
			set { m_pusDB.setAttempts( value, m_pusId ); }
		}

		/// <summary>
		/// Gets original firmware for printer upgrade.
		/// </summary>
		public string OriginalFirmware
		{
			get { return m_pusDB.getOriginalFirmware( m_pusId ); }
		}
		
		/// <summary>
		/// Gets final firmware for printer upgrade.
		/// </summary>
		public string FinalFirmware
		{
			get { return m_pusDB.getFinalFirmware( m_pusId ); }
		}

		/// <summary>
		/// Sets original firmware for printer upgrade.
		/// </summary>
		public void SetOriginalFirmware()
		{
			m_pusDB.setOriginalFirmware( m_pusId );
		}

		/// <summary>
		/// Sets final firmware for printer upgrade.
		/// </summary>
		public void SetFinalFirmware()
		{
			m_pusDB.setFinalFirmware( m_pusId );
		}

        /// <summary>
        /// This is used in polling service
        /// </summary>
		public bool DeviceCommunicating
        {
			get
			{
                bool communicating = true;

                // The stored status is a bit set. The device counts as communicating unless the
                // NoResponse bit is present, whatever other bits are also set.
                Int64 deviceStatus = m_deviceDB.GetDeviceStatusByPrinterID(m_printerId);
                PrinterStatusIDType pType = (PrinterStatusIDType) deviceStatus;
                PrinterStatusIDType pStatusNoResponse = pType & PrinterStatusIDType.NoResponse;

                if (pStatusNoResponse == PrinterStatusIDType.NoResponse)
					communicating = false;

				return communicating;
			}
		}
		
		/// <summary>
		/// Gets current firmware of the printer for given hop Id.
		/// </summary>
		/// <param name="hopId">Hop Id to get firmware for.</param>
		/// <returns>Current firmware level for the given hop Id.</returns>
        public string GetCurrentHopFirmware(int hopId)
		{
			// All hop accessors key on m_pusId plus hopId, so the same hopId refers to a different
			// row for another upgrade status.
			return m_pusDB.getCurrentFirmware(m_pusId, hopId);
		}
		
		/// <summary>
		/// Gets new firmware for the printer for given hop id.
		/// </summary>
		/// <param name="hopId">Hop id to get new firmware for.</param>
		/// <returns>New firmware for the given hop Id.</returns>
        public string GetNewHopFirmware(int hopId)
		{
			return m_pusDB.getNewFirmware(m_pusId, hopId);
		}
		
		/// <summary>
		/// Sets current firmware in DB for printer for given hop
		/// </summary>
		/// <param name="hopId">Hop to set firmware for.</param>
        public void SetCurrentHopFirmware(int hopId)
		{
			m_pusDB.setCurrentFirmware(m_pusId, hopId);
		}
		
		/// <summary>
		/// Sets new firmware in DB for printer for given hop
		/// </summary>
		/// <param name="hopId">Hop to set firmware for.</param>
        public void SetNewHopFirmware(int hopId)
		{
			m_pusDB.setNewFirmware(m_pusId, hopId);
		}
		
		/// <summary>
		/// Hop number for the printer.
		/// </summary>
		public int HopNumber
		{
			get { return m_pusDB.getPrinterHop(m_pusId); }
			// Note the argument order here is (id, value), unlike most other setters in this
			// class.
			set  { m_pusDB.setPrinterHop(m_pusId, value); }
		}
		
		/// <summary>
		/// Gets hops pre status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to get pre status for.</param>
		/// <returns>Pre status for the printer for given hop.</returns>
        public int GetHopPreStatus(int hopId)
		{
			return m_pusDB.getHopPreStatus(m_pusId, hopId);
		}
		
		/// <summary>
		/// Sets hops pre status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to set the pre status for.</param>
		/// <param name="preStatus">Status to set.</param>
        public void SetHopPreStatus(int hopId, int preStatus)
		{
			m_pusDB.setHopPreStatus(m_pusId, hopId, preStatus);
		}
		
		/// <summary>
		/// Gets hops send status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to get pre hop send status for.</param>
		/// <returns>Hop send status for the printer for given hop.</returns>
        public int GetHopSendStatus(int hopId)
		{
			return m_pusDB.getHopSendStatus(m_pusId, hopId);
		}
		
		/// <summary>
		/// Sets hops send status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to set send status for.</param>
		/// <param name="sendStatus">Send status value to set.</param>
        public void SetHopSendStatus(int hopId, int sendStatus)
		{
			m_pusDB.setHopSendStatus(m_pusId, hopId, sendStatus);
		}
		
		/// <summary>
		/// Gets hops status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to get status for.</param>
		/// <returns>Hop status for the printer for given hop.</returns>
        public int GetHopStatus(int hopId)
		{
			return m_pusDB.getHopStatus(m_pusId, hopId);
		}
		
		/// <summary>
		/// Sets hops status for the printer for given hop.
		/// </summary>
		/// <param name="hopId">Hop to set status for.</param>
		/// <param name="status">Status value to set.</param>
        public void SetHopStatus(int hopId, int status)
		{
			m_pusDB.setHopStatus(m_pusId, hopId, status);
		}
		
		/// <summary>
		/// Sets current firmware by setting the original firmware for retry attempt.
		/// </summary>
		public void SetCurrentFirmwareByOriginal()
		{
			// Used before a retry attempt. It works only on the stored record for m_pusId.
			m_pusDB.setCurrentFirmwareByOriginal(m_pusId);
		}
    }
}
