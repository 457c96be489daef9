using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// Printer2 interface class 
	/// </summary>
	public interface IPrinter2
	{
        #region Properties
		/// <summary>
		/// No XmlAttribute appears here, so an XmlSerializer writes these members as child
		/// elements, not attributes.
		/// </summary>
		[DataMember]
        bool IsNew { get; set;}
		[DataMember]
		int p2_printerID { get; set;}
		[DataMember]
		int p2_discoveryProtocol { get; set;}
		[DataMember]
		int p2_IPAddressSource { get; set;}
		/// <summary>
		/// Each long meter is paired with the int Unit member after it; reading a count without its
		/// unit gives the wrong quantity, so keep the two together when adding or removing meters.
		/// </summary>
		[DataMember]
		long p2_largePageCount { get; set;}
		[DataMember]
		int p2_largePageCountUnit { get; set;}
		[DataMember]
		long p2_largePageCountMono { get; set;}
		[DataMember]
		int p2_largePageCountMonoUnit { get; set;}
		[DataMember]
		long p2_largePageCountColor { get; set;}
		[DataMember]
		int p2_largePageCountColorUnit { get; set;}
		[DataMember]
		long p2_largeCopyCountMono { get; set;}
		[DataMember]
		int p2_largeCopyCountMonoUnit { get; set;}
		[DataMember]
		long p2_largeCopyCountColor { get; set;}
		[DataMember]
		int p2_largeCopyCountColorUnit { get; set;}
		[DataMember]
		long p2_largePrintCountMono { get; set;}
		[DataMember]
		int p2_largePrintCountMonoUnit { get; set;}
		[DataMember]
		long p2_largePrintCountColor { get; set;}
		[DataMember]
		int p2_largePrintCountColorUnit { get; set;}
		[DataMember]
		long p2_largeAnalogFaxCount { get; set;}
		[DataMember]
		int p2_largeAnalogFaxCountUnit { get; set;}
		/// <summary>
		/// Members prefixed p2_ key on p2_printerID, the same int id used as PrinterID in the other
		/// device contracts.
		/// </summary>
		[DataMember]
		int p2_DayLightSavingsValue { get; set;}
		[DataMember]
		int p2_DevUNCOffsetEnum { get; set;}
		[DataMember]
		long p2_suppliesStatusMask { get; set;}
		[DataMember]
		int p2_sslEnabled { get; set;}
		[DataMember]
		long p2_SheetCount { get; set;}
		[DataMember]
		int p2_SheetCountUnit { get; set;}
		[DataMember]
		long p2_FaxImpressions { get; set;}
		[DataMember]
		int p2_FaxImpressionsUnit { get; set;}
		[DataMember]
		long p2_FaxImagesReceived { get; set;}
		[DataMember]
		int p2_FaxImagesReceivedUnit { get; set;}
		[DataMember]
		long p2_EmbeddedFaxImpressions { get; set;}
		[DataMember]
		int p2_EmbeddedFaxImpressionsUnit { get; set;}
		[DataMember]
		long p2_EmbeddedFaxImagesReceived { get; set;}
		[DataMember]
		int p2_EmbeddedFaxImagesReceivedUnit { get; set;}
		[DataMember]
		long p2_EmbeddedFax2SidedSheets { get; set;}
		[DataMember]
		int p2_EmbeddedFax2SidedSheetsUnit { get; set;}
		[DataMember]
		long p2_ServerFaxImagesReceived { get; set;}
		[DataMember]
		int p2_ServerFaxImagesReceivedUnit { get; set;}
		[DataMember]
		long p2_ServerFaxImpressions { get; set;}
		[DataMember]
		int p2_ServerFaxImpressionsUnit { get; set;}
		[DataMember]
		long p2_InternetFaxImagesReceived { get; set;}
		[DataMember]
		int p2_InternetFaxImagesReceivedUnit { get; set;}
		[DataMember]
		long p2_InternetFaxImpressions { get; set;}
		[DataMember]
		int p2_InternetFaxImpressionsUnit { get; set;}
		[DataMember]
		long p2_ScannedImagesStored { get; set;}
		[DataMember]
		int p2_ScannedImagesStoredUnit { get; set;}
		/// <summary>
		/// Address members are strings, and an empty or null value passes through serialization as
		/// is.
		/// </summary>
		[DataMember]
		string p2_IPv4 { get; set;}
		[DataMember]
		string p2_IPv6 { get; set;}
		[DataMember]
		string p2_LastKnownIPv6 { get; set;}
		/// <summary>
		/// An int prefix length, kept apart from p2_IPv6NetworkAddress.
		/// </summary>
		[DataMember]
		int p2_IPv6Prefix { get; set;}
		[DataMember]
		string p2_IPv6NetworkAddress { get; set;}
		[DataMember]
		int p2_firmWareUpgradeEnabled { get; set;}
		[DataMember]
		bool p2_IPv6AddressChanged { get; set;}
		/// <summary>
		/// DateTime is a value type, so an unread date goes out as DateTime.MinValue, not null.
		/// </summary>
		[DataMember]
		DateTime p2_DetailedMeterReadDate { get; set;}
		[DataMember]
		bool p2_EipEnabled { get; set;}
		/// <summary>
		/// Chargeback prices are doubles and can pick up binary rounding; keep that in mind when
		/// comparing or summing them.
		/// </summary>
		[DataMember]
		double p2_ChargebackPriceMono { get; set;}
		[DataMember]
		double p2_ChargebackPriceColor { get; set;}
		[DataMember]
		long p2_CartridgesUsedCyanCount { get; set;}
		[DataMember]
		int p2_CartridgesUsedCyanUnits { get; set;}
		[DataMember]
		long p2_CartridgesUsedMagentaCount { get; set;}
		[DataMember]
		int p2_CartridgesUsedMagentaUnits { get; set;}
		[DataMember]
		long p2_CartridgesUsedYellowCount { get; set;}
		[DataMember]
		int p2_CartridgesUsedYellowUnits { get; set;}
		[DataMember]
		long p2_CartridgesUsedBlackCount { get; set;}
		[DataMember]
		int p2_CartridgesUsedBlackUnits { get; set;}
		[DataMember]
		long p2_ImpressionsBelowSet { get; set;}
		[DataMember]
		int p2_ImpressionsBelowSetUnits { get; set;}
		[DataMember]
		string p2_ImpressionsBelowSetDescription { get; set;}
		[DataMember]
		long p2_Meter1 { get; set;}
		[DataMember]
		int p2_Meter1Unit { get; set;}
		[DataMember]
		long p2_Meter2 { get; set;}
		[DataMember]
		int p2_Meter2Unit { get; set;}
		[DataMember]
		long p2_Meter3 { get; set;}
		[DataMember]
		int p2_Meter3Unit { get; set;}
		[DataMember]
		long p2_Meter4 { get; set;}
		[DataMember]
		int p2_Meter4Unit { get; set;}
		/// <summary>
		/// The three tiered meters come in two groups, color and plain, and each count has its own
		/// Unit member.
		/// </summary>
		[DataMember]
		long p2_ThreeTieredBlackPlusColorLevel1Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredBlackPlusColorLevel1MeterUnit { get; set;}
		[DataMember]
		long p2_ThreeTieredColorLevel2Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredColorLevel2MeterUnit { get; set;}
		[DataMember]
		long p2_ThreeTieredColorLevel3Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredColorLevel3MeterUnit { get; set;}
		[DataMember]
		long p2_ThreeTieredLevel1Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredLevel1MeterUnit { get; set;}
		[DataMember]
		long p2_ThreeTieredLevel2Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredLevel2MeterUnit { get; set;}
		[DataMember]
		long p2_ThreeTieredLevel3Meter { get; set;}
		[DataMember]
		int p2_ThreeTieredLevel3MeterUnit { get; set;}
		[DataMember]
		int p2_PrintPolicyPlanID { get; set;}
		[DataMember]
		bool p2_DnsReverseLookupSucceeded { get; set;}
		[DataMember]
		bool p2_PrinterRecValue { get; set;}
		[DataMember]
		bool p2_PrintPolicyPlanUseDefault { get; set;}
		/// <summary>
		/// Coverage percentages are longs, so no fractional part survives serialization.
		/// </summary>
		[DataMember]
		long p2_AreaCoveragePercentageCyan { get; set;}
		[DataMember]
		long p2_AreaCoveragePercentageMagenta { get; set;}
		[DataMember]
		long p2_AreaCoveragePercentageYellow { get; set;}
		[DataMember]
		long p2_AreaCoveragePercentageBlack { get; set;}
		[DataMember]
		int p2_RemoteConsolePanelValue { get; set;}
		[DataMember]
		int p2_cloneFileEnabled { get; set;}
        #endregion
	}
	
}
