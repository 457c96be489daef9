using System;
using System.Data.SqlClient;
using Obrefen.CWW.CWWLib;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// Printer records on SQL Server: a SQL Server DSN gets the SQL Server DeviceDB, whose lookup of a
    /// device by MAC address and serial number (the embedded edition has none) goes to the database.
    /// No SQL Server runs here, so the lookup ends at the connection.
    /// </summary>
    public class DeviceDBTests
    {
        [Fact]
        public void GetDeviceID_OnASqlServerDsn_ReachesTheConnection()
        {
            DeviceDB db = new DeviceDB("server=127.0.0.1,24001;database=CWW;user id=cww;password=x;Connect Timeout=2");

            SqlException error = Assert.Throws<SqlException>(() => db.GetDeviceID("00:00:AA:BB:CC:DD", "SN1"));

            Assert.Contains("Obrefen.CWW.CWWLib.Sql.DeviceDB.GetDeviceID", error.StackTrace);
        }
    }
}
