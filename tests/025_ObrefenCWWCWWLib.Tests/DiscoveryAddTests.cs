using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    public class DiscoveryAddTests
    {
        private static Device Device()
        {
            GlobalSettings gs = new GlobalSettings();
            gs.Dsn = "server=127.0.0.1,1;database=CWW;user id=cww;password=x";
            gs.DiscoDsn = gs.Dsn;
            return new Device(gs);
        }

        private static E_AddDeviceStatus AddViaIpp(IDiscovery engine)
        {
            int printerID;
            return Device().DiscoverOneDeviceExtended(Obrefen.CWW.CWWLib.PrinterChangeSourceType.Web, string.Empty, new XrxAddress("127.0.0.1"),
                false, false, false, false, 1, E_DiscoveryType.XDT_MANUALLY, out printerID, null, null, null, (CxrxDiscovery)engine);
        }

        /// <summary>
        /// Job: adding a printer that does not answer SNMP (DeviceBLL's IPP add) reads its attributes from the
        /// stand-in IPP printer on 127.0.0.1 at the IppPort setting, then stores it in the discovery database,
        /// which fails at SQL Server; with no printer there, it is no response and the database is not reached.
        /// </summary>
        [Fact]
        public void PrinterAddedOverIppIsReadThenStored()
        {
            SystemDefaultsDisc.GetInstance.TimeOut = 2;
            IDiscovery engine = CxrxDiscovery.GetCxrxDiscovery(false);

            Assert.Equal(E_AddDeviceStatus.noResponse, AddViaIpp(engine));

            using (IppPrinter.Printer printer = new IppPrinter.Printer(29631, "Lab Printer 1", "printer1"))
            {
                printer.Start();
                SqlException e = Assert.Throws<SqlException>(() => AddViaIpp(engine));
                Assert.Contains("DiscoveryDataService.GetByIpAddressDecimal", e.StackTrace);
                Assert.Contains("CxrxDiscovery.AddDeviceViaIPP", e.StackTrace);
                Assert.Equal(new ushort[] { 0x000B }, printer.Requests.ToArray());

                // a printer that answers without its attributes is not stored
                printer.Attributes.Clear();
                DiscoveryStatisticsDisc stats;
                E_AddDeviceStatus status;
                engine.AddDeviceViaIPP(new XrxAddress("127.0.0.1"), out stats, out status);
                Assert.Equal(E_AddDeviceStatus.NoAttributes, status);
            }
        }

        /// <summary>
        /// Job: adding a computer (the computer page's add, Computers' add of a managed server) keeps it in the
        /// discovery database under its domain: the engine looks the domain up there and fails at SQL Server.
        /// The domain's computer names are read from the same database.
        /// </summary>
        [Fact]
        public void ComputerAddedIsKeptInTheDiscoveryDatabase()
        {
            IDiscovery engine = CxrxDiscovery.GetCxrxDiscovery(false);
            SqlException e = Assert.Throws<SqlException>(() => engine.AddComputerSync(false, "PrintServer1", "printserver1.lab.example"));
            Assert.Contains("ComputerDomainsService.GetAllValid", e.StackTrace);

            e = Assert.Throws<SqlException>(() => engine.GetAllComputerNamesInThisDomainFromDbOnly("LAB"));
            Assert.Contains("ComputerNamesInDomainService.GetComputerNamesFromComputersAndComputerNamesInDomain", e.StackTrace);
        }

        /// <summary>A computer's domain is the DNS suffix of its full name; a bare name has none.</summary>
        [Fact]
        public void ComputerDomainIsTheDnsSuffix()
        {
            Assert.Equal("lab.example", CxrxDiscovery.DnsSuffix("PrintServer1.Lab.Example"));
            Assert.Equal(string.Empty, CxrxDiscovery.DnsSuffix("printserver1"));
            Assert.Equal(string.Empty, CxrxDiscovery.DnsSuffix("printserver1."));
            Assert.Equal(string.Empty, CxrxDiscovery.DnsSuffix(""));
        }
    }
}
