using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="Model"/> entity.
	/// </summary>
	[Serializable]
	public enum ModelColumn
	{
		/// <summary>The ModelID Column.</summary>
		[EnumTextValue(@"ModelID")]
		[ColumnEnum(@"ModelID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		ModelID = 1,
		/// <summary>The SysObjectID Column.</summary>
		[EnumTextValue(@"SysObjectID")]
		[ColumnEnum(@"SysObjectID", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		SysObjectID = 2,
		/// <summary>The Description Column.</summary>
		[EnumTextValue(@"Description")]
		[ColumnEnum(@"Description", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		Description = 3,
	}
}
