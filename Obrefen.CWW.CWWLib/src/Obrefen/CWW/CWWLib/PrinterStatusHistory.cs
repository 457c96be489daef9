using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib
{
	public class PrinterStatusHistory : Base
	{
		#region Data Structures
		public struct PrinterStatusHistoryEntry
		{
			public int ID;
			public PrinterStatusHistoryType PrinterStatus;
		}
		#endregion
		
		#region Methods
		//-----------------------------------------------------------------------
		// PrinterStatusHistory
		//-----------------------------------------------------------------------
		[Obsolete( "Don't use PrinterStatusHistory(); use PrinterStatusHistory( GlobalSettings GS ) instead" )]
		public PrinterStatusHistory() { }
		//-----------------------------------------------------------------------
		// PrinterStatusHistory
		//-----------------------------------------------------------------------
		public PrinterStatusHistory( IGlobalSettings GS ) : base( GS ) { }

		//-----------------------------------------------------------------------
		// AddPrinterStatusHistory
		//-----------------------------------------------------------------------
		#pragma warning disable 0618
		public void addPrinterStatusHistory( int intPrinterID, 
												long lStatusID,
												ExtendedStatusMasks extMasks,
     											DateTime datPollDate )
		{
			// This uses the settings passed to the constructor, while the export methods below use
			// the GlobalSettings singleton instead.
			PrinterStatusHistoryDB psh = new PrinterStatusHistoryDB( GS.Dsn );
			// Each boolean after the poll date is one bit of lStatusID, tested from the lowest bit
			// upward. Bit 8 (256) and bits 21 to 23 are skipped, and the last flag tests bit 43.
			// The order must match the parameter order of
			// PrinterStatusHistoryDB.addPrinterStatusHistory. The supplies mask is passed
			// separately, cast to long.
			psh.addPrinterStatusHistory( intPrinterID,
				lStatusID,
				(long)extMasks.SuppliesMask,
				datPollDate,
				( ( lStatusID & 1L ) > 0 ),
				( ( lStatusID & 2L ) > 0 ),
				( ( lStatusID & 4L ) > 0 ),
				( ( lStatusID & 8L ) > 0 ),
				( ( lStatusID & 16L ) > 0 ),
				( ( lStatusID & 32L ) > 0 ),
				( ( lStatusID & 64L ) > 0 ),
				( ( lStatusID & 128L ) > 0 ),
				( ( lStatusID & 512L ) > 0 ),
				( ( lStatusID & 1024L ) > 0 ),
				( ( lStatusID & 2048L ) > 0 ),
				( ( lStatusID & 4096L ) > 0 ),
				( ( lStatusID & 8192L ) > 0 ),
				( ( lStatusID & 16384L ) > 0 ),
				( ( lStatusID & 32768L ) > 0 ),
				( ( lStatusID & 65536L ) > 0 ),
				( ( lStatusID & 131072L ) > 0 ),
				( ( lStatusID & 262144L ) > 0 ),
				( ( lStatusID & 524288L ) > 0 ),
				( ( lStatusID & 1048576L ) > 0 ),
				( ( lStatusID & 16777216L ) > 0 ),
				( ( lStatusID & 33554432L ) > 0 ),
				( ( lStatusID & 67108864L ) > 0 ),
				( ( lStatusID & 134217728L ) > 0 ),
				( ( lStatusID & 268435456L ) > 0 ),
				( ( lStatusID & 536870912L ) > 0 ),
				( ( lStatusID & 1073741824L ) > 0 ),
				( ( lStatusID & 8796093022208L ) > 0 ) ) ;
		}
		#pragma warning restore 0618
			
		//-----------------------------------------------------------------------
		// GetEntriesForExport
		//-----------------------------------------------------------------------
		public List<PrinterStatusHistoryEntry> GetEntriesForExport( int howMany, bool managedDevices )
		{

			List<PrinterStatusHistoryEntry> pshhList = new List<PrinterStatusHistoryEntry>();
			// The DSN comes from the GlobalSettings singleton, not from the settings given to this
			// object's constructor.
			PrinterStatusHistoryDB psh = new PrinterStatusHistoryDB( GlobalSettings.getInstance().Dsn );
			// The reader is disposed when the loop ends or throws. If the read throws, no list is
			// returned, so a caller never receives a partial list.
			using( IDataReader reader = psh.GetEntriesForExport( howMany, managedDevices ) )
			{
				while( reader.Read() )
				{
					PrinterStatusHistoryEntry pshh = new PrinterStatusHistoryEntry();
					// This ID is what MarkEntriesAsExported expects back once the entries have
					// been exported.
					pshh.ID = Common.getDBInt32( reader, "psh_ID" );
					pshh.PrinterStatus = new PrinterStatusHistoryType();
					// p_uniqueID is read directly as a Guid, not through a Common helper like the
					// other columns, and the UUID is stored as its string form.
					pshh.PrinterStatus.printerUUID      = reader.GetGuid( reader.GetOrdinal( "p_uniqueID" ) ).ToString();
					pshh.PrinterStatus.StatusID         = Common.getDBInt64( reader, "psh_statusID" );
					pshh.PrinterStatus.PollDate         = Common.getDBDateTime( reader, "psh_pollDate" );
					pshh.PrinterStatus.ServiceReq       = Common.getDBBit( reader, "psh_serviceReq" );
					pshh.PrinterStatus.Offline          = Common.getDBBit( reader, "psh_offline" );
					pshh.PrinterStatus.PaperJam         = Common.getDBBit( reader, "psh_paperJam" );
					pshh.PrinterStatus.DoorOpen         = Common.getDBBit( reader, "psh_doorOpen" );
					pshh.PrinterStatus.NoToner          = Common.getDBBit( reader, "psh_noToner" );
					pshh.PrinterStatus.LowToner         = Common.getDBBit( reader, "psh_lowToner" );
					pshh.PrinterStatus.NoPaper          = Common.getDBBit( reader, "psh_noPaper" );
					pshh.PrinterStatus.LowPaper         = Common.getDBBit( reader, "psh_lowPaper" );
					pshh.PrinterStatus.OverduePreventMaint = Common.getDBBit( reader, "psh_overduePreventMaint" );
					pshh.PrinterStatus.InputTrayEmpty   = Common.getDBBit( reader, "psh_inputTrayEmpty" );
					pshh.PrinterStatus.OutputFull       = Common.getDBBit( reader, "psh_outputFull" );
					pshh.PrinterStatus.OutputNearFull   = Common.getDBBit( reader, "psh_outputNearFull" );
					pshh.PrinterStatus.MarkerSupplyMissing = Common.getDBBit( reader, "psh_markerSupplyMissing" );
					pshh.PrinterStatus.OutputTrayMissing = Common.getDBBit( reader, "psh_outputTrayMissing" );
					pshh.PrinterStatus.InputTrayMissing = Common.getDBBit( reader, "psh_inputTrayMissing" );
					pshh.PrinterStatus.Unspecified      = Common.getDBBit( reader, "psh_unspecified" );
					pshh.PrinterStatus.UpAndRunning     = Common.getDBBit( reader, "psh_upAndRunning" );
					pshh.PrinterStatus.Warning          = Common.getDBBit( reader, "psh_warning" );
					pshh.PrinterStatus.Testing          = Common.getDBBit( reader, "psh_testing" );
					pshh.PrinterStatus.Error            = Common.getDBBit( reader, "psh_error" );
					pshh.PrinterStatus.Printing         = Common.getDBBit( reader, "psh_printing" );
					pshh.PrinterStatus.WarmingUp        = Common.getDBBit( reader, "psh_warmingUp" );
					pshh.PrinterStatus.NoResponse       = Common.getDBBit( reader, "psh_noResponse" );
					pshh.PrinterStatus.UnspecWarn       = Common.getDBBit( reader, "psh_unspecWarn" );
					pshh.PrinterStatus.UnspecError      = Common.getDBBit( reader, "psh_unspecError" );
					pshh.PrinterStatus.OfflineOnly      = Common.getDBBit( reader, "psh_offlineOnly" );
					pshh.PrinterStatus.OfflineServiceReq = Common.getDBBit( reader, "psh_offlineServiceReq" );
					pshh.PrinterStatus.TechDispatchReq  = Common.getDBBit( reader, "psh_techDispatchReq" );
					pshh.PrinterStatus.SuppliesStatusID = Common.getDBInt64( reader, "psh_suppliesStatusID" );
					pshhList.Add( pshh );
				}
			}
			return pshhList;
		}
		//-----------------------------------------------------------------------
		// MarkEntriesAsExported
		//-----------------------------------------------------------------------
		public void MarkEntriesAsExported( List<int> entryIDs )
		{
			// Marking is a separate call from fetching, so entries fetched but never marked will
			// be offered again by GetEntriesForExport.
			PrinterStatusHistoryDB psh = new PrinterStatusHistoryDB( GlobalSettings.getInstance().Dsn );
			psh.MarkEntriesAsExported( entryIDs );
		}
		#endregion
	}
}
