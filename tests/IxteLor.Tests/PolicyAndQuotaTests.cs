using IxteLor;
using IxteLor.PrintQuotas;
using Xunit;

namespace IxteLor.Tests
{
    /// <summary>
    /// A policy's color-modification setting as the agent reads it, and the quota cache kept
    /// whole when a user's usage is updated.
    /// </summary>
    public class PolicyAndQuotaTests
    {
        [Fact]
        public void APolicyThatForbidsColorModificationIsNotCertifiedForIt()
        {
            RulesEngine builder = new RulesEngine();
            builder.StartRulesRoot();
            builder.StartAllPrinters();
            builder.StartPrinter("policy-1", false, false, "", "", "", "Model 1", "", "");
            builder.AddPrinterAddresses("printer1.example", "127.0.0.4", "");
            builder.EndPrinter();
            builder.EndAllPrinters();
            builder.StartAllPolicies();
            builder.StartPolicy("policy-1");
            builder.AddAllowModificationColor(false);
            builder.StartPolicyAllAssociatedRules();
            builder.EndPolicyAllAssociatedRules();
            builder.EndPolicy();
            builder.EndAllPolicies();
            builder.StartAllRules();
            builder.EndAllRules();
            builder.EndRulesRoot();

            RulesEngine agent = new RulesEngine(builder.GetXmlStringFromXDM(), string.Empty, PrintQuotaMode.NONE);

            Assert.False(agent.IsPolicyCertifiedForColorToBwModification(new PrinterIDInfo("127.0.0.4", "printer1.example"), true));
        }

        [Fact]
        public void UpdatingAUserWithoutPriceAttributesKeepsTheOtherUsers()
        {
            string quotas = "<PrintQuotas><PrintQuotasProperties/><Users>" +
                "<User_Id UserName=\"user1\" Total_Allocated=\"100\" Color_Allocated=\"10\" Total_Available=\"100\" Color_Available=\"10\" Total_Used=\"0\" Color_Used=\"0\"/>" +
                "<User_Id UserName=\"user2\" Total_Allocated=\"50\" Color_Allocated=\"5\" Total_Available=\"50\" Color_Available=\"5\" Total_Used=\"0\" Color_Used=\"0\"/>" +
                "</Users></PrintQuotas>";
            PrintQuotaInfoManager manager = new PrintQuotaInfoManager(quotas, string.Empty, PrintQuotaMode.USER);

            manager.UpdateUsage("user1", 3, 0, 0.0);

            Assert.Equal(3, manager.GetUserPrintQuotaInfo("user1").TotalImpressionQuotaUsage);
            Assert.NotNull(manager.GetUserPrintQuotaInfo("user2"));
        }
    }
}
