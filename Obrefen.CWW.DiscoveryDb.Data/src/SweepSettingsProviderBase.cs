using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// The base class for the SweepSettings providers; custom data access goes here.
	/// </summary>
	public abstract class SweepSettingsProviderBase : SweepSettingsProviderBaseCore
	{
		protected SweepSettingsProviderBase() : base()
		{
		}
	}
}
