using System;
using System.Data.Common;
using System.ComponentModel;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.SqlCe;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Data.SqlCeClient
{
	/// <summary>
	/// This class is the SqlCe Compact specific implementation of the <see cref="SqlMethodSettingsSweepSettingsProviderBase"/> class.
	/// </summary>
	[DataObject, CLSCompliant(true)]
	public class SqlMethodSettingsSweepSettingsProvider : SqlMethodSettingsSweepSettingsProviderBase
	{
		#region Constructors
		/// <summary>
		/// Creates a new <see cref="SqlMethodSettingsSweepSettingsProvider"/> instance.
		/// </summary>
		public SqlMethodSettingsSweepSettingsProvider( string connectionString, bool useStoredProcedure, string providerInvariantName )
			: base(connectionString, useStoredProcedure, providerInvariantName)
		{
		}
		#endregion	
	}
}
