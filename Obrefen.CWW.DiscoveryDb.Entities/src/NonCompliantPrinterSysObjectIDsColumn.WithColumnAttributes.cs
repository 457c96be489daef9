using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="NonCompliantPrinterSysObjectIDs"/> entity.
	/// </summary>
	[Serializable]
	public enum NonCompliantPrinterSysObjectIDsColumn
	{
		/// <summary>The PrimKey Column.</summary>
		[EnumTextValue(@"PrimKey")]
		[ColumnEnum(@"PrimKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PrimKey = 1,
		/// <summary>The SysObjectID Column.</summary>
		[EnumTextValue(@"SysObjectID")]
		[ColumnEnum(@"SysObjectID", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		SysObjectID = 2,
	}
}
