using Obrefen.CWW.CWWLib.FirmwareUpgrade;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// The firmware-upgrade check: the version a firmware policy is matched against (PrinterMonitor.SetDeviceStatus
    /// for SchedFirmwareMonitor; SchedFirmwareMonitor's range bounds) and the firmware assessment
    /// (FirmwareAssessmentManager / SecurityAssessmentManager). The policy, the audit rows and the printer's stored
    /// firmware are read from SQL Server, so the checks run on the firmware strings those rows hold.
    /// </summary>
    public class FirmwareTests
    {
        private const string DeviceFirmware =
            "System Software 071.160.101.35600, Network Controller 071.165.10100, IOT 83.14.0, ADF 20.4.0";

        /// <summary>
        /// Job: a "system software exact" policy targeting 071.160.101.35600 checks a printer reporting the full
        /// firmware string above: the system software set taken from it matches the target, and the major
        /// version the range policy compares is 071.
        /// </summary>
        [Fact]
        public void PrinterFirmwareIsCheckedAgainstPolicyTarget()
        {
            string set = Task.GetFirmwareVersion(DeviceFirmware, FirmwareUpgradeEnums.VersionType.SystemSoftwareSet);
            Assert.Equal(0, string.Compare(set, "071.160.101.35600", true));
            Assert.Equal("071", Task.GetFirmwareVersion(DeviceFirmware, FirmwareUpgradeEnums.VersionType.SystemSoftwareMajor));
        }

        [Theory]
        [InlineData(FirmwareUpgradeEnums.VersionType.Patch, DeviceFirmware, "071.165.10100")]
        [InlineData(FirmwareUpgradeEnums.VersionType.VersionFromSelectedFileName, DeviceFirmware, "07116010135600")]
        [InlineData(FirmwareUpgradeEnums.VersionType.SystemSoftwareSet, "SS 062.170.009.32210, NC 062.170.32210,", "062.170.009.32210")]
        [InlineData(FirmwareUpgradeEnums.VersionType.Patch, "SS 062.170.009.32210, NC 062.170.32210,", "062.170.32210")]
        [InlineData(FirmwareUpgradeEnums.VersionType.SystemSoftwareSet, "System 56.17.0", "56.17.0")]
        [InlineData(FirmwareUpgradeEnums.VersionType.SystemSoftwareSet, "IOT 83.14.0", "")]
        [InlineData(FirmwareUpgradeEnums.VersionType.NoConditions, DeviceFirmware, "")]
        public void VersionIsTakenFromFirmwareString(FirmwareUpgradeEnums.VersionType type, string firmware, string expected)
        {
            Assert.Equal(expected, Task.GetFirmwareVersion(firmware, type));
        }

        /// <summary>AltaLink-family assessment: device firmware against the latest from the bulletin service.</summary>
        [Theory]
        [InlineData("101.008.009.13900", "101.008.009.13900", true)]   // same
        [InlineData("102.001.000.00100", "101.008.009.13900", true)]   // newer major
        [InlineData("100.008.009.13900", "101.008.009.13900", false)]  // older major
        [InlineData("101.008.009.14000", "101.008.009.13900", true)]   // newer build
        [InlineData("101.008.009.13800", "101.008.009.13900", false)]  // older build
        [InlineData("101.008.008.99900", "101.008.009.13900", false)]  // older release digit
        [InlineData("101.008.019.13900", "101.008.009.13900", true)]   // newer leading digits of field 2
        public void AltaLinkFirmwareIsAssessed(string device, string latest, bool current)
        {
            Assert.Equal(current, new FirmwareAssessmentLogic().FirmwareAssessmentCheck(device, latest, FirmwareAssessmentModelFamily.AltaLink));
        }
    }
}
