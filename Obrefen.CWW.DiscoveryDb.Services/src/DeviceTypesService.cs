using Obrefen.CWW.DiscoveryDb.Entities;
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Xml.Serialization;
using System.Collections.Generic;
using Obrefen.CWW.TalriraDiscoveryConst;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
    public class DeviceTypesService : DeviceTypesServiceBase
    {
        public DeviceTypesService()
        {

        }

        /// <summary>
        /// Returns one entry per row of DiscoveryTypeSettings, in reader order, each holding the
        /// configured maximum and how many more configurations of that type may still be created.
        /// </summary>
        public S_DISCOVERY_TYPE_COUNTS[] DiscoveryTypesAvailableAndMaxCount()
        {
            string sql = "select dt_DiscoveryType, dt_DiscoveryTypeMaxAvailable from DiscoveryTypeSettings";
            NetTiersProvider provider = ConnectionScope.Current.DataProvider;

            ArrayList settingList = new ArrayList();

            using (IDataReader rdr = provider.ExecuteReader(CommandType.Text, sql))
            {
                while (rdr.Read())
                {
                    S_DISCOVERY_TYPE_COUNTS settings = new S_DISCOVERY_TYPE_COUNTS();

                    // The stored value is cast straight to E_DiscoveryType, so a null or wrongly
                    // typed column throws here.
                    settings.DiscoveryType = (E_DiscoveryType)rdr["dt_DiscoveryType"];
                    settings.MaxCountThatCanBeCreated = (int)rdr["dt_DiscoveryTypeMaxAvailable"];

                    settingList.Add(settings);
                }
            }

            var ret = new S_DISCOVERY_TYPE_COUNTS[settingList.Count];
            settingList.CopyTo(ret);

            for (int i = 0; i < ret.Length; i++)
            {
                // Each settings row costs one further query for its existing configurations.
                var methodSettingsService = new MethodSettingsService();
                TList<MethodSettings> methods = methodSettingsService.GetByType(ret[i].DiscoveryType);

                // Can go negative when existing configurations exceed the maximum, e.g. max 5 with
                // 7 existing gives -2.
                ret[i].CountAvailableToCreate = ret[i].MaxCountThatCanBeCreated - methods.Count;
            }

            return ret;
        }
    }
}
