using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PrtMarkerColorantTable"/> entity.
	/// </summary>
	[Serializable]
	public enum PrtMarkerColorantTableColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The DiscoveryDataFK Column.</summary>
		[EnumTextValue(@"DiscoveryDataFK")]
		[ColumnEnum(@"DiscoveryDataFK", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		DiscoveryDataFK = 2,
		/// <summary>The PrtMarkerColorantIndex Column.</summary>
		[EnumTextValue(@"PrtMarkerColorantIndex")]
		[ColumnEnum(@"PrtMarkerColorantIndex", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		PrtMarkerColorantIndex = 3,
		/// <summary>The PrtMarkerColorantValue Column.</summary>
		[EnumTextValue(@"PrtMarkerColorantValue")]
		[ColumnEnum(@"PrtMarkerColorantValue", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		PrtMarkerColorantValue = 4,
	}
}
