using System;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// The service for <see cref="DiscoveryComputers"/>; custom methods go here.
	/// </summary>
	[CLSCompliant(true)]
	public class DiscoveryComputersService : DiscoveryComputersServiceBase
	{
		public DiscoveryComputersService()
		{
		}
	}
}
