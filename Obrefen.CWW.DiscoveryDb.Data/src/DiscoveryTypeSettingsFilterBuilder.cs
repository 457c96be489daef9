using System;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

#region Obrefen.CWW.DiscoveryDb namespaces
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
#endregion


namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	#region DiscoveryTypeSettingsFilterBuilder
	
	/// <summary>
	/// This class is used to build filters that
	/// are constructed with a SqlFilterBuilder,
	///  It also suppors the And, Or Operands.   
	/// </summary>
	[CLSCompliant(true)]
	public class DiscoveryTypeSettingsFilterBuilder : SqlFilterBuilder<DiscoveryTypeSettingsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsFilterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsFilterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsFilterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	
	} // End Class

	#endregion

} // end namespace
