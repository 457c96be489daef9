namespace Obrefen.CWW.CWWLib {
	using System;
	using System.Net;
	using Obrefen.CWW.Discovery.ConfigSet;

	/// <summary>
	/// Performs TShoot operations.
	/// </summary>
	[System.EnterpriseServices.Transaction( System.EnterpriseServices.TransactionOption.Required, Isolation = System.EnterpriseServices.TransactionIsolationLevel.ReadCommitted )]
	public class TShoot : Base {
		/// <summary>
		/// Each slot holds the string ID for the status at the same index in priorityStatus, so the
		/// two lists must stay in the same order; filled lazily on first use by
		/// getQueueStatusStringID.
		/// </summary>
		private int[] L_PrinterStatus = null;	// printable number of Printer States
		/// <summary>
		/// Zero means not yet looked up, so the lookup is retried until the dictionary returns a
		/// non-zero ID.
		/// </summary>
		private int L_PrinterReady = 0;
		private int L_NoAnswerFromServer = 0;

		// array of queue status's. Used when determining printer status strings for clients.  The order in which they appear controls which is displayed when multiple
		// printer status match a printstatus.
		private XACcommunications.QueueStatusType[] priorityStatus = {
			XACcommunications.QueueStatusType.PaperJam ,
			XACcommunications.QueueStatusType.NoToner ,
			XACcommunications.QueueStatusType.NoPaper ,
			XACcommunications.QueueStatusType.DoorOpen ,
			XACcommunications.QueueStatusType.UseOffline ,
			XACcommunications.QueueStatusType.TonerLow ,
			XACcommunications.QueueStatusType.Paused ,
			XACcommunications.QueueStatusType.Error ,
			XACcommunications.QueueStatusType.Deleting ,
			XACcommunications.QueueStatusType.ManualFeed ,
			XACcommunications.QueueStatusType.PaperProb ,
			XACcommunications.QueueStatusType.IoActive ,
			XACcommunications.QueueStatusType.Busy ,
			XACcommunications.QueueStatusType.Printing ,
			XACcommunications.QueueStatusType.BinFull ,
			XACcommunications.QueueStatusType.UnAvail ,
			XACcommunications.QueueStatusType.Waiting ,
			XACcommunications.QueueStatusType.Processing ,
			XACcommunications.QueueStatusType.Initial ,
			XACcommunications.QueueStatusType.Warming ,
			XACcommunications.QueueStatusType.Punt ,
			XACcommunications.QueueStatusType.Intervention ,
			XACcommunications.QueueStatusType.NoMemory ,
			XACcommunications.QueueStatusType.UnKnown ,
			XACcommunications.QueueStatusType.PowerSave ,
			XACcommunications.QueueStatusType.NoResponse ,
			XACcommunications.QueueStatusType.AccessDenied ,
			XACcommunications.QueueStatusType.NoLongerExists,
			XACcommunications.QueueStatusType.TechDispReq
		};

		/// <summary>
		/// Set by tShootOneDevice from the ping result; it holds the value from the most recent
		/// call on this instance only.
		/// </summary>
		public string PingStatus = "";

		/// <summary>
		/// Default constructor
		/// </summary>
		[Obsolete( "Don't use TShoot(); use TShoot( GlobalSettings GS ) instead" )]
		public TShoot() {
		}
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="GS">GlobalSettings object</param>
		public TShoot( IGlobalSettings GS )
			: base( GS ) {
		}

		/// <summary>
		/// Return IP address of print server using the queueID.  This method uses
		/// the .Net method Dns.GetHostEntry(computername).
		/// </summary>
		/// <param name="queueID"></param>
		/// <returns></returns>
		public string getServerIPAddress( int queueID ) {
			// Returned unchanged when the computer name is blank or the lookup fails, so callers
			// get an empty string rather than null.
			string IP = "";
			Computers computers = new Computers( GS );
			string computerName = computers.getComputerNameByQueueID( queueID );
			if( computerName != null && computerName.Trim().Length > 0 ) {

				try {
					IPHostEntry ihe = Dns.GetHostEntry( computerName );
					// Only the first resolved address is used; a host with several addresses
					// always yields the first one in the list.
					if( ihe.AddressList.Length != 0 ) {
						IP = ihe.AddressList[ 0 ].ToString();
					}
				} catch( ArgumentNullException ae ) {
					// Lookup failures are logged as info and swallowed, so a missing print server
					// never throws out of this method.
					ErrorLog.getInstance().logInfo( ae.Message );
				} catch( ArgumentOutOfRangeException aroe ) {
					ErrorLog.getInstance().logInfo( aroe.Message );
				} catch( System.Net.Sockets.SocketException se ) {
					ErrorLog.getInstance().logInfo( se.Message );
				}
			}

			return IP;
		}

		/// <summary>
		/// Pings the printer's stored IP, then refreshes its status whether or not the ping
		/// answered; the return value reflects the ping only.
		/// </summary>
		public bool tShootOneDevice( int printerID, CommunicationSystem comm ) {
			string ip = "";
			bool ret = false;
			DeviceDB d1 = new DeviceDB( GS.Dsn );
			ip = d1.getDeviceIPAddressByPrinterID( printerID );
			// A null or empty address is passed on as an empty string, so the ping is still
			// attempted and its status recorded.
			if( ip == null || ip.Length <= 0 )
				ip = "";			// String value needed when calling function below

			Obrefen.DotNetLib.Net.ICMPPing ping = new Obrefen.DotNetLib.Net.ICMPPing();
			ret = ping.Send( ip );

			PingStatus = ping.StatusEnum;

			// Update device status now
			Device dev = new Device( GS );
			// Runs even when the ping failed, so the stored status is updated for unreachable
			// printers too.
			dev.updateDeviceStatusNow( printerID, true, comm, true );

			return ret;
		}

		/// <summary>
		/// Return index into L_PrinterState array corresponding to printers queueStatus mask
		/// </summary>
		/// <param name="intQueueStatus">Mask of all printer Queue Statuses</param>
		/// <returns>Index into LanguageDictionary array PrinterState[] of appropriate PrinterState string</returns>
		public int getQueueStatusStringID( long intQueueStatus ) {
			LanguageDictionary dict = GS.LangObject;

			if( L_PrinterStatus == null ) {
				// Sized 29 to match priorityStatus indexes 0 to 28.
				L_PrinterStatus = new int[ 29 ];
				L_PrinterStatus[ 0 ] = dict.getStringID( LangID, "SDE_PAPER_JAMMED" );
				L_PrinterStatus[ 1 ] = dict.getStringID( LangID, "SDE_NO_TONER" );
				L_PrinterStatus[ 2 ] = dict.getStringID( LangID, "SDE_OUT_OF_PAPER" );
				L_PrinterStatus[ 3 ] = dict.getStringID( LangID, "SDE_DOOR_OPEN" );
				L_PrinterStatus[ 4 ] = dict.getStringID( LangID, "SDE_USE_PRINTER_OFFLINE" );
				L_PrinterStatus[ 5 ] = dict.getStringID( LangID, "SDE_TONER_LOW" );
				L_PrinterStatus[ 6 ] = dict.getStringID( LangID, "SDE_PAUSED" );
				L_PrinterStatus[ 7 ] = dict.getStringID( LangID, "SDE_UNSPECIFIED_ERROR" );
				L_PrinterStatus[ 8 ] = dict.getStringID( LangID, "SDE_DELETING" );
				L_PrinterStatus[ 9 ] = dict.getStringID( LangID, "SDE_MANUAL_FEED_REQUIRED" );
				L_PrinterStatus[ 10 ] = dict.getStringID( LangID, "SDE_PAPER_PROBLEM" );
				L_PrinterStatus[ 11 ] = dict.getStringID( LangID, "SDE_IO_ACTIVE" );
				L_PrinterStatus[ 12 ] = dict.getStringID( LangID, "SDE_BUSY" );
				L_PrinterStatus[ 13 ] = dict.getStringID( LangID, "SDE_PRINTING" );
				L_PrinterStatus[ 14 ] = dict.getStringID( LangID, "SDE_OUTPUT_BIN_FULL" );
				L_PrinterStatus[ 15 ] = dict.getStringID( LangID, "SDE_NOT_AVAILABLE1" );
				L_PrinterStatus[ 16 ] = dict.getStringID( LangID, "SDE_WAITING" );
				L_PrinterStatus[ 17 ] = dict.getStringID( LangID, "SDE_PROCESSING" );
				L_PrinterStatus[ 18 ] = dict.getStringID( LangID, "SDE_INITIALIZING" );
				L_PrinterStatus[ 19 ] = dict.getStringID( LangID, "SDE_WARMING_UP" );
				L_PrinterStatus[ 20 ] = dict.getStringID( LangID, "SDE_PAGE_PUNT" );
				L_PrinterStatus[ 21 ] = dict.getStringID( LangID, "SDE_USER_INTERVENTION_REQUIRED" );
				L_PrinterStatus[ 22 ] = dict.getStringID( LangID, "SDE_OUT_OF_MEMORY" );
				L_PrinterStatus[ 23 ] = dict.getStringID( LangID, "SDE_UNKNOWN" );
				L_PrinterStatus[ 24 ] = dict.getStringID( LangID, "SDE_POWER_SAVE_MODE" );
				L_PrinterStatus[ 25 ] = dict.getStringID( LangID, "SDE_NO_RESPONSE" );
				L_PrinterStatus[ 26 ] = dict.getStringID( LangID, "SDE_ACCESS_SERVER_DENIED" );
				L_PrinterStatus[ 27 ] = dict.getStringID( LangID, "SDE_NO_LONGER_EXISTS" );
				L_PrinterStatus[ 28 ] = dict.getStringID( LangID, "SDE_TECHNICIAN_DISPATCH_REQUIRED" );
			}
			if( L_PrinterReady == 0 )
				L_PrinterReady = dict.getStringID( LangID, "SDE_READY" );
			if( L_NoAnswerFromServer == 0 )
				L_NoAnswerFromServer = dict.getStringID( LangID, "SDE_NO_ANSWER_FROM1" );


			int iStringID = 0;

			// A mask of -1 is a marker value, not a bit set; testing it against the flags would
			// match the first entry and report a paper jam.
			if( intQueueStatus == -1 )		// Printer never pinged before
				iStringID = L_NoAnswerFromServer;
			else {
				int i;
				// The first flag found in priority order wins, e.g. a mask with both TonerLow and
				// PaperJam set reports the paper jam text, since PaperJam is listed first.
				for( i = 0; i < this.priorityStatus.Length; i++ ) {
					// Convert.ToInt32( priorityStatus[i] ) returns the value of the status,  (1,2,4,8,...)
					if( ( intQueueStatus & Convert.ToInt32( this.priorityStatus[ i ] ) ) != 0 ) {
						iStringID = L_PrinterStatus[ i ];
						break;
					}
				}
				// Reaching the end of the list means no known flag was set, including a mask of 0,
				// which reads as ready.
				if( i == this.priorityStatus.Length ) {
					iStringID = L_PrinterReady;
				}
			}
			return iStringID;
		}


	}//end class
}//end namespace
