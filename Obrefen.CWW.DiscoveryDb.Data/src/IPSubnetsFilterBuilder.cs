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
	#region IPSubnetsFilterBuilder
	
	/// <summary>
	/// This class is used to build filters that
	/// are constructed with a SqlFilterBuilder,
	///  It also suppors the And, Or Operands.   
	/// </summary>
	[CLSCompliant(true)]
	public class IPSubnetsFilterBuilder : SqlFilterBuilder<IPSubnetsColumn>
	{
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsFilterBuilder</c> class.
		/// </summary>
		public IPSubnetsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsFilterBuilder</c> class.
		/// </summary>
		public IPSubnetsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <c>IPSubnetsFilterBuilder</c> class.
		/// </summary>
		public IPSubnetsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	
	} // End Class

	#endregion

} // end namespace
