using System.Runtime.Serialization;
using System.Threading.Tasks;
using Obrefen.CWW.CWWLib;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// CWWLib checks and SQL filter building on plain input, without a database.
    /// </summary>
    public class CommonCheckTests
    {
        [Fact]
        public void SmbDomainNameWithAnInvalidLastCharacterIsRefusedPromptly()
        {
            var check = Task.Run(() => Common.IsValidDomainNameSMB(new string('a', 30) + "!", 255));

            Assert.True(check.Wait(10000));
            Assert.False(check.Result);
        }

        [Fact]
        public void HostNameIsNotAnIPv6Address()
        {
            Assert.False(Common.isIPv6Address("printer01"));
            Assert.True(Common.isIPv6Address("fe80::1"));
        }

        [Fact]
        public void BoolEqualsOnTheDescriptionTestsEquality()
        {
            var filter = new AlertFilter { VariableIndex = "1985", ConditionControlIndex = 1, ConditionControlSelectedIndex = "0", FilterValue = "Paper jam" };
            string full;

            Assert.Equal("(pa_description='Paper jam')", new AlertFilterBusiness().GenerateSQLFilterExpression(filter, true, out full));
        }

        [Fact]
        public void NegatedAccountingStatusWithNotAvailableExcludesBoth()
        {
            var util = (groupFilterUtil)FormatterServices.GetUninitializedObject(typeof(groupFilterUtil));

            Assert.Equal("(NOT (da_state IN(1))) AND (da_state IN(0,128,262144,524288))",
                util.GenerateDeviceAccountingStatusSQL(false, "da_state", "1,-1"));
        }

        [Fact]
        public void AgentWithItsGuidIsAlive()
        {
            var service = (XPAService)FormatterServices.GetUninitializedObject(typeof(XPAService));

            Assert.Equal(0, service.IsAlive(PrintAgent.JTA_SEC_GUID));
        }

        [Fact]
        public void LocalPlaceholderServerTakesTheLocalServerName()
        {
            Assert.Equal("HOST\\SQLEXPRESS", Common.getSQLServerName("Data Source=(local)\\SQLEXPRESS;Initial Catalog=CWW", "host.corp.local"));
        }

        [Fact]
        public void InvalidUrlIsNotReportedAsReachable()
        {
            Assert.False(Common.ConnectivityCheckToURL(null, "not a url", 1000));
        }

        [Fact]
        public void MethodWithNoAddressesCountsNone()
        {
            var component = (CaldaNex.Process.DiscoveryProcessComponentXDM)FormatterServices.GetUninitializedObject(typeof(CaldaNex.Process.DiscoveryProcessComponentXDM));

            Assert.Equal(0, component.GetNumberOfIPsForMethod(-1));
        }
    }
}
