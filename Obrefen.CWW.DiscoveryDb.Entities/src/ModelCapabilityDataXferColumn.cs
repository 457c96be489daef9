using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="ModelCapabilityDataXfer"/> entity.
	/// </summary>
	[Serializable]
	public enum ModelCapabilityDataXferColumn
	{
		/// <summary>The ModelCapabilityDataXferID Column.</summary>
		[EnumTextValue(@"ModelCapabilityDataXferID")]
		[ColumnEnum(@"ModelCapabilityDataXferID", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		ModelCapabilityDataXferID = 1,
		/// <summary>The ModelCapabilityID Column.</summary>
		[EnumTextValue(@"ModelCapabilityID")]
		[ColumnEnum(@"ModelCapabilityID", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		ModelCapabilityID = 2,
		/// <summary>The Operation Column.</summary>
		[EnumTextValue(@"Operation")]
		[ColumnEnum(@"Operation", typeof(System.String), System.Data.DbType.String, false, false, true, 50)]
		Operation = 3,
		/// <summary>The SNMPOperation Column.</summary>
		[EnumTextValue(@"SNMPOperation")]
		[ColumnEnum(@"SNMPOperation", typeof(System.String), System.Data.DbType.String, false, false, true, 50)]
		SNMPOperation = 4,
	}
}
