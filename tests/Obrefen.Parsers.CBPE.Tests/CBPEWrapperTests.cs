using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Obrefen.MobilePrint.DCEPlugins;
using Obrefen.Parsers.CBPE;
using Xunit;

namespace Obrefen.Parsers.CBPE.Tests
{
    public class CBPEWrapperTests : IDisposable
    {
        private class NoLog : ILoggingInterface
        {
            public void LogInfo(string messageFormat, params object[] args) { }
            public void LogDebug(string messageFormat, params object[] args) { }
            public void LogError(string messageFormat, params object[] args) { }
            public void LogCritical(string messageFormat, params object[] args) { }
            public void LogWarn(string messageFormat, params object[] args) { }
            public void Log(ELogType logType, string logMessage, params string[] tags) { }
            public void Log(ELogType logType, Exception ex, params string[] tags) { }
            public void Log(ELogType logType, string logMessage, Exception ex, params string[] tags) { }
            public void Log(ELogType logType, string logMessage, int stackLevel, params string[] tags) { }
            public void Log(ELogType logType, Exception ex, int stackLevel, params string[] tags) { }
            public void Log(ELogType logType, string logMessage, Exception ex, int stackLevel, params string[] tags) { }
        }

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "cbpe-" + Guid.NewGuid().ToString("N"));

        public CBPEWrapperTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Theory]
        // Arguments are checked first, then the engine.
        [InlineData(null, "out", typeof(ArgumentNullException))]
        [InlineData("job.ps", " ", typeof(ArgumentNullException))]
        [InlineData("job.ps", "out", typeof(FileNotFoundException))]
        public void ExtractText_RefusesMissingArgumentsAndAMissingEngine(string file, string output, Type expected)
        {
            var config = new CBPEExtractTextConfig
            {
                FileToProcess = file == null ? null : Path.Combine(_folder, file),
                OutputDirectory = output,
                WorkingDirectory = _folder
            };

            using (var wrapper = new CBPEWrapper(new NoLog()))
            {
                Assert.IsType(expected, Record.Exception(() => wrapper.ExtractText(config)));
            }
        }

        [Theory]
        // Only PDF input in a 64-bit process declares its source type to the engine.
        [InlineData("application/pdf", true)]
        [InlineData("application/postscript", false)]
        public void ExtractTextConfig_DeclaresTheSourceTypeOnlyForPdf(string mimeType, bool declared)
        {
            string file = Path.Combine(_folder, "cbpe.config");
            new CBPEExtractTextConfig { FileToProcess = Path.Combine(_folder, "job"), WorkingDirectory = _folder, OriginalDocumentMimeType = mimeType }.WriteToFile(file);

            var root = XElement.Load(file);
            Assert.Equal("CbpeFrameworkConfiguration", root.Name.LocalName);
            Assert.Empty(root.Element("keep-rendering-directory").Attributes());
            Assert.Equal(declared && Environment.Is64BitProcess, root.Element("inferred-source-mime-type") != null);
            Assert.True(Directory.Exists(Path.Combine(_folder, "CbpeTempDir")));
        }
    }
}
