using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PrinterAdmin"/> entity.
	/// </summary>
	[Serializable]
	public enum PrinterAdminColumn
	{
		/// <summary>The primaryKey Column.</summary>
		[EnumTextValue(@"primaryKey")]
		[ColumnEnum(@"primaryKey", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PrimaryKey = 1,
		/// <summary>The AdminName Column.</summary>
		[EnumTextValue(@"AdminName")]
		[ColumnEnum(@"AdminName", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		AdminName = 2,
		/// <summary>The AdminPassword Column.</summary>
		[EnumTextValue(@"AdminPassword")]
		[ColumnEnum(@"AdminPassword", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		AdminPassword = 3,
	}
}
