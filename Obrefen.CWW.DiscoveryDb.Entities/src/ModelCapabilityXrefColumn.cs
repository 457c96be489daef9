using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="ModelCapabilityXref"/> entity.
	/// </summary>
	[Serializable]
	public enum ModelCapabilityXrefColumn
	{
		/// <summary>The ModelID Column.</summary>
		[EnumTextValue(@"ModelID")]
		[ColumnEnum(@"ModelID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		ModelID = 1,
		/// <summary>The ModelCapabilityDataXferID Column.</summary>
		[EnumTextValue(@"ModelCapabilityDataXferID")]
		[ColumnEnum(@"ModelCapabilityDataXferID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		ModelCapabilityDataXferID = 2,
	}
}
