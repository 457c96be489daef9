using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PrtAlertCode"/> entity.
	/// </summary>
	[Serializable]
	public enum PrtAlertCodeColumn
	{
		/// <summary>The prtAlertCode Column.</summary>
		[EnumTextValue(@"prtAlertCode")]
		[ColumnEnum(@"prtAlertCode", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PrtAlertCode = 1,
		/// <summary>The prtAlertCodeType Column.</summary>
		[EnumTextValue(@"prtAlertCodeType")]
		[ColumnEnum(@"prtAlertCodeType", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		PrtAlertCodeType = 2,
		/// <summary>The prtAlertCodeDesc Column.</summary>
		[EnumTextValue(@"prtAlertCodeDesc")]
		[ColumnEnum(@"prtAlertCodeDesc", typeof(System.String), System.Data.DbType.AnsiStringFixedLength, false, false, true, 100)]
		PrtAlertCodeDesc = 3,
	}
}
