using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="ModelCapabilityData"/> entity.
	/// </summary>
	[Serializable]
	public enum ModelCapabilityDataColumn
	{
		/// <summary>The ModelCapabilityDataID Column.</summary>
		[EnumTextValue(@"ModelCapabilityDataID")]
		[ColumnEnum(@"ModelCapabilityDataID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		ModelCapabilityDataID = 1,
		/// <summary>The ModelCapabilityDataXferID Column.</summary>
		[EnumTextValue(@"ModelCapabilityDataXferID")]
		[ColumnEnum(@"ModelCapabilityDataXferID", typeof(System.Int32), System.Data.DbType.Int32, false, false, true)]
		ModelCapabilityDataXferID = 2,
		/// <summary>The Value Column.</summary>
		[EnumTextValue(@"Value")]
		[ColumnEnum(@"Value", typeof(System.String), System.Data.DbType.String, false, false, true, 255)]
		Value = 3,
	}
}
