using System;
using System.Collections.Generic;
using Obrefen.Net.Address;
using Obrefen.CWW.Data.DataServices;
using System.Data.OleDb;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Obrefen.CWW.Data.DataServices
{
    /// <summary>
    /// Every call takes a dsn string that selects the target database.
    /// </summary>
    public interface IDiscoveryMethod
    {
        List<MethodSettingsSecurity> GetMethodSettingsSecurity(string dsn);

        MethodSettingsSecurity GetMethodSettingsSecurity(int MethodSettingId, int sweepSettingId, string dsn);

        IList<MethodSettingsSecurity> GetMethodSettingsSecurities(int MethodSettingId, String dsn);

        int getMethodTypeById(int id, string dsn);

        /// <summary>
        /// Of the three AddToDBSecurity overloads, two take the same list and address types in a
        /// different order.
        /// </summary>
        void AddToDBSecurity(IList<MethodSettingsSecurity> securities, IList<int> listOld, IAddressList addressList, string dsn);

        void AddToDBSecurity(IAddressList addressList, IList<MethodSettingsSecurity> securities, string dsn);

        int getMethodSweepCrossID(ITalriraAddress address, string dsn);

        IList<int> GetMethodSweepCrossIDs(IAddressList addressList, string dsn);

        void AddToDBSecurity(MethodSettingsSecurity methodSettingsSecurity, String dsn);
    }
}
