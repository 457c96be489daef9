using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="MethodSettingsSweepSettings"/> entity.
	/// </summary>
	[Serializable]
	public enum MethodSettingsSweepSettingsColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The MethodPK Column.</summary>
		[EnumTextValue(@"MethodPK")]
		[ColumnEnum(@"MethodPK", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		MethodPK = 2,
		/// <summary>The SweepSettingPK Column.</summary>
		[EnumTextValue(@"SweepSettingPK")]
		[ColumnEnum(@"SweepSettingPK", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		SweepSettingPK = 3,
	}
}
