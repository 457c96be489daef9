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
	#region IPSubnetsParameterBuilder
	
	/// <summary>
	/// 	
	/// </summary>
	[CLSCompliant(true)]
	public class IPSubnetsParameterBuilder : ParameterizedSqlFilterBuilder<IPSubnetsColumn>
	{	
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsParameterBuilder</c> class.
		/// </summary>
		public IPSubnetsParameterBuilder() : base() {}

		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsParameterBuilder</c> class.
		/// </summary>
		public IPSubnetsParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsParameterBuilder</c> class.
		/// </summary>
		public IPSubnetsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) {}
		
		#endregion Constructors
        
	} // End Class
	
	#endregion
} // end namespace
