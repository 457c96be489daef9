using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// ExclusionSettings table.
	/// </summary>
	[Serializable]
	public enum ExclusionSettingsColumn
	{
		[EnumTextValue("PrimKey")]
		[ColumnEnum("PrimKey", typeof(int), DbType.Int32, true, true, false)]
		PrimKey = 1,

		[EnumTextValue("ExcludeType" )]
		[ColumnEnum("ExcludeType", typeof(int), DbType.Int32, false, false, false)]
		ExcludeType,

		/// <summary>
		/// This is the binary form of the start address, kept alongside its text in StartAddr.
		/// </summary>
		[EnumTextValue("StartAddrInt" )]
		[ColumnEnum("StartAddrInt", typeof(byte[]), DbType.Binary, false, false, false)]
		StartAddrInt,

		/// <summary>
		/// StartAddr and EndAddr allow 39 characters, enough for full IPv6 text. Mask allows only
		/// 15, the dotted IPv4 width, and IPv6Prefix is a separate int column.
		/// </summary>
		[EnumTextValue("StartAddr" )]
		[ColumnEnum("StartAddr", typeof(string), DbType.AnsiString, false, false, false, 39)]
		StartAddr,

		[EnumTextValue("EndAddr" )]
		[ColumnEnum("EndAddr", typeof(string), DbType.AnsiString, false, false, false, 39)]
		EndAddr,

		[EnumTextValue("Mask" )]
		[ColumnEnum("Mask", typeof(string), DbType.AnsiString, false, false, false, 15)]
		Mask,

		[EnumTextValue("DnsName" )]
		[ColumnEnum("DnsName", typeof(string), DbType.String, false, false, false, 255)]
		DnsName,

		[EnumTextValue("Comment" )]
		[ColumnEnum("Comment", typeof(string), DbType.String, false, false, false, 255)]
		Comment,

		[EnumTextValue("IPv6Prefix" )]
		[ColumnEnum("IPv6Prefix", typeof(int), DbType.Int32, false, false, false)]
		IPv6Prefix
	}
}
