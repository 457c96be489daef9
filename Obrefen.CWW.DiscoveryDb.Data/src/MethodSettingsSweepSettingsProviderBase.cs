#region Using Directives


using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// This class is the base class for any <see cref="MethodSettingsSweepSettingsProviderBase"/> implementation.
	/// It exposes predefined "Get" methods.
	/// </summary>
	public abstract class MethodSettingsSweepSettingsProviderBase : MethodSettingsSweepSettingsProviderBaseCore
	{
	} // end class
} // end namespace
