using System;
using System.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Services;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [CLSCompliant(true)]
    public class TrapCurrentSettingsService : TrapCurrentSettingsServiceBase
    {
        public TrapCurrentSettingsService()
        {
        }

        public void GetTrapCurrentSettings(ref int newTrapPort, ref int trapPort, ref string trapCommunity, ref string trapIPAddress, ref string trapIPXAddress)
        {
            string sql = "select *  from TrapCurrentSettings";
            NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
            DataProvider.ExecuteNonQuery(CommandType.Text, sql);
            using (IDataReader dr = DataProvider.ExecuteReader(CommandType.Text, sql))
            {
                int newTrapPortColIndex = dr.GetOrdinal("newTrapPort");
                int trapPortColIndex = dr.GetOrdinal("trapPort");
                int trapCommunityColIndex = dr.GetOrdinal("trapCommunity");
                int trapIPAddressColIndex = dr.GetOrdinal("trapIPAddress");
                int trapIPXAddressColIndex = dr.GetOrdinal("trapIPXAddress");
                // Only the first row is read. If the table is empty, every ref argument keeps the
                // value the caller passed in.
                if (dr.Read())
                {
                    // GetInt32 and GetString throw if the column holds a database null.
                    newTrapPort = dr.GetInt32(newTrapPortColIndex);
                    trapPort = dr.GetInt32(trapPortColIndex);
                    trapCommunity = dr.GetString(trapCommunityColIndex);
                    trapIPAddress = dr.GetString(trapIPAddressColIndex);
                    trapIPXAddress = dr.GetString(trapIPXAddressColIndex);
                }
            }
        }

        public void SetTrapCurrentSettings(int trapPort, String trapCommunity, String trapIPAddress, String trapIPXAddress)
        {
            NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
            // Deleting before inserting keeps the table at one row, which the reader and the
            // unfiltered update below rely on.
            String sql = "delete from TrapCurrentSettings";
            DataProvider.ExecuteNonQuery(CommandType.Text, sql);

            if (trapIPAddress == null) trapIPAddress = "";
            if (trapIPXAddress == null) trapIPXAddress = "";
            // newTrapPort is written with the same value as trapPort, so no new port is pending
            // after a save.
            sql = "insert into TrapCurrentSettings (newTrapPort, trapPort, trapCommunity, trapIPAddress, trapIPXAddress) values ('" + trapPort.ToString() + "', '" + trapPort.ToString() + "', '" + EscapeSqlText(trapCommunity) + "', '" + EscapeSqlText(trapIPAddress) + "', '" + EscapeSqlText(trapIPXAddress) + "')";
            DataProvider.ExecuteNonQuery(CommandType.Text, sql);

        }

        public void SetNewTrapPort(int trapPort)
        {
            NetTiersProvider DataProvider = ConnectionScope.Current.DataProvider;
            // With no WHERE clause this updates every row, which is the single settings row. On an
            // empty table nothing changes.
            String sql = "update TrapCurrentSettings set newTrapPort= " + trapPort.ToString();
            DataProvider.ExecuteNonQuery(CommandType.Text, sql);
        }

        private static string EscapeSqlText(string value)
        {
            // Null becomes an empty string, and each quote is doubled inside the literal, so a'b
            // is written as a''b.
            return (value ?? "").Replace("'", "''");
        }
    }
}
