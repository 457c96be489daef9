using Obrefen.CWW.DiscoveryDb.Entities;

// This will be the location for the SNMPv3SettingsBase class
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region SNMPv3Settings Class
	/// <summary>
	/// Represents a record in the 'SNMPv3Settings' table
	/// </summary>
	[System.Serializable]
	[System.CLSCompliant(true)]
	public class SNMPv3Settings : SNMPv3SettingsBase
	{
		
		#region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SNMPv3Settings"/> instance.
		/// </summary>
		public SNMPv3Settings() : base() {}
		#endregion Constructors
		

	}	
	#endregion SNMPv3Settings Class
} // end namespace
