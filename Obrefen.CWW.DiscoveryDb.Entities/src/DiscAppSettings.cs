using System;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	///<summary>
	/// An object representation of the 'DISC_APP_SETTINGS' table; the place for custom code.
	///</summary>
	[Serializable, CLSCompliant(true)]
	public class DiscAppSettings : DiscAppSettingsBase
	{
		public DiscAppSettings()
		{
		}
	}
}
