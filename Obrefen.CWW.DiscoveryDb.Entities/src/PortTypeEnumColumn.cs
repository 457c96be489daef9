using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="PortTypeEnum"/> entity.
	/// </summary>
	[Serializable]
	public enum PortTypeEnumColumn
	{
		/// <summary>The PortTypeID Column.</summary>
		[EnumTextValue(@"PortTypeID")]
		[ColumnEnum(@"PortTypeID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		PortTypeID = 1,
		/// <summary>The Name Column.</summary>
		[EnumTextValue(@"Name")]
		[ColumnEnum(@"Name", typeof(System.String), System.Data.DbType.AnsiString, false, false, false, 50)]
		Name = 2,
	}
}
