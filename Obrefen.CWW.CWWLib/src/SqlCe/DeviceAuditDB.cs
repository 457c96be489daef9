using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using Obrefen.GALDELOR.RemoteDeviceManagement;

namespace Obrefen.CWW.CWWLib.SqlCe
{
	/// <summary>
	/// Device audit store that never touches the database: reads return empty results and writes
	/// are dropped.
	/// </summary>
	internal class DeviceAuditDB : BaseDB, IDeviceAuditDB
	{
		public DeviceAuditDB(string Dsn)
			: base(Dsn)
		{
		}

		/// <summary>
		/// Always a new empty list, so callers see a printer with no audit history.
		/// </summary>
		public List<DeviceAuditLog> Get(int printerID)
		{
			return new List<DeviceAuditLog>();
		}

		public List<DeviceAuditLog> Get(Guid printerUUID)
		{
			return new List<DeviceAuditLog>();
		}

		/// <summary>
		/// Returns a default-constructed entry rather than null, so a null check cannot tell
		/// whether a match exists.
		/// </summary>
		public DeviceAuditLog Get(Guid printerUUID, AuditActionTypes actionType)
		{
			return new DeviceAuditLog();
		}

		/// <summary>
		/// Discards the entry; nothing is saved.
		/// </summary>
		public void Save(DeviceAuditLog entry)
		{
		}
	}
}
