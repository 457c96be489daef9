namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// How a device's accounting data is fetched (ProtocolSupportedSysObjectIDs.PhaserAccountingDataRetrieveMode,
	/// stored as an int); Device's accounting import tells JBA devices, queried over HTTP, from the rest.
	/// </summary>
	public enum enumPhaserAccountingDataRetrieveMode
	{
		JBA = 1
	}
}
