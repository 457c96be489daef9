using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PortScanSettings"/> entity.
	/// </summary>
	[Serializable]
	public enum PortScanSettingsColumn
	{
		/// <summary>The pss_PrimKey Column.</summary>
		[EnumTextValue(@"pss_PrimKey")]
		[ColumnEnum(@"pss_PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Pss_PrimKey = 1,
		/// <summary>The pss_MethodPk Column.</summary>
		[EnumTextValue(@"pss_MethodPk")]
		[ColumnEnum(@"pss_MethodPk", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Pss_MethodPk = 2,
		/// <summary>The pss_Start Column.</summary>
		[EnumTextValue(@"pss_Start")]
		[ColumnEnum(@"pss_Start", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Pss_Start = 3,
		/// <summary>The pss_End Column.</summary>
		[EnumTextValue(@"pss_End")]
		[ColumnEnum(@"pss_End", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Pss_End = 4,
	}
}
