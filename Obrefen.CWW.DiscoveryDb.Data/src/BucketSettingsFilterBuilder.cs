using System;
using System.Data.Common;


using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is used to filter the result from Discovery.BucketSettingsProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class BucketSettingsFilterBuilder : SqlFilterBuilder<BucketSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsFilterBuilder"/> class.
		/// </summary>
		public BucketSettingsFilterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public BucketSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsFilterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public BucketSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class


	/// <summary>
	/// This class is used to filter Parameter Collection the result from Discovery.BucketSettingsProviderBase.Find method.
	/// </summary>
	[System.CLSCompliant(true)]
	public class BucketSettingsParameterBuilder : ParameterizedSqlFilterBuilder<BucketSettingsColumn>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsParameterBuilder"/> class.
		/// </summary>
		public BucketSettingsParameterBuilder() : base() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> Ignore case flag </param>
		public BucketSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="BucketSettingsParameterBuilder"/> class.
		/// </summary>
		/// <param name="ignoreCase"> ignore case flag. </param>
		/// <param name="useAnd"> use and  operator. </param>
		public BucketSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
	} //End Class

} // end namespace
