using System;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// This class represents the ModelCapabilityXref table records.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ModelCapabilityXref : ModelCapabilityXrefBase
	{

		/// <summary>
		///	Initializes a new instance of the <see cref="ModelCapabilityXref"/> class.
		/// </summary>
		public ModelCapabilityXref()
		{
			
		}
	}
}
