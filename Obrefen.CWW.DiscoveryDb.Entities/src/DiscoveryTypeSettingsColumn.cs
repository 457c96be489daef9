using System;
using System.Data;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Enumerates all known columns in the
	/// DiscoveryTypeSettings table.
	/// </summary>
	[Serializable]
	public enum DiscoveryTypeSettingsColumn
	{
		/// <summary>
		/// The first flag is set as on other keys, but unlike PrimKey elsewhere the second flag is
		/// false. Numbering still starts at 1.
		/// </summary>
		[EnumTextValue("dt_DiscoveryType" )]
		[ColumnEnum("dt_DiscoveryType", typeof(int), DbType.Int32, true, false, false)]
		Dt_DiscoveryType = 1,

		[EnumTextValue("dt_DiscoveryTypeName" )]
		[ColumnEnum("dt_DiscoveryTypeName", typeof(string), DbType.AnsiString, false, false, false, 50)]
		Dt_DiscoveryTypeName,

		[EnumTextValue("dt_DiscoveryTypeMaxAvailable" )]
		[ColumnEnum("dt_DiscoveryTypeMaxAvailable", typeof(int), DbType.Int32, false, false, false)]
		Dt_DiscoveryTypeMaxAvailable
	}
}
