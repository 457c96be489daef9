using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;
using SnmpAgent;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    // one at a time with the other class whose stand-in agent listens at the SnmpPort setting
    [Collection("SnmpPort agent")]
    public class DiscoveryEngineTests
    {
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(DiscoveryEngineTests).Assembly.CodeBase).LocalPath);

        /// <summary>
        /// Job: the scheduler's discovery task run by GarveVia for a method (SchedDiscovery.wakeUp, with the engine of
        /// Common.getDiscovery) looks the method up in the discovery database, and stops there at SQL Server.
        /// </summary>
        [Fact]
        public void SchedulerDiscoveryTaskReachesTheMethodInTheDatabase()
        {
            string evlog = Path.Combine(Path.GetTempPath(), "garvevia-" + Guid.NewGuid().ToString("N"));
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "GarveVia.exe") + "\" Lab_Sweep Obrefen.CWW.CWWLib Obrefen.CWW.CWWLib.SchedDiscovery Lab_Sweep")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = Bin,
            };
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + evlog;
            try
            {
                using (Process p = Process.Start(psi))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    Assert.True(p.WaitForExit(120000));
                    Assert.Equal(1, p.ExitCode);
                }
                string log = string.Join("\n", Array.ConvertAll(Directory.GetFiles(evlog, "*.log", SearchOption.AllDirectories), File.ReadAllText));
                Assert.Contains("SqlException", log);
                Assert.Contains("MethodSettingsService.GetByName", log);
                Assert.Contains("CxrxDiscovery.GetMethodPk", log);
            }
            finally
            {
                if (Directory.Exists(evlog))
                    Directory.Delete(evlog, true);
            }
        }

        /// <summary>
        /// Job: a device added by address through the engine is read with the device reader (the stand-in agent on
        /// 127.0.0.1 at the SnmpPort setting) and then stored in the discovery database, which fails at SQL Server;
        /// an address where nothing answers is reported as no response without reaching the database.
        /// </summary>
        [Fact]
        public void DeviceAddedByAddressIsReadThenStored()
        {
            SystemDefaultsDisc.GetInstance.TimeOut = 1;
            SystemDefaultsDisc.GetInstance.Retry = 0;
            IDiscovery engine = CxrxDiscovery.GetCxrxDiscovery(false);
            DiscoveryStatisticsDisc stats;
            E_AddDeviceStatus status;
            int priority;

            Assert.False(engine.AddDeviceSyncViaSnmpV1V2(new XrxAddress("127.0.0.1"), "public", "private", E_DiscoveryType.XDT_MANUALLY, out stats, out status, out priority));
            Assert.Equal(E_AddDeviceStatus.noResponse, status);

            using (Agent agent = new Agent(23161, "public", "private"))
            {
                agent.Start();
                SqlException e = Assert.Throws<SqlException>(() => engine.AddDeviceSyncViaSnmpV1V2(new XrxAddress("127.0.0.1"), "public", "private", E_DiscoveryType.XDT_MANUALLY, out stats, out status, out priority));
                Assert.Contains("DiscoveryDataService.GetByIpAddressDecimal", e.StackTrace);
            }
        }

        private static MethodSettings Method(E_DiscoveryType type)
        {
            return new MethodSettings { PrimKey = 7, MethodName = "Lab", MethodType = (int)type, Timeout = 2, Retry = 1 };
        }

        /// <summary>
        /// Job: a v3 method's run (IP_SNMP_V3_SWEEP) reads its address over SNMP v3 with the address's settings from the
        /// stand-in agent at the SnmpPort setting and stores the device found with them (SQL Server reached); with a
        /// wrong password the agent refuses the user and nothing is found, though the agent answers the community.
        /// </summary>
        [Fact]
        public void SnmpV3MethodRunReadsItsAddressesWithTheirSettings()
        {
            using (Agent agent = new Agent(23161, "public", "private"))
            {
                agent.AddV3User("admin", "SHA", "authpass123", "AES", "privpass123");
                agent.Start();
                Func<string, List<BaseLiveAddressInfo>> addresses = password => new List<BaseLiveAddressInfo> { new BaseLiveAddressInfo {
                    Address = new TalriraAddress("127.0.0.1"), V3Settings = new BaseLiveAddressInfo.SNMNPV3Settings("admin", password, "privpass123", "", true, "SHA1", "AES128") } };
                var stats = new DiscoveryStatistics();
                CxrxDiscovery.Sweep(Method(E_DiscoveryType.IP_SNMP_V3_SWEEP), addresses("wrongpass1"), new AddressList(), new List<string> { "public" }, stats, () => false);
                Assert.Equal(1, stats.CntAttempted);
                Assert.Equal(0, stats.CntDevicesFound);

                SqlException e = Assert.Throws<SqlException>(() => CxrxDiscovery.Sweep(Method(E_DiscoveryType.IP_SNMP_V3_SWEEP), addresses("authpass123"),
                    new AddressList(), new List<string> { "public" }, stats, () => false));
                Assert.Equal(1, stats.CntDevicesFound);
                Assert.Contains("CxrxDiscovery.StoreDeviceV3", e.StackTrace);
                Assert.Contains("DiscoveryDataService.GetByIpAddressDecimal", e.StackTrace);
            }
        }

        /// <summary>
        /// Job: a broadcast method's run (IP_BROADCAST) sends the request to the broadcast address of its entry (an
        /// address of the loopback network, mask 255.0.0.0, where no agent listens), and the stand-in agent that
        /// answers is read and stored (SQL Server reached).
        /// </summary>
        [Fact]
        public void BroadcastMethodRunFindsTheDevicesThatAnswer()
        {
            using (Agent agent = new Agent(23161, "public", "private"))
            {
                agent.Start();
                var stats = new DiscoveryStatistics();
                var entries = new List<BaseLiveAddressInfo> { new BaseLiveAddressInfo { Address = new TalriraAddress("127.1.2.3", "255.0.0.0") } };
                SqlException e = Assert.Throws<SqlException>(() => CxrxDiscovery.Sweep(Method(E_DiscoveryType.IP_BROADCAST), entries,
                    new AddressList(), new List<string> { "public" }, stats, () => false));
                Assert.Equal(1, stats.CntDevicesFound);
                Assert.Contains("CxrxDiscovery.StoreDevice", e.StackTrace);
            }
        }

        private static IAddressList List(params string[] addresses)
        {
            IAddressList list = new AddressList();
            foreach (string address in addresses)
                list.Add(new TalriraAddress(address));
            return list;
        }

        /// <summary>
        /// A sweep asks single addresses and every address of a range (both ends included), each once in the order
        /// given, and none that an exclusion (single address or range) holds.
        /// </summary>
        [Fact]
        public void SweepAsksRangesWholeLessExclusions()
        {
            List<string> targets = CxrxDiscovery.SweepTargets(
                List("10.0.0.9", "10.0.0.1-10.0.0.6", "10.0.0.3", "10.0.0.250-10.0.1.2"),
                List("10.0.0.2", "10.0.0.4-10.0.0.5", "10.0.1.0"));
            Assert.Equal(new[] { "10.0.0.9", "10.0.0.1", "10.0.0.3", "10.0.0.6",
                "10.0.0.250", "10.0.0.251", "10.0.0.252", "10.0.0.253", "10.0.0.254", "10.0.0.255", "10.0.1.1", "10.0.1.2" }, targets);

            Assert.Equal(new[] { "192.168.1.1" }, CxrxDiscovery.SweepTargets(List("192.168.1.1"), new AddressList()));
            Assert.Empty(CxrxDiscovery.SweepTargets(List("192.168.1.1-192.168.1.3"), List("192.168.1.0-192.168.1.9")));
        }
    }
}
