using System.Collections.Generic;
using System.Linq;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.CmdLine.Validations;
using Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules;
using Xunit;

namespace ObrefenInstallerPlatformCore.Tests
{
    public class CommandLineValidationTests
    {
        // The silent-install arguments as the installer reads them: a SQL login needs both user
        // and password, an existing account excludes creating a new one, the server is required.
        private static ArgValidationRuleSet SilentRules()
        {
            return new ArgValidationRuleSet()
                .AddRule(new RequiredValueRule("SQLSERVER"))
                .AddRule(new DependentValuesRule("SQLUSER", "SQLPASSWORD"))
                .AddRule(new MutuallyExclusiveKeysRule(new[] { "EXISTINGUSER", "NEWUSERPASSWORD" }))
                .AddRule(new DependentKeysRule("EXISTINGUSER", "EXISTINGUSERDOMAIN"));
        }

        [Theory]
        [InlineData("/silent SQLSERVER=db01", true, "")]
        [InlineData("/silent SQLSERVER=db01 SQLUSER=sa SQLPASSWORD=pw", true, "")]
        [InlineData("/silent SQLUSER=sa SQLPASSWORD=pw", false, "")]
        [InlineData("/silent SQLSERVER=db01 SQLUSER=sa", false, "SQLUSER,SQLPASSWORD")]
        [InlineData("/silent SQLSERVER=db01 EXISTINGUSER=svc EXISTINGUSERDOMAIN=CORP NEWUSERPASSWORD=x", false, "EXISTINGUSER,NEWUSERPASSWORD")]
        [InlineData("/silent SQLSERVER=db01 EXISTINGUSER=svc", false, "EXISTINGUSER,EXISTINGUSERDOMAIN")]
        public void ParsedCommandLine_IsCheckedByEveryRule(string commandLine, bool valid, string failedKeys)
        {
            Dictionary<string, string> args = CommandLine.Parse("setup.exe " + commandLine);

            ArgValidationSummary summary = SilentRules().Validate(args);

            Assert.Equal(valid, summary.IsValid);
            Assert.Equal(4, summary.Failures.Count() + summary.Successes.Count());
            string keys = string.Join(",", summary.Failures.SelectMany(f => f.AffectedKeys));
            Assert.Equal(failedKeys, keys);
        }

        [Fact]
        public void FailFast_StopsAtTheFirstRefusedArgument()
        {
            var args = CommandLine.Parse("setup.exe /silent SQLUSER=sa");

            ArgValidationSummary summary = SilentRules().ValidateFailFast(args);

            Assert.False(summary.IsValid);
            Assert.Single(summary.Failures);
            Assert.Single(summary.Successes.Concat(summary.Failures));
            Assert.Equal("Key 'SQLSERVER' does not exist", summary.Failures.Single().ErrorMessage);
        }

        [Theory]
        [InlineData("SQLSERVER=\"my server\\inst\" /verboselogging=true", "SQLSERVER", "my server\\inst")]
        [InlineData("/silent /L1036", "silent", "true")]
        [InlineData("/v\"SQLSERVER=db01 DBNAME=MimeZo\" /silent", "DBNAME", "MimeZo")]
        public void Parse_ReadsQuotedValuesFlagsAndPassThroughArguments(string commandLine, string key, string value)
        {
            Dictionary<string, string> args = CommandLine.Parse("setup.exe " + commandLine);

            Assert.Equal(value, args[key]);
        }

        [Theory]
        [InlineData("setup.exe /L1036", 1036)]
        [InlineData("setup.exe /silent", null)]
        public void LanguageIdComesFromTheLSwitch(string commandLine, int? lcid)
        {
            Assert.Equal(lcid, CommandLine.GetLCIDFromCommandLine(commandLine));
        }
    }
}
