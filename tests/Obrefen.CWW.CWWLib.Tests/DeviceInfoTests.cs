using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using SnmpAgent;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    public class DeviceInfoTests
    {
        /// <summary>A table as status polling builds it: printer ID -> { DiscoveryInfo request }.</summary>
        private static Hashtable Request(int printerID, string community, out DiscoveryInfo info)
        {
            info = new DiscoveryInfo();
            info.PrinterID = printerID;
            info.IPAddress = "127.0.0.1";
            info.GET_CommStr = community;
            ArrayList list = new ArrayList();
            list.Add(info);
            Hashtable ht = new Hashtable();
            ht.Add(printerID, list);
            return ht;
        }

        private static T Find<T>(ArrayList list)
        {
            foreach (object item in list)
                if (item is T)
                    return (T)item;
            throw new Xunit.Sdk.XunitException(typeof(T).Name + " not in the results");
        }

        /// <summary>
        /// Job: a printer is read over SNMP (the stand-in agent on 127.0.0.1) through the device info the core
        /// polls with; its system group fills the request and a SysDescriptionTable, and the basic status read
        /// with it gives the printer status the core computes (Device.calculatePrinterStatusID, as status polling
        /// and alert checks join it).
        /// </summary>
        [Fact]
        public void DeviceIsReadAndItsStatusComputed()
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                agent.Start();
                DiscoveryInfo info;
                Hashtable ht = Request(7, "public", out info);
                CXrxDeviceInfo devInfo = new CXrxDeviceInfo();
                devInfo.SnmpPort = agent.Port;

                devInfo.GetDeviceInfo(ref ht, CTalriraDeviceInfo.GET_BASICSTATUS);
                devInfo.Cleanup();

                ArrayList list = (ArrayList)ht[7];
                Assert.Same(info, list[0]);
                Assert.Equal(CTalriraDevStatus.eSuccess, info.Status);
                Assert.Equal("1.3.6.1.4.1.99999.1.1", info.SysObjID);
                SysDescriptionTable sdt = Find<SysDescriptionTable>(list);
                Assert.Equal("standin-printer", sdt.sysName);
                Assert.Equal("Lab", sdt.sysLocation);
                Assert.Equal(info.SysObjID, sdt.sysObjectID);
                BasicStatus status = Find<BasicStatus>(list);
                PrinterStatusIDType printerStatus = Device.calculatePrinterStatusID(status.hrDeviceStatus, status.hrPrinterStatus,
                    status.hrPrinterDetectedErrorState, sdt.sysObjectID);
                Assert.Equal(PrinterStatusIDType.UpAndRunning, printerStatus);
            }
        }

        /// <summary>
        /// Job: status polling with the volume flag (ADD_MIB_COUNTERS, added to every poll's ops) reads the device's
        /// basic volume and usage: the stand-in's page count comes back with the system group, and the read goes on
        /// to the model capabilities (it used to end there on a null reference).
        /// </summary>
        [Fact]
        public void StatusPollingWithTheVolumeFlagReturnsTheVolume()
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                agent.Start();
                DiscoveryInfo info;
                Hashtable ht = Request(9, "public", out info);
                CXrxDeviceInfo devInfo = new CXrxDeviceInfo();
                devInfo.SnmpPort = agent.Port;
                long ops = CTalriraDeviceInfo.GET_BASICSTATUS | (long)XrxDiscoveryConst.E_Operations.ADD_MIB_COUNTERS;

                // The volume read logs through the discovery log, which reads its verbose switch from the installed
                // XDM.API.config.json (under the install folder the registry names), as on an installed server.
                string install = Path.Combine(Path.GetTempPath(), "cwwinstall-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(Path.Combine(install, "Bin"));
                File.WriteAllText(Path.Combine(install, "Bin", "XDM.API.config.json"), "{}");
                string key = Environment.Is64BitOperatingSystem ? @"SOFTWARE\WOW6432Node\Obrefen\CentreWare Web" : @"SOFTWARE\Obrefen\CentreWare Web";
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                    k.SetValue("InstallDir", install);
                Exception stop;
                try
                {
                    stop = Record.Exception(() => devInfo.GetDeviceInfo(ref ht, ops));
                    devInfo.Cleanup();
                }
                finally
                {
                    using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                        k.DeleteValue("InstallDir", false);
                    Directory.Delete(install, true);
                }

                // The volume is read; the custom meters after it look up the model's capabilities in the discovery
                // database (SQL Server, which can't run here), where the read stops.
                Assert.IsType<System.Data.SqlClient.SqlException>(stop);
                ArrayList list = (ArrayList)ht[9];
                Assert.Equal(CTalriraDevStatus.eSuccess, info.Status);
                Assert.Equal("standin-printer", Find<SysDescriptionTable>(list).sysName);
                Assert.Equal(12345, Find<BasicVolumeAndUsage>(list).prtMarkerLifeCount);
            }
        }

        /// <summary>
        /// A device that does not answer (nothing listens at the port; or the agent, asked with a community it
        /// does not know) is marked DEVICE_NO_RESPONSE and gets no results.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeviceThatDoesNotAnswerIsMarked(bool agentRunning)
        {
            using (Agent agent = new Agent(0, "public", "private"))
            {
                int port = agent.Port;
                if (agentRunning)
                    agent.Start();
                else
                {
                    UdpClient free = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
                    port = ((IPEndPoint)free.Client.LocalEndPoint).Port;
                    free.Close();
                }
                DiscoveryInfo info;
                Hashtable ht = Request(8, "wrong", out info);
                CXrxDeviceInfo devInfo = new CXrxDeviceInfo();
                devInfo.SnmpPort = port;
                devInfo.Timeout = 1;
                devInfo.Retries = 0;

                devInfo.GetDeviceInfo(ref ht, CTalriraDeviceInfo.GET_BASICSTATUS | CTalriraDeviceInfo.GET_BASICVOLUMEANDUSAGE);
                devInfo.Cleanup();

                ArrayList list = (ArrayList)ht[8];
                Assert.Equal(CTalriraDevStatus.DEVICE_NO_RESPONSE, info.Status);
                Assert.Single(list);
                Assert.Null(info.SysObjID);
            }
        }
    }
}
