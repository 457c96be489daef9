using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="MethodSettings"/> entity.
	/// </summary>
	[Serializable]
	public enum MethodSettingsColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The MethodName Column.</summary>
		[EnumTextValue(@"MethodName")]
		[ColumnEnum(@"MethodName", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		MethodName = 2,
		/// <summary>The MethodType Column.</summary>
		[EnumTextValue(@"MethodType")]
		[ColumnEnum(@"MethodType", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		MethodType = 3,
		/// <summary>The TypeName Column.</summary>
		[EnumTextValue(@"TypeName")]
		[ColumnEnum(@"TypeName", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 255)]
		TypeName = 4,
		/// <summary>The Retry Column.</summary>
		[EnumTextValue(@"Retry")]
		[ColumnEnum(@"Retry", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Retry = 5,
		/// <summary>The Timeout Column.</summary>
		[EnumTextValue(@"Timeout")]
		[ColumnEnum(@"Timeout", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Timeout = 6,
		/// <summary>The HopCount Column.</summary>
		[EnumTextValue(@"HopCount")]
		[ColumnEnum(@"HopCount", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		HopCount = 7,
		/// <summary>The PrintersAndComputers Column.</summary>
		[EnumTextValue(@"PrintersAndComputers")]
		[ColumnEnum(@"PrintersAndComputers", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		PrintersAndComputers = 8,
		/// <summary>The DetailedCompProp Column.</summary>
		[EnumTextValue(@"DetailedCompProp")]
		[ColumnEnum(@"DetailedCompProp", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		DetailedCompProp = 9,
		/// <summary>The RelyOnSnmpV1Only Column.</summary>
		[EnumTextValue(@"RelyOnSnmpV1Only")]
		[ColumnEnum(@"RelyOnSnmpV1Only", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		RelyOnSnmpV1Only = 10,
		/// <summary>The RelyOnIcmpOnly Column.</summary>
		[EnumTextValue(@"RelyOnIcmpOnly")]
		[ColumnEnum(@"RelyOnIcmpOnly", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		RelyOnIcmpOnly = 11,
		/// <summary>The QueryAllComputerAddr Column.</summary>
		[EnumTextValue(@"QueryAllComputerAddr")]
		[ColumnEnum(@"QueryAllComputerAddr", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		QueryAllComputerAddr = 12,
		/// <summary>The AddAllComputers Column.</summary>
		[EnumTextValue(@"AddAllComputers")]
		[ColumnEnum(@"AddAllComputers", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		AddAllComputers = 13,
		/// <summary>The RegistryScan Column.</summary>
		[EnumTextValue(@"RegistryScan")]
		[ColumnEnum(@"RegistryScan", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		RegistryScan = 14,
		/// <summary>The PortScan Column.</summary>
		[EnumTextValue(@"PortScan")]
		[ColumnEnum(@"PortScan", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		PortScan = 15,
		/// <summary>The IsDiscoveryReadOnly Column.</summary>
		[EnumTextValue(@"IsDiscoveryReadOnly")]
		[ColumnEnum(@"IsDiscoveryReadOnly", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		IsDiscoveryReadOnly = 16,
		/// <summary>The Comment Column.</summary>
		[EnumTextValue(@"Comment")]
		[ColumnEnum(@"Comment", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		Comment = 17,
		/// <summary>The AutoImport Column.</summary>
		[EnumTextValue(@"AutoImport")]
		[ColumnEnum(@"AutoImport", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		AutoImport = 18,
		/// <summary>The ImportUNC Column.</summary>
		[EnumTextValue(@"ImportUNC")]
		[ColumnEnum(@"ImportUNC", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		ImportUNC = 19,
		/// <summary>The ImportDate Column.</summary>
		[EnumTextValue(@"ImportDate")]
		[ColumnEnum(@"ImportDate", typeof(System.DateTime), System.Data.DbType.DateTime, false, false, true)]
		ImportDate = 20,
		/// <summary>The ImportLinesRead Column.</summary>
		[EnumTextValue(@"ImportLinesRead")]
		[ColumnEnum(@"ImportLinesRead", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ImportLinesRead = 21,
		/// <summary>The ImportErrorCode Column.</summary>
		[EnumTextValue(@"ImportErrorCode")]
		[ColumnEnum(@"ImportErrorCode", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ImportErrorCode = 22,
		/// <summary>The ImportErrorString Column.</summary>
		[EnumTextValue(@"ImportErrorString")]
		[ColumnEnum(@"ImportErrorString", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		ImportErrorString = 23,
		/// <summary>The AssociationID Column.</summary>
		[EnumTextValue(@"AssociationID")]
		[ColumnEnum(@"AssociationID", typeof(System.String), System.Data.DbType.String, false, false, true, 50)]
		AssociationID = 24,
		/// <summary>The SkipIcmpPing Column.</summary>
		[EnumTextValue(@"SkipIcmpPing")]
		[ColumnEnum(@"SkipIcmpPing", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		SkipIcmpPing = 25,
	}
}
