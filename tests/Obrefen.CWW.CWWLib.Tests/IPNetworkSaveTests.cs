using Obrefen.CWW.CWWLib.ConfigurationSet.Protocol;
using Xunit;

namespace Obrefen.CWW.CWWLib.Tests
{
    /// <summary>
    /// A device's IP network section saved as SmartConfigSet saves it: Save writes to the printer only when a setter
    /// marked the section changed. The write itself is recorded here in place of the device.
    /// </summary>
    public class IPNetworkSaveTests
    {
        private class Recorded : IPNetworkBase
        {
            public int Writes;
            protected override void SaveToDevice() { Writes++; }
        }

        /// <summary>Job: a manual address typed into a section that had none is written to the printer.</summary>
        [Fact]
        public void AFirstManualAddressIsSaved()
        {
            Recorded section = new Recorded { PrinterID = 7 };

            section.ManualAddressValue = "192.0.2.15";
            section.Save();

            Assert.Equal(1, section.Writes);
        }
    }
}
