using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="IPXServers"/> entity.
	/// </summary>
	[Serializable]
	public enum IPXServersColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The ServerName Column.</summary>
		[EnumTextValue(@"ServerName")]
		[ColumnEnum(@"ServerName", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 64)]
		ServerName = 2,
		/// <summary>The IPXNetwork Column.</summary>
		[EnumTextValue(@"IPXNetwork")]
		[ColumnEnum(@"IPXNetwork", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 10)]
		IPXNetwork = 3,
		/// <summary>The IPXNetworkInternal Column.</summary>
		[EnumTextValue(@"IPXNetworkInternal")]
		[ColumnEnum(@"IPXNetworkInternal", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 10)]
		IPXNetworkInternal = 4,
		/// <summary>The IPXAddress Column.</summary>
		[EnumTextValue(@"IPXAddress")]
		[ColumnEnum(@"IPXAddress", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 16)]
		IPXAddress = 5,
		/// <summary>The HopCount Column.</summary>
		[EnumTextValue(@"HopCount")]
		[ColumnEnum(@"HopCount", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		HopCount = 6,
		/// <summary>The AutoAdd Column.</summary>
		[EnumTextValue(@"AutoAdd")]
		[ColumnEnum(@"AutoAdd", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		AutoAdd = 7,
		/// <summary>The ManualAdd Column.</summary>
		[EnumTextValue(@"ManualAdd")]
		[ColumnEnum(@"ManualAdd", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		ManualAdd = 8,
		/// <summary>The SelectedSvr Column.</summary>
		[EnumTextValue(@"SelectedSvr")]
		[ColumnEnum(@"SelectedSvr", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		SelectedSvr = 9,
		/// <summary>The SelectedAdd Column.</summary>
		[EnumTextValue(@"SelectedAdd")]
		[ColumnEnum(@"SelectedAdd", typeof(System.Boolean), System.Data.DbType.Boolean, false, false, false)]
		SelectedAdd = 10,
	}
}
