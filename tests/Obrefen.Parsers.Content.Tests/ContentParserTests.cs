using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Obrefen.MobilePrint.DCEPlugins;
using Obrefen.Parsers.Content;
using Xunit;

namespace Obrefen.Parsers.Content.Tests
{
    /// <summary>
    /// The host's log: keeps every entry.
    /// </summary>
    internal class TestLog : ILoggingInterface
    {
        public readonly StringBuilder Text = new StringBuilder();
        private void Add(string level, string format, object[] args)
        {
            lock (Text) { Text.AppendLine(level + " " + (args == null || args.Length == 0 ? format : string.Format(format, args))); }
        }
        public void LogInfo(string messageFormat, params object[] args) { Add("INFO", messageFormat, args); }
        public void LogDebug(string messageFormat, params object[] args) { Add("DEBUG", messageFormat, args); }
        public void LogError(string messageFormat, params object[] args) { Add("ERROR", messageFormat, args); }
        public void LogCritical(string messageFormat, params object[] args) { Add("CRITICAL", messageFormat, args); }
        public void LogWarn(string messageFormat, params object[] args) { Add("WARN", messageFormat, args); }
        public void Log(ELogType logType, string logMessage, params string[] tags) { Add(logType.ToString(), logMessage, null); }
        public void Log(ELogType logType, Exception ex, params string[] tags) { Add(logType.ToString(), ex.ToString(), null); }
        public void Log(ELogType logType, string logMessage, Exception ex, params string[] tags) { Add(logType.ToString(), logMessage + " " + ex, null); }
        public void Log(ELogType logType, string logMessage, int stackLevel, params string[] tags) { Add(logType.ToString(), logMessage, null); }
        public void Log(ELogType logType, Exception ex, int stackLevel, params string[] tags) { Add(logType.ToString(), ex.ToString(), null); }
        public void Log(ELogType logType, string logMessage, Exception ex, int stackLevel, params string[] tags) { Add(logType.ToString(), logMessage + " " + ex, null); }
    }

    public class ContentParserTests : IDisposable
    {
        private readonly string _workingDirectory = Path.Combine(Path.GetTempPath(), "content-parser-" + Guid.NewGuid().ToString("N"));
        private readonly TestLog _log = new TestLog();

        public ContentParserTests()
        {
            Directory.CreateDirectory(_workingDirectory);
        }

        public void Dispose()
        {
            Directory.Delete(_workingDirectory, true);
        }

        private ContentParseResult Parse(string dataFile)
        {
            string file = Path.Combine(_workingDirectory, dataFile);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", dataFile), file);
            return new ContentParser(_log).Parse(new ContentParseParams
            {
                FileToParse = file,
                WorkingDirectory = _workingDirectory,
                StringsToFind = new List<string> { "confidential" },
                Timeout = TimeSpan.FromSeconds(30)
            });
        }

        [Fact]
        public void PostScript_IsConvertedByGhostscript_ThenStopsAtTheAsposeLicence()
        {
            var result = Parse("report.ps");

            Assert.True(File.Exists(Path.Combine(_workingDirectory, "ocrOutput", "report.ps.pdf")), _log.Text.ToString());
            Assert.False(result.Success);
            Assert.IsType<FileNotFoundException>(result.Exception);
            Assert.Empty(result.Matches);
        }

        [Fact]
        public void Pdf_IsTypedByItsContent_ThenStopsAtTheAsposeLicence()
        {
            var result = Parse("report.pdf");

            Assert.Contains("isPDF=True.  mimeType=application/pdf", _log.Text.ToString());
            Assert.False(result.Success);
            Assert.Contains("Obrefen.Parsers.Content.Aspose.Total.lic", Assert.IsType<FileNotFoundException>(result.Exception).Message);
            Assert.Equal(0, result.NumberOfPagesEvaluated);
        }
    
        [Theory]
        // The file is gone before typing starts.
        [InlineData(null, "missing.ps")]
        // PCL XL needs the PCL interpreter, which the Ghostscript package does not ship.
        [InlineData("report.pcl", "gpcl6win64.exe")]
        public void Parse_ReportsAMissingInputOrInterpreterAsAFailedResult(string dataFile, string missingName)
        {
            var result = dataFile == null
                ? new ContentParser(_log).Parse(new ContentParseParams { FileToParse = Path.Combine(_workingDirectory, missingName), WorkingDirectory = _workingDirectory })
                : Parse(dataFile);

            Assert.False(result.Success);
            var notFound = Assert.IsType<FileNotFoundException>(result.Exception);
            Assert.Contains(missingName, notFound.FileName ?? notFound.Message);
        }

        [Fact]
        public void MimeTyper_TypesAFileThatAnotherReaderHoldsOpen()
        {
            string file = Path.Combine(_workingDirectory, "report.pdf");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "report.pdf"), file);

            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal("application/pdf", MimeTyper.GetMimeFromFile(file));
            }
        }

        [Fact]
        public void Parse_RejectsParametersWithoutAFile()
        {
            var parser = new ContentParser(_log);

            Assert.Throws<ArgumentNullException>(() => parser.Parse(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => parser.Parse(new ContentParseParams { FileToParse = " " }));
        }
    }
}
