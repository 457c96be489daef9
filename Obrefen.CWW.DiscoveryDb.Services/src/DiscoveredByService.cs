using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	///<summary>
	/// Represents the data source implementation of <see cref="DiscoveredBy"/> objects.
	///</summary>
	[CLSCompliant(true)]
	public class DiscoveredByService : DiscoveredByServiceBase
	{
		/// <summary>
        /// Update the "Discovered By" information in the form of a discovery method and the discovered entity
		/// </summary>
		/// <param name="discoveryData">The discovery entity</param>
		/// <param name="methodPk">The current method doiing the discovery</param>
		/// <returns>true if succeeded</returns>
		public bool UpdateDiscoveredBy(DiscoveryData discoveryData, int methodPk)
		{
			// A link is matched on both keys, so each method keeps its own row for the same
			// device.
			DiscoveredByParameterBuilder parms = new DiscoveredByParameterBuilder();
            parms.AppendEquals(DiscoveredByColumn.DeviceDataPK, discoveryData.PrimKey.ToString());
			parms.AppendEquals(DiscoveredByColumn.MethodPK, methodPk.ToString());

            TList<DiscoveredBy> discby = Find(parms.GetParameters());
            // A device and method pair with no link yet gets a new row. The insert's result is the
            // method's result.
            if (discby.Count == 0)
			{
				DiscoveredBy by = new DiscoveredBy();
				by.MethodPK = methodPk;
				by.DeviceDataPK = discoveryData.PrimKey;
				by.CurrentFound = true;
				by.LastDateFoundByMethod = System.DateTime.Now;
                return Insert(by);
                
            }
			// When a link already exists, only the first match is refreshed. Extra rows for the
			// same device and method are left unchanged.
			discby[0].CurrentFound = true;
			discby[0].LastDateFoundByMethod = System.DateTime.Now;
            // Saves the whole list, so the refreshed first row is written back. This path returns
            // true without checking the result of the save.
            Update(discby);
			
            return true;
        }
		
		/// <summary>
		/// Determines if a certain device is discovered by a certain method
		/// </summary>
		/// <param name="discoveryDataPrimKey">The device entity primary key</param>
		/// <param name="methodPk">The method primary key</param>
		/// <returns>true if the device is discovered by the method</returns>
		public bool IsDiscoveredByThisMethod(int discoveryDataPrimKey, int methodPk)
		{
			DiscoveredByParameterBuilder parms = new DiscoveredByParameterBuilder();
            parms.AppendEquals(DiscoveredByColumn.DeviceDataPK, discoveryDataPrimKey.ToString());
			parms.AppendEquals(DiscoveredByColumn.MethodPK, methodPk.ToString());

            TList<DiscoveredBy> discby = Find(parms.GetParameters());
            // Any matching link counts, whatever its found flag holds.
            return (discby.Count > 0);
        }
	}
}
