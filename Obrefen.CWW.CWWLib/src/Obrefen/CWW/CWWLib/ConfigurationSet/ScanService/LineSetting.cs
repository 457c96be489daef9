namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// The embedded fax line's ring volume as a configuration set stores it
	/// (EmbeddedFax.IncomingRingVolumeValue / OutgoingRingVolumeValue; ScanServiceManager hands
	/// the number to the device as its RingVolume). The fax volume control offers these four.
	/// </summary>
	public enum LineSetting
	{
		// names from the web pages; numbers not among the files
		Off = 0,
		Low = 1,
		Medium = 2,
		High = 3
	}
}
