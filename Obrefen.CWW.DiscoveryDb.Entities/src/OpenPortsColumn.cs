using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="OpenPorts"/> entity.
	/// </summary>
	[Serializable]
	public enum OpenPortsColumn
	{
		/// <summary>The DiscoveryDataID Column.</summary>
		[EnumTextValue(@"DiscoveryDataID")]
		[ColumnEnum(@"DiscoveryDataID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DiscoveryDataID = 1,
		/// <summary>The PortNumber Column.</summary>
		[EnumTextValue(@"PortNumber")]
		[ColumnEnum(@"PortNumber", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PortNumber = 2,
		/// <summary>The PortTypeEnumID Column.</summary>
		[EnumTextValue(@"PortTypeEnumID")]
		[ColumnEnum(@"PortTypeEnumID", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		PortTypeEnumID = 3,
	}
}
