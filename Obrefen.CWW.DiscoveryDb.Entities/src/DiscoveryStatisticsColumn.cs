using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// DiscoveryStatistics table.
	/// </summary>
	[Serializable]
	public enum DiscoveryStatisticsColumn
	{
		/// <summary>
		/// The same numbering rule as the other column enums applies: values start at 1 and each
		/// later member takes the next, so add members only at the end.
		/// </summary>
		[EnumTextValue("PrimKey")]
		[ColumnEnum("PrimKey", typeof(int), DbType.Int32, true, true, false)]
		PrimKey = 1,

		[EnumTextValue("MethodPK")]
		[ColumnEnum("MethodPK", typeof(int), DbType.Int32, false, false, false)]
		MethodPK,

		/// <summary>
		/// StatisticsName uses Unicode DbType.String, up to 255 characters.
		/// </summary>
		[EnumTextValue("StatisticsName" )]
		[ColumnEnum("StatisticsName", typeof(string), DbType.String, false, false, false, 255)]
		StatisticsName,

		[EnumTextValue("IsRunning" )]
		[ColumnEnum("IsRunning", typeof(bool), DbType.Boolean, false, false, false)]
		IsRunning,

		[EnumTextValue("StartDate" )]
		[ColumnEnum("StartDate", typeof(DateTime), DbType.DateTime, false, false, true)]
		StartDate,

		[EnumTextValue("EndDate" )]
		[ColumnEnum("EndDate", typeof(DateTime), DbType.DateTime, false, false, true )]
		EndDate,

		/// <summary>
		/// PercentComplete, StatusCode and all cnt* counters are 32-bit ints.
		/// </summary>
		[EnumTextValue("PercentComplete" )]
		[ColumnEnum("PercentComplete", typeof(int), DbType.Int32, false, false, false )]
		PercentComplete,

		[EnumTextValue("StatusCode" )]
		[ColumnEnum("StatusCode", typeof(int), DbType.Int32, false, false, false )]
		StatusCode,

		[EnumTextValue("cntAttempted" )]
		[ColumnEnum("cntAttempted", typeof(int), DbType.Int32, false, false, false )]
		CntAttempted,

		[EnumTextValue("cntDevicesFound" )]
		[ColumnEnum("cntDevicesFound", typeof(int), DbType.Int32, false, false, false )]
		CntDevicesFound,

		[EnumTextValue("cntNewDevices" )]
		[ColumnEnum("cntNewDevices", typeof(int), DbType.Int32, false, false, false )]
		CntNewDevices,

		[EnumTextValue("cntDevicesChanged" )]
		[ColumnEnum("cntDevicesChanged", typeof(int), DbType.Int32, false, false, false )]
		CntDevicesChanged,

		[EnumTextValue("cntPrintersFound" )]
		[ColumnEnum("cntPrintersFound", typeof(int), DbType.Int32, false, false, false )]
		CntPrintersFound,

		[EnumTextValue("cntNewPrinters" )]
		[ColumnEnum("cntNewPrinters", typeof(int), DbType.Int32, false, false, false )]
		CntNewPrinters,

		[EnumTextValue("cntPrinterChanged" )]
		[ColumnEnum("cntPrinterChanged", typeof(int), DbType.Int32, false, false, false )]
		CntPrinterChanged,

		[EnumTextValue("cntNewComputers" )]
		[ColumnEnum("cntNewComputers", typeof(int), DbType.Int32, false, false, false )]
		CntNewComputers,

		[EnumTextValue("cntComputersFound" )]
		[ColumnEnum("cntComputersFound", typeof(int), DbType.Int32, false, false, false )]
		CntComputersFound,

		[EnumTextValue("cntBasicComputerFetches" )]
		[ColumnEnum("cntBasicComputerFetches", typeof(int), DbType.Int32, false, false, false )]
		CntBasicComputerFetches,

		[EnumTextValue("cntDetailedComputerFetches" )]
		[ColumnEnum("cntDetailedComputerFetches", typeof(int), DbType.Int32, false, false, false )]
		CntDetailedComputerFetches,	

		[EnumTextValue("cntSubnetsFound" )]
		[ColumnEnum("cntSubnetsFound", typeof(int), DbType.Int32, false, false, false )]
		CntSubnetsFound,

		[EnumTextValue("cntServersFound" )]
		[ColumnEnum("cntServersFound", typeof(int), DbType.Int32, false, false, false )]
		CntServersFound,

		/// <summary>
		/// AppRequestPrimKey is Int64, although this table's own PrimKey is Int32. It must be read
		/// as long, because unboxing the value as int throws.
		/// </summary>
		[EnumTextValue("AppRequestPrimKey" )]
		[ColumnEnum("AppRequestPrimKey", typeof(long), DbType.Int64, false, false, true)]
		AppRequestPrimKey,

		[EnumTextValue("HopCount" )]
		[ColumnEnum("HopCount", typeof(int), DbType.Int32, false, false, true)]
		HopCount,

		/// <summary>
		/// This is the last member, without a trailing comma. New columns go after it.
		/// </summary>
		[EnumTextValue("cntMacChanges" )]
		[ColumnEnum("cntMacChanges", typeof(int), DbType.Int32, false, false, false )]
		CntMacChanges
	}
}
