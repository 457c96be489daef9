#region Using Directives

using System;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;

#endregion Using Directives

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is used to filter the 'ProtocolSupportedSysObjectIDs' table.
	/// It contains methods to filter results from the table.
	/// </summary>
	[CLSCompliant(true)]
	public class ProtocolSupportedSysObjectIDsFilterBuilder : SqlFilterBuilder<ProtocolSupportedSysObjectIDsColumn>
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolSupportedSysObjectIDsFilterBuilder"/> class.
		/// </summary>
		public ProtocolSupportedSysObjectIDsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolSupportedSysObjectIDsFilterBuilder"/> class.
		/// </summary>
		public ProtocolSupportedSysObjectIDsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ProtocolSupportedSysObjectIDsFilterBuilder"/> class.
		/// </summary>
		public ProtocolSupportedSysObjectIDsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

#endregion
	} // End Class
} // End namespace
