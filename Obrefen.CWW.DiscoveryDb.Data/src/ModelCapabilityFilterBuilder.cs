using System;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	#region ModelCapabilityFilterBuilder
	
	/// <summary>
	/// Class that derives from SqlFilterBuilder to build a filter.
	/// </summary>
	[CLSCompliant(true)]
	public class ModelCapabilityFilterBuilder : SqlFilterBuilder<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityFilterBuilder class.
		/// </summary>
		public ModelCapabilityFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityFilterBuilder class.
		/// </summary>
		public ModelCapabilityFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityFilterBuilder class.
		/// </summary>
		public ModelCapabilityFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }

		#endregion Constructors
	}
	#endregion
	
	#region ModelCapabilityParameterBuilder

	/// <summary>
	/// Parameter Filter for the ModelCapability class.
	/// </summary>
	[CLSCompliant(true)]
	public class ModelCapabilityParameterBuilder : ParameterizedSqlFilterBuilder<Obrefen.CWW.DiscoveryDb.Entities.ModelCapabilityColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityParameterBuilder class.
		/// </summary>
		public ModelCapabilityParameterBuilder() : base() { }
		
		/// <summary>
		/// Initializes a new instance of the ModelCapabilityParameterBuilder class.
		/// </summary>
		public ModelCapabilityParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the ModelCapabilityParameterBuilder class.
		/// </summary>
		public ModelCapabilityParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		#endregion Constructors
		
	} // End Class.
	#endregion
	
} // End namespace
