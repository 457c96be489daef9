using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Obrefen.Cloud.CommonVPClient.XmlFile;
using Obrefen.Cloud.PdlParser;
using Xunit;

namespace Obrefen.Cloud.PdlParser.Tests
{
    public class PdlParserTests : IDisposable
    {
        private const string Esc = "\u001b";

        private const string PostScriptJob =
            "%!PS-Adobe-3.0\n%%Pages: 2\n%%DocumentMedia: A4 595 842 0 () ()\n%%EndComments\n" +
            "<< /PageSize [595 842] /Duplex false >> setpagedevice\n" +
            "%%Page: 1 1\n0 0 0 setrgbcolor 72 720 moveto (one) show showpage\n" +
            "%%Page: 2 2\n1 0 0 setrgbcolor 72 720 moveto (two) show showpage\n%%EOF\n";

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pdlparser-" + Guid.NewGuid().ToString("N"));

        public PdlParserTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteJob(string name, string content)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllBytes(path, Encoding.GetEncoding(28591).GetBytes(content));
            return path;
        }

        private static void RunParser(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obrefen.Cloud.PdlParser.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(info))
            {
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void ParsingAPostScriptJob_WritesItsResultsBesideIt()
        {
            string job = WriteJob("job.ps", PostScriptJob);

            RunParser("\"" + job + "\"");

            PdlParseResult result = new PdlParseResultFile(_folder, job).Read();
            Assert.Equal(1, result.BlackWhitePages);
            Assert.Equal(1, result.ColorPages);
            Assert.Equal(1, result.CopiesPrinted);
            Assert.Equal(0, result.Duplex);
            Assert.Equal("A4", result.MediaSize);
            Assert.Equal(1, result.PrinterDescLanguageType);
        }

        [Fact]
        public void RewriteMode_ChangesTheJobInPlace_AndLeavesNoTempFile()
        {
            string job = WriteJob("job.pcl", Esc + "E" + Esc + "&l26a0S" + "page one" + "\f" + Esc + "*r3U" + "page two" + "\f" + Esc + "E");

            RunParser("\"" + job + "\"", "true", "true", "true");

            Assert.Equal(new[] { "job.pcl" }, Array.ConvertAll(Directory.GetFiles(_folder), Path.GetFileName));
            PdlParseResult result = new ParsingProcessor(job).ParseFile();
            Assert.Equal(1, result.Duplex);
            Assert.Equal(2, result.BlackWhitePages);
            Assert.Equal(0, result.ColorPages);
        }

        /// <summary>A 3-page Letter PDF made by Ghostscript: a black, a red and a gray page.</summary>
        private string WritePdfJob()
        {
            return WriteGsJob("job.pdf", "pdfwrite", "<< /PageSize [612 792] >> setpagedevice " +
                "/Helvetica findfont 20 scalefont setfont 72 720 moveto (one) show showpage " +
                "1 0 0 setrgbcolor 72 720 moveto (two) show showpage 0.5 setgray 72 720 moveto (three) show showpage");
        }

        /// <summary>A job Ghostscript's given device makes from the PostScript.</summary>
        private string WriteGsJob(string name, string device, string postScript)
        {
            string job = Path.Combine(_folder, name);
            var info = new ProcessStartInfo("gs", "-q -dSAFER -sDEVICE=" + device + " -o \"" + job + "\" -c \"" + postScript + "\"")
            {
                UseShellExecute = false
            };
            using (Process process = Process.Start(info))
            {
                Assert.True(process.WaitForExit(60000));
                Assert.Equal(0, process.ExitCode);
            }
            return job;
        }

        [Fact]
        public void ParsingAPdfJob_WritesItsPagesMediaAndColorPages()
        {
            string job = WritePdfJob();

            RunParser("\"" + job + "\"");

            PdlParseResult result = new PdlParseResultFile(_folder, job).Read();
            Assert.Equal(2, result.BlackWhitePages);
            Assert.Equal(1, result.ColorPages);
            Assert.Equal(0, result.Duplex);
            Assert.Equal("Letter", result.MediaSize);
            Assert.Equal(3, result.PrinterDescLanguageType);
        }

        [Fact]
        public void ParsingAColorPclJob_SkipsItsColorPlanes()
        {
            // Ghostscript's color LaserJet device sends each row's planes with ESC*b#V before ESC*b#W.
            string job = WriteGsJob("color.pcl", "cljet5", "0 0 1 setrgbcolor 300 400 200 0 360 arc fill showpage 1 0 0 setrgbcolor 300 400 200 0 360 arc fill showpage");

            RunParser("\"" + job + "\"");

            PdlParseResult result = new PdlParseResultFile(_folder, job).Read();
            Assert.Equal(0, result.BlackWhitePages);
            Assert.Equal(2, result.ColorPages);
            Assert.Equal(2, result.PrinterDescLanguageType);
        }

        [Fact]
        public void RewriteMode_HandsAPdfToGhostscript_InGrayscaleAndDuplex()
        {
            string job = WritePdfJob();

            RunParser("\"" + job + "\"", "true", "true", "true");

            Assert.Equal(new[] { "job.pdf" }, Array.ConvertAll(Directory.GetFiles(_folder), Path.GetFileName));
            PdlParseResult result = new ParsingProcessor(job).ParseFile();
            Assert.Equal(3, result.BlackWhitePages);
            Assert.Equal(0, result.ColorPages);
            Assert.Equal(1, result.Duplex);
            Assert.Equal("Letter", result.MediaSize);
            Assert.Equal(3, result.PrinterDescLanguageType);
        }

        [Fact]
        public void AMissingJob_WritesNoResults()
        {
            RunParser("\"" + Path.Combine(_folder, "gone.ps") + "\"");

            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Theory]
        [InlineData("&l1S", 1, 1, "")]
        [InlineData("&l0s3X", 0, 3, "")]
        [InlineData("&l2a2S", 1, 1, "Letter")]
        [InlineData("&l27A", 0, 1, "A3")]
        public void PclJobSettings_AreReadFromItsCommands(string command, int duplex, int copies, string media)
        {
            string job = WriteJob("settings.pcl", Esc + "E" + Esc + command + "text\f" + Esc + "E");

            PdlParseResult result = new ParsingProcessor(job).ParseFile();

            Assert.Equal(duplex, result.Duplex);
            Assert.Equal(copies, result.CopiesPrinted);
            Assert.Equal(media, result.MediaSize);
            Assert.Equal(2, result.PrinterDescLanguageType);
        }

        [Fact]
        public void APjlWrappedPclJob_EndsAtTheClosingUel()
        {
            string job = WriteJob("eoj.pcl", Esc + "%-12345X@PJL ENTER LANGUAGE=PCL\r\n" + Esc + "Eone\ftwo\f" + Esc + "E" + Esc + "%-12345X@PJL EOJ\r\n" + Esc + "%-12345X");

            Assert.Equal(2, new ParsingProcessor(job).ParseFile().BlackWhitePages);
        }

        [Fact]
        public void PjlSettings_ApplyToTheJobThatFollows()
        {
            string job = WriteJob("pjl.ps", Esc + "%-12345X@PJL SET DUPLEX=ON\r\n@PJL SET COPIES=4\r\n@PJL ENTER LANGUAGE=POSTSCRIPT\r\n" + "%!PS\n0.5 setgray showpage\n");

            PdlParseResult result = new ParsingProcessor(job).ParseFile();

            Assert.Equal(1, result.Duplex);
            Assert.Equal(4, result.CopiesPrinted);
            Assert.Equal(1, result.BlackWhitePages);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("plain text, no page description language")]
        [InlineData(Esc + "%-12345X@PJL ENTER LANGUAGE = PCLXL\n) HP-PCL XL;3;0\n")]
        public void AJobTheParserCannotRead_GivesNoResult(string content)
        {
            string job = content == null ? Path.Combine(_folder, "missing.ps") : WriteJob("unknown.prn", content);

            Assert.Null(new ParsingProcessor(job).ParseFile());
        }

        [Fact]
        public void GrayscaleRewrite_TurnsColorPagesGray()
        {
            string job = WriteJob("color.ps", PostScriptJob);

            Assert.Equal(0, new ParsingProcessor(job).DowngradeFile(job, job, false, true, 0));

            PdlParseResult result = new ParsingProcessor(job).ParseFile();
            Assert.Equal(2, result.BlackWhitePages);
            Assert.Equal(0, result.ColorPages);
            Assert.Equal(0, result.Duplex);
        }

        [Fact]
        public void Rewrite_WorksWhileAnEarlierTempCopyIsLeft()
        {
            string job = WriteJob("job.ps", PostScriptJob);
            WriteJob("tempJobContent.out", "left over");

            Assert.Equal(0, new ParsingProcessor(job).DowngradeFile(job, job, true, false, 0));
        }
    }
}
