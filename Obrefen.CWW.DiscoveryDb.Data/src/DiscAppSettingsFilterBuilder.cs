using System;
using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is used to filter the result from Discovery.DiscAppSettingsProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DiscAppSettingsFilterBuilder : SqlFilterBuilder<DiscAppSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsFilterBuilder"/> class.
		/// </summary>
		public DiscAppSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public DiscAppSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public DiscAppSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class


	/// <summary>
	/// This class is used to filter Parameter Collection the result from Discovery.DiscAppSettingsProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class DiscAppSettingsParameterBuilder : ParameterizedSqlFilterBuilder<DiscAppSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsParameterBuilder"/> class.
		/// </summary>
		public DiscAppSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public DiscAppSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscAppSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public DiscAppSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class

} // end namespace
