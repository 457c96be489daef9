using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace GarveViaTests
{
    public class GarveViaTests
    {
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(GarveViaTests).Assembly.CodeBase).LocalPath);
        private static readonly string TestAssembly = typeof(RecordingTask).Assembly.GetName().Name;

        private static int Run(string outFile, out string stderr, params string[] args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "GarveVia.exe") + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Bin,
            };
            psi.EnvironmentVariables["GARVEVIA_OUT"] = outFile;
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                stderr = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        private static string Output(string outFile)
        {
            return File.Exists(outFile) ? File.ReadAllText(outFile) : null;
        }

        // The job: garvevia loads the task class by assembly and class name and calls wakeUp with
        // the parameter and the event name, both decoded ("_" is a space, "0x00" an underscore).
        [Fact]
        public void RunsTaskClassWithParameter()
        {
            string outFile = Path.GetTempFileName();
            string err;
            int rc = Run(outFile, out err, "Daily_Run0x00A", TestAssembly, "GarveViaTests.RecordingTask", "site_one0x00x");
            Assert.True(rc == 0, err);
            Assert.Equal("site one_x|Daily Run_A", Output(outFile));
            File.Delete(outFile);
        }

        // The fourth argument is taken only when there are exactly four; without it, or with five,
        // wakeUp gets null in its place.
        [Theory]
        [InlineData("Ev", "")]
        [InlineData("Ev", "p extra")]
        public void ParameterOnlyWithExactlyFourArguments(string ev, string tail)
        {
            string outFile = Path.GetTempFileName();
            File.Delete(outFile);
            string err;
            int rc = Run(outFile, out err, ev, TestAssembly, "GarveViaTests.RecordingTask", tail);
            Assert.True(rc == 0, err);
            Assert.Equal("<null>|Ev", Output(outFile));
            File.Delete(outFile);
        }

        // Fewer than three arguments: Main throws before anything runs.
        [Fact]
        public void TooFewArgumentsThrows()
        {
            string outFile = Path.GetTempFileName();
            File.Delete(outFile);
            string err;
            int rc = Run(outFile, out err, "Ev", TestAssembly);
            Assert.NotEqual(0, rc);
            Assert.Contains("Not enough arguments", err);
            Assert.False(File.Exists(outFile));
        }

        // A class that can't be found or a wakeUp that throws is logged and gives exit code 1.
        [Theory]
        [InlineData("GarveViaTests.NoSuchTask")]
        [InlineData("GarveViaTests.FailingTask")]
        public void FailingTaskGivesExitCodeOne(string className)
        {
            string err;
            Assert.Equal(1, Run(Path.GetTempFileName(), out err, "Ev", TestAssembly, className, "p"));
        }

        // A class without a wakeUp method is logged the same way and gives exit code 1; the
        // process does not end on an unhandled exception.
        [Fact]
        public void TaskClassWithoutWakeUpGivesExitCodeOne()
        {
            string err;
            Assert.Equal(1, Run(Path.GetTempFileName(), out err, "Ev", TestAssembly, "GarveViaTests.TaskWithoutWakeUp", "p"));
            Assert.DoesNotContain("Unhandled", err);
        }
    }
}
