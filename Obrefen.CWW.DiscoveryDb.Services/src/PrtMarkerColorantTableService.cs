using System;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	/// <summary>
	/// Public entry point; all behaviour is inherited from PrtMarkerColorantTableServiceBase.
	/// </summary>
	[CLSCompliant(true)]
	public class PrtMarkerColorantTableService : PrtMarkerColorantTableServiceBase
	{
		public PrtMarkerColorantTableService()
		{
		}
	}
}
