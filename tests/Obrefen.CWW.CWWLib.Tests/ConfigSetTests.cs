using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.CWW.CWWLib.Interfaces;
using Obrefen.CWW.Discovery.ConfigSet;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// A config-set section applied as ConfigSetManager.ApplyConfigSetTask applies it. The task, its sets and the
    /// sections are read from SQL Server (ConfigSet.GetListBycs_configsetID, DisableService's LoadFromDB), and the
    /// device compliance scores from the DeviceCompliance table (ConfigSetDCFeatures.GetDCPropertyScore), so the
    /// section is taken as loaded and the scores are given through SecurityManager's IConfigSetDCFeatures.
    /// </summary>
    public class ConfigSetTests
    {
        /// <summary>Scores as the DeviceCompliance table would: a score per device property, 1 (allowed) otherwise.</summary>
        private class Scores : IConfigSetDCFeatures
        {
            public readonly Dictionary<int, int> ByProperty = new Dictionary<int, int>();
            public readonly List<string> Asked = new List<string>();

            public int GetDCPropertyScore(int printerID, int deviceProperty, string selectedValue)
            {
                Asked.Add(printerID + ":" + (DeviceProperty)deviceProperty + "=" + selectedValue);
                int score;
                return ByProperty.TryGetValue(deviceProperty, out score) ? score : 1;
            }
        }

        private static ConfigSetResults ApplyDisableServices(DisableService section, Scores scores, int printerID)
        {
            PropertyInfo lookup = typeof(SecurityManager).GetProperty("ConfigSetDCFeatures", BindingFlags.NonPublic | BindingFlags.Static);
            lookup.SetValue(null, scores);
            try
            {
                // The device's services as SmartConfigSet hands them to the manager.
                DisabledServices disabledServices = new DisabledServices
                {
                    DisabledProtocolService = new DisabledProtocolService(),
                    DisabledScanService = new DisabledScanService(),
                    DisabledEmailAlertService = new DisabledEmailAlertService()
                };
                SecurityService securityService = new SecurityService { FirmwareUpgradeEnableService = new FirmwareUpgradeEnableService() };
                // ApplyConfigSetTask: DisableServiceUpdateDevice(security.DisableServices, ref disabledServices, ref securityService, true, false, printerID, skip)
                return SecurityManager.DisableServiceUpdateDevice(section, ref disabledServices, ref securityService, true, false, printerID, true);
            }
            finally
            {
                lookup.SetValue(null, null);
            }
        }

        /// <summary>
        /// Job: a stored "disable services" section with AppleTalk and HTTP locked is applied to printer 42 by a task
        /// that ignores non-compliant settings. The device scores AppleTalk as not to be configured (2) and HTTP as
        /// not a feature (3): both come back as skipped by the config set with their reasons, and nothing is sent
        /// to the device (the protocol group is left out of Apply).
        /// </summary>
        [Fact]
        public void SectionAppliedWithNonCompliantSettingsSkipped()
        {
            DisableService section = (DisableService)FormatterServices.GetUninitializedObject(typeof(DisableService));
            section.AppleTalkLocked = true;
            section.HttpLocked = true;
            Scores scores = new Scores();
            scores.ByProperty[(int)DeviceProperty.LockAppleTalk] = 2;
            scores.ByProperty[(int)DeviceProperty.LockHTTP] = 3;

            ConfigSetResults results = ApplyDisableServices(section, scores, 42);

            Assert.Equal(new[] { "42:LockAppleTalk=True", "42:LockHTTP=True" }, scores.Asked.ToArray());
            Assert.Equal(2, results.Count);
            ConfigSetResult appleTalk = results.FindByDeviceProperty(DeviceProperty.LockAppleTalk);
            Assert.Equal(ConfigurationResult.SkippedByConfigSet, appleTalk.ConfigurationResult);
            Assert.Equal(CommunicationResponse.InternalChecksFailed, appleTalk.CommunicationResponse);
            ConfigSetResult http = results.FindByDeviceProperty(DeviceProperty.LockHTTP);
            Assert.Equal(ConfigurationResult.SkippedByConfigSet, http.ConfigurationResult);
            Assert.Equal(CommunicationResponse.NotSupported, http.CommunicationResponse);
        }

        /// <summary>
        /// Each scored setting of the section, scored out alone, is reported as skipped under its own device property
        /// and takes its group (protocol locks, scan locks, firmware upgrade) out of what is sent to the device.
        /// </summary>
        [Theory]
        [InlineData("AppleTalkLocked", DeviceProperty.LockAppleTalk)]
        [InlineData("GoogleCloudAccesLocked", DeviceProperty.LockGoogleCloudAccess)]
        [InlineData("LprLocked", DeviceProperty.LockLPR)]
        [InlineData("MSNLocked", DeviceProperty.LockMSN)]
        [InlineData("NetWareLocked", DeviceProperty.LockNetWare)]
        [InlineData("Port9100Locked", DeviceProperty.LockPort9100)]
        [InlineData("IPPLocked", DeviceProperty.LockIPP)]
        [InlineData("SlpLocked", DeviceProperty.LockSLP)]
        [InlineData("UPnPLocked", DeviceProperty.LockUPnP)]
        [InlineData("IPv6Locked", DeviceProperty.LockIPV6)]
        [InlineData("Pop3Locked", DeviceProperty.LockPOP3)]
        [InlineData("SmtpLocked", DeviceProperty.LockSMTP)]
        [InlineData("MopriaDiscoveryLocked", DeviceProperty.LockMoperiaDiscovery)]
        [InlineData("WSDLocked", DeviceProperty.LockWSD)]
        [InlineData("NFCLocked", DeviceProperty.LockNFC)]
        [InlineData("NTPLocked", DeviceProperty.LockNTP)]
        [InlineData("ProxyServerLocked", DeviceProperty.LockProxyServer)]
        [InlineData("AirprintLocked", DeviceProperty.LockAirPrint)]
        [InlineData("ScanToFaxLocked", DeviceProperty.LockScanFax)]
        [InlineData("IFaxRecLocked", DeviceProperty.LockScanIFaxReceive)]
        [InlineData("ScanToHomeLocked", DeviceProperty.LockScanToHome)]
        [InlineData("ScanToMailboxLocked", DeviceProperty.LockScanToMailbox)]
        [InlineData("FirmwareUpgradeEnabled", DeviceProperty.FirmwareUpgradeEnable)]
        public void ScoredOutSettingIsSkippedAndNotSent(string setting, DeviceProperty property)
        {
            DisableService section = (DisableService)FormatterServices.GetUninitializedObject(typeof(DisableService));
            typeof(DisableService).GetProperty(setting).SetValue(section, true);
            Scores scores = new Scores();
            scores.ByProperty[(int)property] = 2;

            ConfigSetResults results = ApplyDisableServices(section, scores, 9);

            ConfigSetResult skipped = Assert.Single(results);
            Assert.Equal(property, skipped.DeviceProperty);
            Assert.Equal(ConfigurationResult.SkippedByConfigSet, skipped.ConfigurationResult);
        }

        /// <summary>
        /// Job: a printer's system timeouts are read from the security service SmartSecurityConfigSet hands over:
        /// 20 web minutes and a 140-second touch timeout, shown as 2 minutes 30 seconds.
        /// </summary>
        [Fact]
        public void SystemTimeOutIsReadFromTheGivenService()
        {
            SecurityService securityService = new SecurityService
            {
                SystemTimeOutService = new SystemTimeOutService
                {
                    WebSystemTimeOutMinutesIsSupported = true, WebSystemTimeOutMinutes = 20,
                    TouchSystemTimeOutSecondsIsSupported = true, TouchSystemTimeOutSeconds = 140
                }
            };

            SystemTimeOut timeOut = new SystemTimeOut(5, securityService, new CommunicationSystem());

            Assert.Equal(20, timeOut.WebSystemTimeOutValue);
            Assert.Equal(2, timeOut.TouchUserTimeOutValueMinutes);
            Assert.Equal(30, timeOut.TouchUserTimeOutValueSeconds);
        }
    }
}
