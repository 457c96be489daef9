namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Trap kinds a trap client of an Obrefen, Talrira workstation, Sun, HP or generic device is
	/// registered for: a bit set, one bit each, in the order Common.getTrapsTypeString lists them.
	/// </summary>
	public enum TrapsType
	{
		ColdStart = 1,
		Invalid = 2,
		Alert = 4,
		JobMonitoring = 8,
		WarmStart = 16,
		LinkUp = 32,
		LinkDown = 64,
		AuthFailure = 128,
		UnknownTraps = 256
	}

	/// <summary>
	/// The single trap setting of a Canon trap client; Common.getTrapsTypeString compares it for
	/// equality.
	/// </summary>
	public enum trapsTypeCanon
	{
		AlertTable = 1,
		All = 2,
		AsyncPeripheralStatus = 3,
		ProPRIETARYpml = 4
	}

	/// <summary>
	/// Trap kinds of a Kyocera trap client: a bit set, one bit each, as Common.getTrapsTypeString
	/// tests them.
	/// </summary>
	public enum trapsTypeKyocera
	{
		CoverOpen = 1,
		DiskError = 2,
		LoadPaper = 4,
		Offline = 8,
		OutPutHopperFull = 16,
		PageComplex = 32,
		PaperJam = 64,
		PrinterMIB = 128,
		ServiceReq = 256,
		TonerLow = 512
	}

	/// <summary>
	/// The single severity filter of a Brivotix trap client; Common.getTrapsTypeString compares it
	/// for equality.
	/// </summary>
	public enum trapsTypeBrivotix
	{
		PassEverthing = 1,
		FatalHigherThan = 2,
		HigherThan = 3,
		InfoHigherThan = 4,
		NonFatalHigherThan = 5,
		WarningHigherThan = 6
	}

	/// <summary>
	/// Trap kinds of an EFI trap client: a bit set, as Common.getTrapsTypeString tests them.
	/// </summary>
	public enum trapsTypeEFI
	{
		ColdStart = 1,
		PrinterAlert = 2,
		Alert = 4
	}

	/// <summary>
	/// Web server values stored in p_webEnabled and shown by Common.getStringForWebServer: -1 not
	/// known, 0 and -2 no web server (as DeviceFacade.WebServerValues reads them), a positive value
	/// (the HTTP port) the device's embedded web server.
	/// </summary>
	public class XrxWebServers
	{
		public enum Type
		{
			Unknown = -1,
			None = 0,
			MicrosoftIIS = -2,
			ObrefenEmbedded = 1
		}
	}

	/// <summary>
	/// A device's allow-feature-installation value (an SNMP TruthValue: 1 true, 2 false), shown by
	/// Common.getFeatureInstallation.
	/// </summary>
	public enum TelemetricsType
	{
		Enabled = 1,
		Disabled = 2
	}

	/// <summary>
	/// Automatic meter communication mode held in gs_automaticMeteringMode next to enumAMRMode's
	/// 1 (enabled), 2 (disabled for now) and 3 (disabled): in client-initiated mode the devices'
	/// edge clients start the communication, so Common.IsEdgeCommunicationInProgress counts none.
	/// </summary>
	public enum AutomatedMeterCommunication
	{
		Client_Initiated = 4
	}
}
