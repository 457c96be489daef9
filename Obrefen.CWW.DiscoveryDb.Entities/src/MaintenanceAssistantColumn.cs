using System;
using System.Data;
using System.Data.Common;
using Obrefen.CWW.DiscoveryDb;
using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// An enumeration of all the columns in the <see cref="MaintenanceAssistant"/> entity.
	/// </summary>
	[Serializable]
	public enum MaintenanceAssistantColumn
	{
		/// <summary>The DiscoveryDataFK Column.</summary>
		[EnumTextValue(@"DiscoveryDataFK")]
		[ColumnEnum(@"DiscoveryDataFK", typeof(System.Int32), System.Data.DbType.Int32, true, false, false)]
		DiscoveryDataFK = 1,
		/// <summary>The MaintAssistServiceEnabled Column.</summary>
		[EnumTextValue(@"MaintAssistServiceEnabled")]
		[ColumnEnum(@"MaintAssistServiceEnabled", typeof(System.Int32), System.Data.DbType.Int32, false, false, false)]
		MaintAssistServiceEnabled = 2,
		/// <summary>The FaultLogURI Column.</summary>
		[EnumTextValue(@"FaultLogURI")]
		[ColumnEnum(@"FaultLogURI", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		FaultLogURI = 3,
		/// <summary>The UsageLogURI Column.</summary>
		[EnumTextValue(@"UsageLogURI")]
		[ColumnEnum(@"UsageLogURI", typeof(System.String), System.Data.DbType.String, false, false, false, 255)]
		UsageLogURI = 4,
	}
}
