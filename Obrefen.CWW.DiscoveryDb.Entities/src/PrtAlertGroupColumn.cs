using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PrtAlertGroup"/> entity.
	/// </summary>
	[Serializable]
	public enum PrtAlertGroupColumn
	{
		/// <summary>The prtAlertGroup Column.</summary>
		[EnumTextValue(@"prtAlertGroup")]
		[ColumnEnum(@"prtAlertGroup", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PrtAlertGroup = 1,
		/// <summary>The prtAlertGroupType Column.</summary>
		[EnumTextValue(@"prtAlertGroupType")]
		[ColumnEnum(@"prtAlertGroupType", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		PrtAlertGroupType = 2,
		/// <summary>The prtAlertGroupDesc Column.</summary>
		[EnumTextValue(@"prtAlertGroupDesc")]
		[ColumnEnum(@"prtAlertGroupDesc", typeof(System.String), System.Data.DbType.AnsiString, false, false, true, 50)]
		PrtAlertGroupDesc = 3,
	}
}
