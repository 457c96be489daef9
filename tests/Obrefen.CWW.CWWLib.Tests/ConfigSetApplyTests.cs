using Obrefen.CWW.Discovery.ConfigSet;
using SnmpAgent;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// The Asset section's printer information (name, location, contact) sent to a device as
    /// AssetManager.PrinterInfoUpdateDevice sends it for ApplyConfigSetTask: staged on the asset service's system
    /// service of the device SmartConfigSet builds (address and communication system, which carries the communities
    /// stored for the device), then applied. The manager itself first loads the printer row from SQL Server
    /// (new Printer(printerID)), so it is joined here at the service it hands the values to; the device is the
    /// stand-in SNMP agent on 127.0.0.1, with communities of its own.
    /// </summary>
    public class ConfigSetApplyTests
    {
        private const string sysContact = "1.3.6.1.2.1.1.4.0", sysName = "1.3.6.1.2.1.1.5.0", sysLocation = "1.3.6.1.2.1.1.6.0";

        private static AssetConfigSetSystemService PrinterInfo(Agent agent)
        {
            CommunicationSystem comm = new CommunicationSystem { GET_CommStr = "corp-read", SET_CommStr = "corp-write" };
            AssetService assetService = new AssetService("127.0.0.1", comm);
            AssetConfigSetSystemService system = assetService.AssetConfigSetSystemService;
            system.DeviceInfo.SnmpPort = agent.Port;
            system.DeviceInfo.Timeout = 1;
            system.DeviceInfo.Retries = 0;
            // PrinterInfoUpdateDevice: each enabled, writable field of the section is staged, then Apply.
            system.SystemName = "press-3";
            system.MachineLocation = "Floor 3";
            system.SystemContact = "ops@example.org";
            return system;
        }

        private static ConfigSetResults ApplyPrinterInfo(Agent agent)
        {
            return PrinterInfo(agent).Apply();
        }

        /// <summary>
        /// Job: the printer info is applied; the device's sysName, sysLocation and sysContact take the new values and
        /// each setting is reported successful with the value it replaced.
        /// </summary>
        [Fact]
        public void PrinterInfoIsWrittenToTheDevice()
        {
            using (Agent agent = new Agent(0, "corp-read", "corp-write"))
            {
                agent.Start();

                ConfigSetResults results = ApplyPrinterInfo(agent);

                Assert.Equal("press-3", agent.Read(sysName));
                Assert.Equal("Floor 3", agent.Read(sysLocation));
                Assert.Equal("ops@example.org", agent.Read(sysContact));
                Assert.Equal(ConfigurationResult.Successful, results.ConfigurationResult);
                Assert.Equal(3, results.SuccessfulResults.Count);
                ConfigSetResult name = results.FindByDeviceProperty(DeviceProperty.SystemName);
                Assert.Equal("standin-printer", name.OldValue);
                Assert.Equal("press-3", name.NewValue);
                Assert.Equal("Lab", results.FindByDeviceProperty(DeviceProperty.MachineLocation).OldValue);
            }
        }

        /// <summary>
        /// Job: compliance is checked after the printer info is applied: every staged value matches the device; once the
        /// device's location is changed on it, that one setting is reported not compliant with the value it holds.
        /// </summary>
        [Fact]
        public void ComplianceIsCheckedAfterApply()
        {
            using (Agent agent = new Agent(0, "corp-read", "corp-write"))
            {
                agent.Start();
                AssetConfigSetSystemService system = PrinterInfo(agent);
                Assert.Equal(ConfigurationResult.Successful, system.Apply().ConfigurationResult);

                ConfigSetResults matches = system.CheckCompliance();
                // Someone else moves the device.
                AssetConfigSetSystemService other = PrinterInfo(agent);
                other.SystemName = other.SystemContact = null;
                other.MachineLocation = "Basement";
                other.Apply();
                ConfigSetResults drifted = system.CheckCompliance();

                Assert.Equal(ConfigurationResult.Matches, matches.ConfigurationResult);
                Assert.All(matches, r => Assert.Equal(ConfigurationResult.Matches, r.ConfigurationResult));
                Assert.Equal(ConfigurationResult.NotCompliant, drifted.ConfigurationResult);
                ConfigSetResult location = drifted.FindByDeviceProperty(DeviceProperty.MachineLocation);
                Assert.Equal(ConfigurationResult.NotCompliant, location.ConfigurationResult);
                Assert.Equal("Basement", location.OldValue);
                Assert.Equal(ConfigurationResult.Matches, drifted.FindByDeviceProperty(DeviceProperty.SystemName).ConfigurationResult);
            }
        }

        /// <summary>
        /// A device that refuses the set (its write community is not the one sent) keeps its values, and every
        /// setting is reported failed as an SNMP set failure.
        /// </summary>
        [Fact]
        public void RefusedSetIsReportedFailed()
        {
            using (Agent agent = new Agent(0, "corp-read", "other"))
            {
                agent.Start();

                ConfigSetResults results = ApplyPrinterInfo(agent);

                Assert.Equal("standin-printer", agent.Read(sysName));
                Assert.Equal("Lab", agent.Read(sysLocation));
                Assert.Equal(ConfigurationResult.Failed, results.ConfigurationResult);
                Assert.Equal(3, results.Count);
                Assert.All(results, r =>
                {
                    Assert.Equal(ConfigurationResult.Failed, r.ConfigurationResult);
                    Assert.Equal(CommunicationResponse.SnmpSetFailure, r.CommunicationResponse);
                });
            }
        }
    }
}
