using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Common;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	/// <summary>
	/// The class provides access to data persisted in the TrapCurrentSettings table.
	/// </summary>
	/// <remarks>
	/// This object is the basis of the CWW Discovery architecture and 
	/// represents a single domain concept that is specific to this application.
	/// Your business objects will share common characteristics as defined here such as:
	/// <list type="bullet">
	/// <item>
	/// <term>Validation</term>
	/// </item>
	/// <item>
	/// <term>Setting Descriptions</term>
	/// </item>
	/// <item>
	/// <term>Entity Actions</term>
	/// </item>
	/// </list>
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	public class TrapCurrentSettings : TrapCurrentSettingsBase
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="TrapCurrentSettings"/> class.
		/// </summary>
		public TrapCurrentSettings()
		{
		}
		#endregion
	} // End Class
}
