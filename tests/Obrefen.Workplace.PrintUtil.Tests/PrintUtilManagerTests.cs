using System;
using System.IO;
using System.IO.Compression;
using Obrefen.Workplace.PrintUtil;
using Xunit;

namespace Obrefen.Workplace.PrintUtil.Tests
{
    public class PrintUtilManagerTests : IDisposable
    {
        private class NoLog : IPrintUtilLogger
        {
            public void LogDebug(string format, params object[] args) { }
            public void LogInfo(string format, params object[] args) { }
            public void LogWarning(string format, params object[] args) { }
            public void LogError(string format, params object[] args) { }
            public void LogError(Exception ex, string format, params object[] args) { }
        }

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "printutil-" + Guid.NewGuid().ToString("N"));

        public PrintUtilManagerTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A printer definition package: the exported printer and its metadata, each with the given
        /// content (null leaves the file out).
        /// </summary>
        private string Package(string definition, string metadata)
        {
            string zip = Path.Combine(_folder, "printer.zip");
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                if (definition != null)
                    using (var w = new StreamWriter(archive.CreateEntry("Office.printerExport").Open())) w.Write(definition);
                if (metadata != null)
                    using (var w = new StreamWriter(archive.CreateEntry("DeviceDefinitionMetadata.json").Open())) w.Write(metadata);
            }
            return zip;
        }

        [Theory]
        [InlineData("", "{\"PrinterName\":\"Office\"}", PrintUtilStatusCodes.InvalidDefinitionFile)]
        [InlineData("printer export", "", PrintUtilStatusCodes.InvalidMetadataFile)]
        // A package without its metadata file can't be read at all.
        [InlineData("printer export", null, PrintUtilStatusCodes.InitFailed)]
        public void Init_ChecksThePackageBeforeAnythingIsInstalled(string definition, string metadata, PrintUtilStatusCodes expected)
        {
            var manager = new PrintUtilManager(new NoLog());

            Assert.Equal(expected, manager.Init(Package(definition, metadata)));
            manager.DeleteTempFolder();
        }

        [Fact]
        public void Init_ReportsAMissingPackageAsInitFailed()
        {
            Assert.Equal(PrintUtilStatusCodes.InitFailed, new PrintUtilManager(new NoLog()).Init(Path.Combine(_folder, "missing.zip")));
        }
    }
}
