using System;
using System.Collections.Generic;
using System.IO;
using PCM_ChargebackMgr;
using Xunit;

namespace ChargebackMgr.Tests
{
    public class ChargebackMgrJobTests : IDisposable
    {
        private readonly string dataHome = Path.Combine(Path.GetTempPath(), "cbmgr-" + Guid.NewGuid().ToString("N"));

        public ChargebackMgrJobTests()
        {
            // The manager keeps its cache under the user's local application data folder.
            Directory.CreateDirectory(dataHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }

        public void Dispose()
        {
            Directory.Delete(dataHome, true);
        }

        /// <summary>The list the XDM server sends for a user, written with the manager's own builder.</summary>
        private static string ServerList(string domain, string user)
        {
            PCM_ChargebackMgr.ChargebackMgr builder = new PCM_ChargebackMgr.ChargebackMgr();
            builder.StartChargebackList();
            builder.StartUser(user, domain, "acct-" + user);
            builder.StartAccount();
            builder.AddAccountName("Projects");
            builder.AddAccountIsAdHoc(false);
            builder.AddChargebackSeparator("-");
            builder.AddAccountChargebackField("Dept", "Department", 10, "");
            builder.AddAccountChargebackField("Job", "Job", 6, "[0-9]+");
            builder.EndAccount();
            builder.StartChargebackCode();
            builder.AddChargebackCodeDescript("Sales printing");
            builder.AddChargebackEntryName("Sales - 100");
            builder.AddChargebackFieldValue("Sales");
            builder.AddChargebackFieldValue("100");
            builder.AddChargebackPin("1234");
            builder.EndChargebackCode();
            builder.StartChargebackCode();
            builder.AddChargebackCodeDescript("Lab printing");
            builder.AddChargebackEntryName("Lab - 200");
            builder.AddChargebackFieldValue("Lab");
            builder.AddChargebackFieldValue("200");
            builder.AddChargebackPin("5678");
            builder.EndChargebackCode();
            builder.EndUser();
            builder.EndChargebackList();
            return builder.GetXmlStringFromXDM();
        }

        [Fact]
        public void ManagerFetchesTheUsersChargebackCodesFromTheServerAndReadsThemFromItsCache()
        {
            string user = Environment.UserName;
            string domain = Environment.UserDomainName;
            using (JobAccountingStandIn server = new JobAccountingStandIn(new Dictionary<string, string> { { domain + "/" + user, ServerList(domain, user) } }))
            {
                PCM_ChargebackMgr.ChargebackMgr manager = new PCM_ChargebackMgr.ChargebackMgr(server.Url, "en");
                List<ChargebackCodeInfo> codes = null;
                ChargebackAccountInfo account = null;
                string accountingUserName = null;

                int result = manager.GetChargebackData(user, domain, ref codes, ref account, ref accountingUserName);

                Assert.Equal(0, result);
                Assert.Equal(1, server.Calls);
                Assert.Equal("acct-" + user, accountingUserName);
                Assert.Equal(new[] { "1234", "5678" }, codes.ConvertAll(c => c.codePIN).ToArray());
                Assert.Equal("Lab printing", codes[1].codeDescript);
                Assert.Equal(2, codes[1].codeFieldCnt);
                Assert.Equal(new[] { "Lab", "200" }, new[] { codes[1].codeFieldList[0], codes[1].codeFieldList[1] });
                Assert.Equal("Projects", account.name);
                Assert.Equal("-", account.chargebackSeparator);
                Assert.Equal(2, account.fieldCnt);
                Assert.Equal("Department", account.chargebackFieldList[0].translatedName);
                Assert.Equal(6, account.chargebackFieldList[1].maxLength);

                // A second read comes from the cache file, without asking the server again.
                int again = new PCM_ChargebackMgr.ChargebackMgr(server.Url, "en").GetChargebackData(user, domain, ref codes, ref account, ref accountingUserName);
                Assert.Equal(0, again);
                Assert.Equal(1, server.Calls);
                Assert.Equal(2, codes.Count);
            }
        }

        [Fact]
        public void AnUnreachableServerWithNoCacheGivesNoCodes()
        {
            PCM_ChargebackMgr.ChargebackMgr manager = new PCM_ChargebackMgr.ChargebackMgr("http://127.0.0.1:1/JobAccounting.asmx", "en");
            List<ChargebackCodeInfo> codes = null;
            ChargebackAccountInfo account = null;
            string accountingUserName = null;

            Assert.Equal(1, manager.GetChargebackData("someone", "NOWHERE", ref codes, ref account, ref accountingUserName));
            Assert.Null(codes);
        }
    }
}
