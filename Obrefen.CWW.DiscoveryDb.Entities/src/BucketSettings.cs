#region Using Directives

using System;
using System.Xml.Serialization;
using System.Security.Cryptography;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents BucketSettings in the DataRepository.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class BucketSettings : BucketSettingsBase
	{
		#region Constructors

		/// <summary>
		/// Creates a new <see cref="BucketSettings"/> instance.
		/// </summary>
		public BucketSettings()
		{}

		#endregion Constructors
	}
}
