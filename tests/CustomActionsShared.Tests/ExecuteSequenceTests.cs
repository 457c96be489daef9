using System;
using System.IO;
using System.Linq;
using CustomActionsShared;
using Microsoft.Deployment.WindowsInstaller;
using Xunit;

namespace CustomActionsSharedTests
{
    /// <summary>
    /// The install execute sequence as Windows Installer calls it, with the CustomActionData the
    /// installer passes (Windows Installer itself is the stand-in in stubs/).
    /// </summary>
    public class ExecuteSequenceTests : IDisposable
    {
        private readonly string log = Path.Combine(Path.GetTempPath(), "ca-" + Guid.NewGuid().ToString("N") + ".html");

        [Fact]
        public void InstallWithoutInstallDir_FailsTheActionAndReportsTheErrorToTheInstaller()
        {
            var data = new CustomActionData("ProductName=Obrefen Device Manager;UC={9EA45A3F-9341-4D1B-8A40-A1CAB3AF68C5};LOG=" + log);
            var session = new Session(data);

            ActionResult result = ExecuteSequence.InstallExecuteSeq(session);

            Assert.Equal(ActionResult.Failure, result);
            Assert.Equal(InstallMessage.Error, session.Messages.Single().Key);
        }

        [Fact]
        public void Maintenance_SkipsTheInstallSteps()
        {
            var session = new Session(new CustomActionData("LOG=" + log), InstallRunMode.Maintenance);

            Assert.Equal(ActionResult.Success, ExecuteSequence.InstallExecuteSeq(session));
            Assert.Empty(session.Messages);
        }

        public void Dispose()
        {
            if (File.Exists(log)) File.Delete(log);
        }
    }
}
