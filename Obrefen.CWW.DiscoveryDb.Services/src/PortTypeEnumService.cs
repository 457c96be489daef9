using System;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;

namespace Obrefen.CWW.DiscoveryDb.Services
{		
	/// <summary>
	/// This class is the 'Service' class for the 'PortTypeEnum'
	/// </summary>	
	[CLSCompliant(true)]
	public class PortTypeEnumService : PortTypeEnumServiceBase
	{	
	    	
		/// <summary>
		/// Static, so the list loaded by any instance is shared by all instances for the life of
		/// the process.
		/// </summary>
		private static TList<PortTypeEnum> portTypeEnumList;
		
		public PortTypeEnumService()
		{
		}
		
		public TList<PortTypeEnum> PortTypeEnumList
		{
		    get
		    {
                // Lazy load on first access; with no lock, concurrent first calls may each run
                // GetAll, and the last result wins.
                if (portTypeEnumList == null)
                {
                    portTypeEnumList = GetAll();
                }
                return portTypeEnumList;
		    }
		}
		
	}
}
