using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="InvalidSerialNumbers"/> entity.
	/// </summary>
	[Serializable]
	public enum InvalidSerialNumbersColumn
	{
		/// <summary>The is_primKey Column.</summary>
		[EnumTextValue(@"is_primKey")]
		[ColumnEnum(@"is_primKey", typeof(System.Int32), System.Data.DbType.Int32, true, true, false)]
		Is_primKey = 1,
		/// <summary>The is_serialNumber Column.</summary>
		[EnumTextValue(@"is_serialNumber")]
		[ColumnEnum(@"is_serialNumber", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		Is_serialNumber = 2,
	}
}
