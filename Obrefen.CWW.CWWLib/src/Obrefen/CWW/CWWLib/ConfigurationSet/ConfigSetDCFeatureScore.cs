namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
	/// <summary>
	/// The device-compliance score ConfigSetDCFeatures.GetDCPropertyScore returns (dcfs_scoreRating), as
	/// SecurityManager reads it: 2 the setting may not be written, 3 the device lacks the feature;
	/// any other score lets the setting go ahead.
	/// </summary>
	public enum ConfigSetDCFeatureScore
	{
		ReadOnly = 2,
		NotSupported = 3
	}

	/// <summary>
	/// The same score as PrinterDefaultManager reads it for the front-panel information field:
	/// 2 an internationalized printer, 3 no score could be had.
	/// </summary>
	public enum DCPropertyScore
	{
		INTERNATIONALIZED = 2,
		COMMUNICATION_ERROR = 3
	}
}
