using Obrefen.CWW.Discovery;
using Xunit;

namespace Obrefen.CWW.Discovery.Tests
{
    public class PageCountUnitTests
    {
        /// <summary>
        /// A device detail unit maps to the marker counter unit of the same name (the two enums
        /// number them differently); units with no marker counter equivalent map to Unknown.
        /// </summary>
        [Theory]
        [InlineData(eDevDetailUnit.Impressions, eMarkerCounterUnit.Impressions)]
        [InlineData(eDevDetailUnit.Sheets, eMarkerCounterUnit.Sheets)]
        [InlineData(eDevDetailUnit.TenThousandsOfInches, eMarkerCounterUnit.TenThousandsOfInches)]
        [InlineData(eDevDetailUnit.Meters, eMarkerCounterUnit.Meters)]
        [InlineData(eDevDetailUnit.Hours, eMarkerCounterUnit.Hours)]
        [InlineData(eDevDetailUnit.Images, eMarkerCounterUnit.Unknown)]
        [InlineData(eDevDetailUnit.Documents, eMarkerCounterUnit.Unknown)]
        [InlineData(eDevDetailUnit.Other, eMarkerCounterUnit.Unknown)]
        public void DetailUnitMapsToMarkerCounterUnit(eDevDetailUnit detail, eMarkerCounterUnit expected)
        {
            BasicStatusAndVolume reader = new BasicStatusAndVolume(null, new DeviceStatusCommon(), null);
            Assert.Equal(expected, reader.MapPageCountUnits(detail));
        }
    }
}
