using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="ModelCapability"/> entity.
	/// </summary>
	[Serializable]
	public enum ModelCapabilityColumn
	{
		/// <summary>The ModelCapabilityID Column.</summary>
		[EnumTextValue(@"ModelCapabilityID")]
		[ColumnEnum(@"ModelCapabilityID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		ModelCapabilityID = 1,
		/// <summary>The Name Column.</summary>
		[EnumTextValue(@"Name")]
		[ColumnEnum(@"Name", typeof(System.String), System.Data.DbType.String, false, false, false, 128)]
		Name = 2,
		/// <summary>The TypeEnumID Column.</summary>
		[EnumTextValue(@"TypeEnumID")]
		[ColumnEnum(@"TypeEnumID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		TypeEnumID = 3,
	}
}
