using System;
using System.Collections.Generic;
using IxteLor;
using IxteLor.PrintQuotas;
using Xunit;
using C = IxteLor.RulesEngineConstants;

namespace IxteLor.Tests
{
    /// <summary>
    /// The print control rules as the server writes them with the builder, loaded by the agent's
    /// rules engine and applied to print jobs sent to the printer they name.
    /// </summary>
    public class RulesEngineJobTests
    {
        private const string PrinterIp = "127.0.0.4";

        private static string BuildRules(Action<RulesEngine> addCharacteristics, C.RuleBehavior behavior)
        {
            RulesEngine builder = new RulesEngine();
            builder.StartRulesRoot();
            builder.StartAllPrinters();
            builder.StartPrinter("policy-1", false, false, "0.05", "0.25", "", "Model 1", "", "");
            builder.AddPrinterAddresses("printer1.example", PrinterIp, "");
            builder.EndPrinter();
            builder.EndAllPrinters();
            builder.StartAllPolicies();
            builder.StartPolicy("policy-1");
            builder.StartPolicyAllAssociatedRules();
            builder.AddPolicyAssociatedRule("rule-1");
            builder.EndPolicyAllAssociatedRules();
            builder.EndPolicy();
            builder.EndAllPolicies();
            builder.StartAllRules();
            builder.StartRule("rule-1", behavior, C.MatchCriteria.All);
            addCharacteristics(builder);
            builder.EndRule();
            builder.EndAllRules();
            builder.EndRulesRoot();
            return builder.GetXmlStringFromXDM();
        }

        private static AnalyzePrintJobOutputs Analyze(string rulesXml, uint bw, uint color, bool duplex = false)
        {
            RulesEngine agent = new RulesEngine(rulesXml, string.Empty, PrintQuotaMode.NONE);
            AnalyzePrintJobInfo job = new AnalyzePrintJobInfo(bw, color, 1, duplex, 1, new DateTime(2026, 1, 5, 10, 0, 0),
                "report.docx", "user1", C.JobSource_XPA, 1);
            return agent.AnalyzePrintJob(new PrinterIDInfo(PrinterIp, "printer1.example"), job, new List<string> { "en" });
        }

        [Fact]
        public void AgentRejectsAJobOverTheImpressionLimitOfItsPrinterPolicy()
        {
            string rules = BuildRules(b => b.AddImpressionsCharacteristic(10, C.RuleComparison.LessThan), C.RuleBehavior.Reject);

            AnalyzePrintJobOutputs big = Analyze(rules, 20, 0);
            AnalyzePrintJobOutputs small = Analyze(rules, 5, 0);

            Assert.Equal(C.JobState.Reject, big.JobState);
            Assert.Contains("rule-1", big.TriggeredRules);
            Assert.Equal(C.JobState.Pass, small.JobState);
            Assert.Empty(small.TriggeredRules);
        }

        [Fact]
        public void SerialisingTheEngineFromMemoryDuringABuildLeavesTheBuiltRulesWhole()
        {
            string rules = BuildRules(b =>
            {
                b.GetXmlAsStringFromMemory();
                b.AddImpressionsCharacteristic(10, C.RuleComparison.LessThan);
            }, C.RuleBehavior.Reject);

            Assert.Equal(C.JobState.Reject, Analyze(rules, 20, 0).JobState);
        }

        [Theory]
        [InlineData(C.RuleComparison.LessThan, 10u, C.JobState.Pass)]
        [InlineData(C.RuleComparison.LessThan, 11u, C.JobState.Reject)]
        [InlineData(C.RuleComparison.GreaterThan, 9u, C.JobState.Reject)]
        [InlineData(C.RuleComparison.GreaterThan, 10u, C.JobState.Pass)]
        public void ImpressionLimitsAllowUpToAndFromTheirAmount(C.RuleComparison comparison, uint impressions, C.JobState expected)
        {
            string rules = BuildRules(b => b.AddImpressionsCharacteristic(10, comparison), C.RuleBehavior.Reject);

            Assert.Equal(expected, Analyze(rules, impressions, 0).JobState);
        }

        [Theory]
        [InlineData(C.SideValue.Simplex, false, 4u, C.JobState.Confirm)]
        [InlineData(C.SideValue.Simplex, true, 4u, C.JobState.Pass)]
        [InlineData(C.SideValue.Simplex, false, 1u, C.JobState.Pass)]
        [InlineData(C.SideValue.Duplex, true, 4u, C.JobState.Confirm)]
        public void SidesRulesAskAboutTheSidesTheyNameForJobsOfTwoOrMorePages(C.SideValue ruleSides, bool duplexJob, uint impressions, C.JobState expected)
        {
            string rules = BuildRules(b => b.AddSideCharacteristic(ruleSides), C.RuleBehavior.Confirm);

            Assert.Equal(expected, Analyze(rules, impressions, 0, duplexJob).JobState);
        }
    }
}
