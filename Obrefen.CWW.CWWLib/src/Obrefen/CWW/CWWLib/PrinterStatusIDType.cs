using System;
using Obrefen.CWW.Discovery.ConfigSet;


namespace Obrefen.CWW.CWWLib
{
   #region PrinterStatusIDType enumeration
   
	///<summary>
	/// The different printer states. Used for displaying printers in Proxy(Monitor) Window.
	///</summary>
	[Flags]
	[System.Runtime.InteropServices.ComVisible(false)]
    public enum PrinterStatusIDType : ulong
	{
		/// <summary>
		/// The first 16 bits mirror IPrinterStatus, so their values must stay in step with it.
		/// </summary>
		[CwwEnumField("SDE_INTERVENTION_REQUIRED", AddText = "[1]", CWWPro = false)]
		ServiceReq	    		= 0x00000001,	// first 16 bits to be synchronized with IPrinterStatus
		[CwwEnumField("SDE_OFFLINE", CWWPro = false)]
		Offline						= 0x00000002,
		[CwwEnumField("SDE_PAPER_JAMMED", CWWPro = false)]
		PaperJam						= 0x00000004,
		[CwwEnumField("SDE_DOOR_OPEN", CWWPro = false)]
		DoorOpen						= 0x00000008,
		[CwwEnumField("SDE_NO_TONER", CWWPro = false)]
		NoToner						= 0x00000010,
		[CwwEnumField("SDE_TONER_LOW", CWWPro = false)]
		TonerLow						= 0x00000020,
		[CwwEnumField("SDE_OUT_OF_PAPER", CWWPro = false)]
		NoPaper						= 0x00000040,
		[CwwEnumField("SDE_LOW_PAPER", CWWPro = false)]
		LowPaper						= 0x00000080,
		/// <summary>
		/// Bit 0x100 is left unused, so OverduePreventMaint jumps from 0x80 to 0x200.
		/// </summary>
		[CwwEnumField("SDE_OVERDUE_PREVENTATIVE_MAINT", AddText = "[1]", CWWPro = false)]
		OverduePreventMaint      = 0x00000200,

		[CwwEnumField("SDE_INPUT_TRAY_EMPTY", AddText = "[1]", CWWPro = false)]
		InputTrayEmpty				= 0x00000400,
		[CwwEnumField("SDE_OUTPUT_BIN_FULL", AddText = "[1]", CWWPro = false)]
		OutputFull					= 0x00000800,
		[CwwEnumField("SDE_OUTPUT_BIN_NEAR", AddText = "[1]", CWWPro = false)]
		OutputNearFull				= 0x00001000,
		[CwwEnumField("SDE_MARKER_SUPPLY_MISSING", AddText = "[1]", CWWPro = false)]
		MarkerSupplyMissing			= 0x00002000,
		[CwwEnumField("SDE_OUTPUT_TRAY_MISSING", AddText = "[1]", CWWPro = false)]
		OutputTrayMissing			= 0x00004000,
		[CwwEnumField("SDE_INPUT_TRAY_MISSING", AddText = "[1]", CWWPro = false)]
		InputTrayMissing			= 0x00008000,	// first 16 bits to be synchronized with IPrinterStatus
		
		/// <summary>
		/// Flags with an empty resource key and NotAlertable show no alert text and raise no alert.
		/// </summary>
		[CwwEnumField("", NotAlertable = true, CWWPro = false)]
		Unspecified					= 0x00010000,	// (Additional Info: String TXT)

		[CwwEnumField("SDE_UP_AND_RUNNING", NotAlertable = true, CWWPro = false)]
		UpAndRunning				= 0x00020000,
		[CwwEnumField("", NotAlertable = true, CWWPro = false)]
		Warning						= 0x00040000,	// (Additional Info: predefined String ID)
		[CwwEnumField("", NotAlertable = true, CWWPro = false)]
		Testing						= 0x00080000,	
		[CwwEnumField("", NotAlertable = true, CWWPro = false)]
		Error						= 0x00100000,	// (Additional Info: predefined String ID)
	
        /// <summary>
        /// Bits 0x00200000 to 0x00800000 are left unused.
        /// </summary>
        [CwwEnumField("", NotAlertable = true, CWWPro = false)]
        Printing						= 0x01000000,	// for print engine
        [CwwEnumField("", NotAlertable = true, CWWPro = false)]
        WarmingUp = 0x02000000,	// for print engine

		[CwwEnumField("SDE_NO_ANSWER_FROM", CWWPro = false)]
		NoResponse					= 0x04000000,
		[CwwEnumField("SDE_NONCOMPLIANT_WARNING_RECEIVED", CWWPro = false)]
		UnspecWarn					= 0x08000000,
		[CwwEnumField("SDE_NONCOMPLIANT_ERROR_RECEIVED", CWWPro = false)]
		UnspecError					= 0x10000000,
		/// <summary>
		/// OfflineServiceReq at 0x40000000 is the last value that fits in 31 bits, so the queue
		/// flags below need the ulong base type.
		/// </summary>
		[CwwEnumField("SDE_OFFLINE_ONLY", CWWPro = false)]
		OfflineOnly					= 0x20000000,
		[CwwEnumField("SDE_OFFLINE_INTERVENTION_REQUIRED", CWWPro = false)]
		OfflineServiceReq    		= 0x40000000,

		//Queue States
		[CwwEnumField("SDE_DIRECT_PRINTER_PAUSED", AddText = "[1]", CWWPro = true)]
		QueuePaused      	  = 0x000080000000,
		/// <summary>
		/// Queue states are marked CWWPro = true, unlike the device states above.
		/// </summary>
		[CwwEnumField("", NotAlertable = true, CWWPro = true)]
		QueueDeletingJob   = 0x000100000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_MANUAL", CWWPro = true)]
		QueueManualFeed    = 0x000200000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_PAPER", CWWPro = true)]
		QueuePaperProblem  = 0x000400000000,
		[CwwEnumField("", NotAlertable = true, CWWPro = true)]
		QueueIOActive      = 0x000800000000,
		[CwwEnumField("", NotAlertable = true, CWWPro = true)]
		QueueBusy          = 0x001000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_WAITING", CWWPro = true)]
		QueueWaiting       = 0x002000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_INITIALIZING", CWWPro = true)]
		QueueInitializing  = 0x004000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_PAGE", CWWPro = true)]
		QueuePagePunt      = 0x008000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_USER", CWWPro = true)]
		QueueIntervention  = 0x010000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_OUT", CWWPro = true)]
		QueueNoMemory      = 0x020000000000,
		[CwwEnumField("SDE_DIRECT_PRINTER_ACCESS", CWWPro = true)]
		QueueAccessDenied  = 0x040000000000,
		/// <summary>
		/// AddText here is "[2]" where other flags use "[1]".
		/// </summary>
		[CwwEnumField("SDE_TECHNICIAN_DISPATCH_REQUIRED", AddText = "[2]", CWWPro = true)]
		TechDispatchReq	= 0x080000000000,

		//Other states
		[CwwEnumField("", NotAlertable = true, CWWPro = false)]
		AlertExpression			= 0x100000000000,

		/// <summary>
		/// This is the highest bit in use, 0x200000000000, which is bit 45.
		/// </summary>
		[CwwEnumField("SDE_SNMP_ACCESS_DENIED", CWWPro = true)]
		SnmpAccessDenied             = 0x200000000000,
		// States read and set by the alert and notify-profile code (storage failure, forced upgrade
		// from a training-level-5 alert, a DSC jam); PrinterDown is the top bit the flag loops run to.
		StorageFails                 = 0x400000000000,
		PRINTER_STATUS_FORCED_UPGRADE = 0x800000000000,
		PRINTER_STATUS_JAMMED        = 0x1000000000000,
		PrinterDown                  = 0x2000000000000,
		// the troubleshooting page's name for the no-response (communication error) state
		COMM_ERROR = NoResponse,
		// the status assignGroupDiscovery gives a device it adds undiscovered: status unknown (SDE_STATUS_UNKNOWN_PRINTER)
		PrinterIconQuestionMark = Unspecified,
	}
	#endregion
}
