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
	#region DiscoveryTypeSettingsParameterBuilder
	
	/// <summary>
	/// 	
	/// </summary>
	[CLSCompliant(true)]
	public class DiscoveryTypeSettingsParameterBuilder : ParameterizedSqlFilterBuilder<DiscoveryTypeSettingsColumn>
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsParameterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsParameterBuilder() : base() {}

		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsParameterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		/// <summary>
		/// Initializes a new instance of the <c>DiscoveryTypeSettingsParameterBuilder</c> class.
		/// </summary>
		public DiscoveryTypeSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		
		#endregion Constructors
        
	} // End Class
	
	#endregion
} // end namespace
