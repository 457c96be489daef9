using System;
using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is used to filter the result from Discovery.ComputerDomainStatusStatesProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ComputerDomainStatusStatesFilterBuilder : SqlFilterBuilder<ComputerDomainStatusStatesColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesFilterBuilder"/> class.
		/// </summary>
		public ComputerDomainStatusStatesFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public ComputerDomainStatusStatesFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public ComputerDomainStatusStatesFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class


	/// <summary>
	/// This class is used to filter Parameter Collection the result from Discovery.ComputerDomainStatusStatesProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class ComputerDomainStatusStatesParameterBuilder : ParameterizedSqlFilterBuilder<ComputerDomainStatusStatesColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesParameterBuilder"/> class.
		/// </summary>
		public ComputerDomainStatusStatesParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public ComputerDomainStatusStatesParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public ComputerDomainStatusStatesParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class

} // end namespace
