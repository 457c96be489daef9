#region Using Directives

using System;

using System.Data;
using System.Data.SqlTypes;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;

using System.Collections;
using Obrefen.CWW.TalriraDiscoveryConst;
using System.Collections.Generic;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Services
{	
	[CLSCompliant(true)]
	public class DiscoveryTypeSettingsService : DiscoveryTypeSettingsServiceBase
	{
		public DiscoveryTypeSettingsService ()
		{
		}

		public TList<DiscoveryTypeSettings> GetByType(E_DiscoveryType type)
        {
            DiscoveryTypeSettingsParameterBuilder parameters = new DiscoveryTypeSettingsParameterBuilder();

            // The enum is matched by its numeric value as text, not by its name.
            parameters.AppendEquals(DiscoveryTypeSettingsColumn.Dt_DiscoveryType, ((int)type).ToString());

            SqlFilterParameterCollection param = parameters.GetParameters();

            return Find(param);
        }

        /// <summary>
        /// All possible discovery types shown here, not just the ones we are currently exposing in Discoveries.  Later on if we expose another one, we
        /// don't need to modify anything at a higher level (and vice-versa if we don't want to expose a particular DiscoveryType)
        /// </summary>
        public S_DISCOVERY_TYPE_COUNTS[] DiscoveryTypesAvailableAndMaxCount()
        {
            String sql = "select dt_DiscoveryType, dt_DiscoveryTypeMaxAvailable from DiscoveryTypeSettings";

            NetTiersProvider provider = ConnectionScope.Current.DataProvider;
			
			ArrayList ret = new ArrayList();

			using (IDataReader reader = provider.ExecuteReader(CommandType.Text, sql))
			{			
				while (reader.Read())
				{
                    S_DISCOVERY_TYPE_COUNTS current;
                    current = new S_DISCOVERY_TYPE_COUNTS();
                    
                    // The column value is unboxed straight to the enum, so it must come back as an
                    // int; a null column would throw here.
                    current.DiscoveryType = (E_DiscoveryType)reader["dt_DiscoveryType"];
                    current.MaxCountThatCanBeCreated = (int)reader["dt_DiscoveryTypeMaxAvailable"];
                    
                    ret.Add(current);
				}
			}
			
            // Copying into a typed array lets each element's CountAvailableToCreate be set in
            // place below. An empty settings table gives an empty array.
            S_DISCOVERY_TYPE_COUNTS[] results = new S_DISCOVERY_TYPE_COUNTS[ret.Count];
            ret.CopyTo(results);

            // for each item, we need to check to see if there is another Discovery of that type currently using the method
            for (int i = 0; i < results.Length; i++)
            {

                // A new MethodSettingsService is made for each discovery type, and each pass
                // queries only that one type.
                MethodSettingsService s = new MethodSettingsService();
                
                TList<MethodSettings> listcurrent = s.GetByType(results[i].DiscoveryType);

                // if there are some of these in progress at the moment, subtract that number from the maximum allowed
                // to get the number available at this time
                results[i].CountAvailableToCreate = results[i].MaxCountThatCanBeCreated - listcurrent.Count;
            }

            return results;
        }
	}
}
