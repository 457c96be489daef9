using System;
using System.Collections.Generic;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Core.InstallActions;
using Xunit;

namespace ObrefenInstallerPlatformCore.Tests
{
    public class InstallActionOrderTests
    {
        private static IInstallAction Step(string name, List<string> journal, InstallationResult.InstallationResultType outcome, bool required = true)
        {
            return new LambdaInstallAction(name,
                a => { journal.Add("do " + name); return new InstallationResult { ResultType = outcome, ResultCode = 0 }; },
                a => journal.Add("undo " + name),
                required, 1);
        }

        [Fact]
        public void ActionsRunInTheOrderGiven()
        {
            var journal = new List<string>();
            var actions = new List<IInstallAction>
            {
                Step("inputs", journal, InstallationResult.InstallationResultType.Success),
                Step("msi", journal, InstallationResult.InstallationResultType.Success),
                Step("finalize", journal, InstallationResult.InstallationResultType.Success)
            };
            InstallationResult result = null;

            InstallActionsCore.RunInstallActions(actions, ref result);

            Assert.Equal(new[] { "do inputs", "do msi", "do finalize" }, journal);
            Assert.Equal(InstallationResult.InstallationResultType.Success, result.ResultType);
        }

        [Theory]
        [InlineData(true, "do inputs,do msi,undo msi,undo inputs", InstallationResult.InstallationResultType.Error)]
        [InlineData(false, "do inputs,do msi,do finalize", InstallationResult.InstallationResultType.Success)]
        public void AFailedRequiredActionStopsTheRunAndRollsBackInReverse(bool msiRequired, string expected, InstallationResult.InstallationResultType overall)
        {
            var journal = new List<string>();
            var actions = new List<IInstallAction>
            {
                Step("inputs", journal, InstallationResult.InstallationResultType.Success),
                Step("msi", journal, InstallationResult.InstallationResultType.Error, msiRequired),
                Step("finalize", journal, InstallationResult.InstallationResultType.Success)
            };
            InstallationResult result = null;

            InstallActionsCore.RunInstallActions(actions, ref result);

            Assert.Equal(expected, string.Join(",", journal));
            Assert.Equal(overall, result.ResultType);
        }

        [Fact]
        public void AnActionThatThrowsIsRolledBackWithTheOnesBeforeIt()
        {
            var journal = new List<string>();
            var actions = new List<IInstallAction>
            {
                Step("inputs", journal, InstallationResult.InstallationResultType.Success),
                new LambdaInstallAction("msi", a => { journal.Add("do msi"); throw new InvalidOperationException("msiexec failed"); }, a => journal.Add("undo msi"), true, 1),
                Step("finalize", journal, InstallationResult.InstallationResultType.Success)
            };
            InstallationResult result = null;

            InstallActionsCore.RunInstallActions(actions, ref result);

            Assert.Equal("do inputs,do msi,undo msi,undo inputs", string.Join(",", journal));
            Assert.Equal(InstallationResult.InstallationResultType.Error, result.ResultType);
        }
    }
}
