using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	/// <summary>
	/// The base class for the DiscoveryComputers providers; custom data access goes here.
	/// </summary>
	public abstract class DiscoveryComputersProviderBase : DiscoveryComputersProviderBaseCore
	{
		protected DiscoveryComputersProviderBase() : base()
		{
		}
	}
}
