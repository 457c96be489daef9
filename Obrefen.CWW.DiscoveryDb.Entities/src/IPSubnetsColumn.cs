using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="IPSubnets"/> entity.
	/// </summary>
	[Serializable]
	public enum IPSubnetsColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The AddressInt Column.</summary>
		[EnumTextValue(@"AddressInt")]
		[ColumnEnum(@"AddressInt", typeof(System.Int64), System.Data.DbType.Int64, false, false, false)]
		AddressInt = 2,
		/// <summary>The Address Column.</summary>
		[EnumTextValue(@"Address")]
		[ColumnEnum(@"Address", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 16)]
		Address = 3,
		/// <summary>The Mask Column.</summary>
		[EnumTextValue(@"Mask")]
		[ColumnEnum(@"Mask", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 16)]
		Mask = 4,
		/// <summary>The Hopcount Column.</summary>
		[EnumTextValue(@"Hopcount")]
		[ColumnEnum(@"Hopcount", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		Hopcount = 5,
	}
}
