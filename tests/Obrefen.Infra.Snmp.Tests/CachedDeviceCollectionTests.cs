using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Xunit;

namespace Obrefen.Infra.Snmp.Tests
{
    public class CachedDeviceCollectionTests
    {
        // A sweep holds 10.0.0.1 and 10.0.0.10: marking the first as failing bulk leaves the second alone.
        [Fact]
        public void BulkStatusOfAnAddressLeavesAddressesItIsAPrefixOf()
        {
            CachedDeviceCollection cache = new CachedDeviceCollection();
            cache.AddResponseValues("10.0.0.1", PDUTYPE.SnmpGet, OidCollection.OidCollectionFactory(), OidCollection.OidCollectionFactory());
            cache.AddResponseValues("10.0.0.10", PDUTYPE.SnmpGet, OidCollection.OidCollectionFactory(), OidCollection.OidCollectionFactory());

            cache.UpdateDidDeviceEverRespondedToGetBulk("10.0.0.1", false);

            Assert.True(cache.DidBulkFail("10.0.0.1"));
            Assert.False(cache.DidBulkFail("10.0.0.10"));
        }
    }
}
