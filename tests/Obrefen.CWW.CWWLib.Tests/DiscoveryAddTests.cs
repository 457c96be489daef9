using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.Net.Address;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    // one at a time with the other class whose stand-in agent listens at the SnmpPort setting
    [Collection("SnmpPort agent")]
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
        /// Job: adding a printer over SNMP v3 (DeviceBLL's v3 add) reads it with the device reader as the user
        /// (SHA authentication, AES privacy) from the stand-in agent, which answers v3 with the user-based security
        /// model, then stores it in the discovery database (SQL Server reached); a wrong authentication password is
        /// refused by the agent and reported as a v3 failure without reaching the database.
        /// </summary>
        [Fact]
        public void PrinterAddedOverSnmpV3IsReadThenStored()
        {
            SystemDefaultsDisc.GetInstance.TimeOut = 1;
            SystemDefaultsDisc.GetInstance.Retry = 0;
            CxrxDiscovery engine = (CxrxDiscovery)CxrxDiscovery.GetCxrxDiscovery(false);
            int printerID;
            using (SnmpAgent.Agent agent = new SnmpAgent.Agent(23161, "public", "private"))
            {
                agent.AddV3User("admin", "SHA", "authpass123", "AES", "privpass123");
                agent.Start();
                Assert.Equal(E_AddDeviceStatus.DMRESULT_SNMPV3FAILURE, Device().DiscoverOneDeviceSNMPV3(Obrefen.CWW.CWWLib.PrinterChangeSourceType.Web, "",
                    new XrxAddress("127.0.0.1"), false, false, false, false, "admin", "", true, "SHA", "AES", "wrongpass1", "privpass123", null, out printerID, engine));

                SqlException e = Assert.Throws<SqlException>(() => Device().DiscoverOneDeviceSNMPV3(Obrefen.CWW.CWWLib.PrinterChangeSourceType.Web, "",
                    new XrxAddress("127.0.0.1"), false, false, false, false, "admin", "", true, "SHA", "AES", "authpass123", "privpass123", null, out printerID, engine));
                Assert.Contains("CxrxDiscovery.AddDeviceSnmpV3", e.StackTrace);
                Assert.Contains("DiscoveryDataService.GetByIpAddressDecimal", e.StackTrace);
            }
        }

        /// <summary>
        /// Job: checking a device's SNMP v3 settings (Common.SNMPv3Validation, the SNMP access settings) asks the
        /// stand-in agent at the SnmpPort setting: the user's settings are good, an unknown user is named as such.
        /// </summary>
        [Fact]
        public void SnmpV3SettingsAreCheckedOnTheDevice()
        {
            using (SnmpAgent.Agent agent = new SnmpAgent.Agent(23161, "public", "private"))
            {
                agent.AddV3User("admin", "MD5", "authpass123", "DES", "privpass123");
                agent.Start();
                string error = null;
                Assert.Equal(enumSNMPv3ValidationReturnCode.OK,
                    Common.SNMPv3Validation("127.0.0.1", "admin", "", true, "MD5", "DES", "authpass123", "privpass123", ref error));
                Assert.Equal(enumSNMPv3ValidationReturnCode.UserNameError,
                    Common.SNMPv3Validation("127.0.0.1", "guest", "", true, "MD5", "DES", "authpass123", "privpass123", ref error));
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
            /// <summary>
        /// Job: the discovery pages' settings files. The exclusions' template holds the export page's column titles
        /// alone; importing an exclusions file keeps its good lines in the discovery database (SQL Server reached)
        /// and the export with data reads them from there.
        /// </summary>
        [Fact]
        public void ExclusionSettingsFilesAreWrittenAndKept()
        {
            IDiscovery engine = CxrxDiscovery.GetCxrxDiscovery(false);
            string file = Path.GetTempFileName();
            try
            {
                string[] columns = { "DNS Name", "IP Address", "Start", "End", "Subnet Mask", "\"Comment\"", "Prefix", "template" };
                engine.ExportDiscoverSettingToFile(file, E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Exclude, "", columns);
                Assert.Equal(new[] { "DNS Name,IP Address,Start,End,Subnet Mask,\"Comment\",Prefix" }, File.ReadAllLines(file));

                columns[7] = "data";
                SqlException e = Assert.Throws<SqlException>(() => engine.ExportDiscoverSettingToFile(file, E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_Exclude, "", columns));
                Assert.Contains("ExclusionSettingsService", e.StackTrace);

                File.WriteAllLines(file, new[] { "DNS Name,IP Address,Start,End,Subnet Mask,Comment,Prefix", ",10.0.0.7,,,,lab printer," });
                e = Assert.Throws<SqlException>(() => engine.ImportDiscoverySettingsFromFile(file, E_IMPORT_EXPORT_DISCOVERY_SETTING.IP_EXCLUDE, "", false));
                Assert.Contains("CxrxDiscovery.SetExclusionsAddressList", e.StackTrace);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static readonly string[] V3Columns = { "DNS Name", "IP Address", "Start", "End", "Subnet Mask", "\"Comment\"", "Prefix",
            "User Name", "Context Name", "Authentication Mode", "Authentication Type", "Authentication Key/Password", "Privacy Key/Password", "Encryption" };

        /// <summary>Job: the SNMP v3 sweep's settings file template (no method) holds the export page's 14 column titles alone.</summary>
        [Fact]
        public void SnmpV3SettingsTemplateHoldsTheTitles()
        {
            string file = Path.GetTempFileName();
            try
            {
                CxrxDiscovery.GetCxrxDiscovery(false).ExportDiscoverSettingToFile(file, E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPV3_Sweep, "",
                    new List<string>(V3Columns) { "template" }.ToArray());
                Assert.Equal(new[] { string.Join(",", V3Columns) }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Job: the SNMP v3 sweep's export with data reads the method's addresses from the discovery database (SQL Server
        /// reached); an address is written in the 14 columns with its v3 settings in the v3 page's values (encryption 3 AES256).
        /// </summary>
        [Fact]
        public void SnmpV3SettingsExportWritesTheV3Columns()
        {
            string file = Path.GetTempFileName();
            try
            {
                string[] columns = new List<string>(V3Columns) { "data" }.ToArray();
                SqlException e = Assert.Throws<SqlException>(() => CxrxDiscovery.GetCxrxDiscovery(false).ExportDiscoverSettingToFile(file,
                    E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPV3_Sweep, "Lab_V3", columns));
                Assert.Contains("MethodSettingsService", e.StackTrace);

                TalriraAddress address = new TalriraAddress("10.0.0.7", "255.255.255.0");
                address.Comment = "front desk";
                address.MethodSettingsSecurity = new MethodSettingsSecurity { UserName = "admin", ContextName = "", AuthMode = 1,
                    AccessMethod = 1, AuthPW = "authpass123", PrivacyPW = "priv,pass", Encryption = 3 };
                CxrxDiscovery.WriteSettingsFile(file, columns, new AddressList { address }, true);
                Assert.Equal(",10.0.0.7,,,255.255.255.0,front desk,,admin,,SHA,Password,authpass123,\"priv,pass\",AES256", File.ReadAllLines(file)[1]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Job: importing an SNMP v3 sweep file with one bad line: that line is refused with its number, the others are
        /// read with their v3 settings (a range with keys, an address with passwords) and stored for the method (SQL Server reached).
        /// </summary>
        [Fact]
        public void SnmpV3SettingsImportRefusesTheBadLineAndKeepsTheCredentials()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, new[] { string.Join(",", V3Columns),
                    ",,10.0.1.1,10.0.1.9,,floor 2,,admin,lab,MD5,Key,0123456789abcdef,fedcba9876543210,DES",
                    ",10.0.0.300,,,,,,admin,,SHA,Password,authpass123,privpass123,AES128",
                    ",10.0.0.7,,,,,,guest,,SHA,Password,authpass123,privpass123,AES128" });
                var errors = new List<S_IMPORT_FILE_ERROR>();
                IAddressList list = CxrxDiscovery.ReadSettingsFile(file, errors, true);

                Assert.Equal(3, errors[0].LineNumber);
                Assert.Single(errors);
                MethodSettingsSecurity range = list[0].MethodSettingsSecurity, single = list[1].MethodSettingsSecurity;
                Assert.Equal(new object[] { "admin", "lab", 0, 0, "0123456789abcdef", "fedcba9876543210", 1 },
                    new object[] { range.UserName, range.ContextName, range.AuthMode, range.AccessMethod, range.AuthKey, range.PrivacyKey, range.Encryption });
                Assert.Equal(new object[] { "10.0.0.7", "guest", 1, 1, "authpass123", "privpass123", 2 },
                    new object[] { list[1].ToString(), single.UserName, single.AuthMode, single.AccessMethod, single.AuthPW, single.PrivacyPW, single.Encryption });

                SqlException e = Assert.Throws<SqlException>(() => CxrxDiscovery.GetCxrxDiscovery(false).ImportDiscoverySettingsFromFile(file,
                    E_IMPORT_EXPORT_DISCOVERY_SETTING.SNMPV3_Sweep, "Lab_V3", false));
                Assert.Contains("MethodSettingsService", e.StackTrace);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// A settings file's lines (after the titles) give single addresses with a mask, ranges and host names with
        /// their comments; a bad address, a mask that is no mask, a range with no start and an IPv6 prefix on an
        /// IPv4 address are refused with their line numbers, and blank lines are passed over.
        /// </summary>
        [Fact]
        public void SettingsFileLinesAreReadOrRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, new[] {
                    "DNS Name,IP Address,Start,End,Subnet Mask,Comment,Prefix",
                    ",10.0.0.7,,,255.255.255.0,\"front, desk\",",
                    ",,10.0.1.1,10.0.1.9,,floor 2,",
                    "printer1.lab.example,,,,,,",
                    "",
                    ",10.0.0.300,,,,,",
                    ",10.0.0.8,,,255.0.255.0,,",
                    ",,,10.0.1.9,,,",
                    ",10.0.0.9,,,,,64",
                    ",,,,,,",
                });
                var errors = new List<S_IMPORT_FILE_ERROR>();
                IAddressList list = CxrxDiscovery.ReadSettingsFile(file, errors);

                Assert.Equal(3, list.Count);
                Assert.Equal("10.0.0.7", list[0].ToString());
                Assert.Equal("255.255.255.0", list[0].IpAddress.Mask.ToString());
                Assert.Equal("front, desk", list[0].Comment);
                Assert.Equal("10.0.1.1", list[1].IpRange.StartIpAddress.ToString());
                Assert.Equal("10.0.1.9", list[1].IpRange.EndIpAddress.ToString());
                Assert.Equal("floor 2", list[1].Comment);
                Assert.Equal("printer1.lab.example", list[2].DnsAddress.Name);

                Assert.Equal(new[] { 6, 7, 8, 9, 10 }, errors.ConvertAll(x => x.LineNumber).ToArray());
                Assert.Equal(new[] { E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_IP, E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_SUBNET,
                    E_IMPORT_DISC_SETTINGS_ERROR.NO_STARTING_IP, E_IMPORT_DISC_SETTINGS_ERROR.IPV6_PREFIX_SPECIFIED,
                    E_IMPORT_DISC_SETTINGS_ERROR.BAD_ENTRY }, errors.ConvertAll(x => x.Error).ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
