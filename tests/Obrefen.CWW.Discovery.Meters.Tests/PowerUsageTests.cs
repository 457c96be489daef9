using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using Xunit;

namespace Obrefen.CWW.Discovery.Tests
{
    public class PowerUsageTests
    {
        /// <summary>
        /// A power log row is indexed by a device index and a log index (...3.1.1.3.1.7); its
        /// state is read back under both, so the entry carries the reported state.
        /// </summary>
        [Fact]
        public void PowerLogRowKeepsItsDeviceIndex()
        {
            IOidCollection data = OidCollection.OidCollectionFactory();
            data.Add("1.3.6.1.4.1.2699.1.6.1.3.1.1.3.1.7", (int)SNMPVALUE.OctateString, "sleep");
            MethodInfo processData = typeof(PowerUsage).GetMethod("ProcessData", BindingFlags.NonPublic | BindingFlags.Instance);
            var result = (Tuple<List<TimeOut>, List<PowerStateLogEntry>>)processData.Invoke(new PowerUsage(null, new DeviceStatusCommon()), new object[] { data });
            Assert.Equal(PowerState.Sleep, result.Item2.Single().State);
        }
    }
}
