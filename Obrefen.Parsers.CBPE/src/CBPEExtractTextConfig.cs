using System;
using System.IO;
using System.Xml;

namespace Obrefen.Parsers.CBPE
{
    /// <summary>
    /// Extracts the document's text as XML through the engine's glyph extractor, writing results
    /// into OutputDirectory.
    /// </summary>
    public class CBPEExtractTextConfig : CBPEConfig
    {
        public string OriginalDocumentMimeType { get; set; }

        public override string GetCommandLineArgs(string configFile)
        {
            string result = "-input-file \"" + FileToProcess + "\"";
            result += " -text-extraction-output-directory \"" + OutputDirectory + "\"";
            result += " -config-file \"" + configFile + "\"";
            return result;
        }

        protected override void IncludeConfigInXml(XmlWriter writer)
        {
            // The temp directory is created before it is written into the config, so the engine
            // receives a path that already exists.
            string cbpeTempDir = Path.Combine(WorkingDirectory, "CbpeTempDir");
            if (!Directory.Exists(cbpeTempDir))
            {
                Directory.CreateDirectory(cbpeTempDir);
            }
            WriteElement(writer, "extract-text");
            WriteElement(writer, "accounting-mode", "none");
            WriteElement(writer, "keep-rendering-directory");
            WriteElement(writer, "keep-text-extraction-directory");
            WriteElement(writer, "text-extraction-format", "xml;run;no-sentences;");
            WriteElement(writer, "text-extraction-output-file-encoding", "utf-8");
            WriteElement(writer, "ocr-engine-type", "cbpe-glyph-extractor");
            // The source MIME type is declared only for PDF input in a 64-bit process; every other
            // combination leaves the engine to infer it.
            if(OriginalDocumentMimeType == "application/pdf" && Environment.Is64BitProcess)
            {
                WriteElement(writer, "inferred-source-mime-type", "application/pdf");
            }
            WriteElement(writer, "Property", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"CBPE\Daena\Glyphs.db.v3"), "OCREngine.DatabasePath");
            // The extractor home is the input file's own directory, so FileToProcess must be a
            // path with a directory part.
            WriteElement(writer, "Property", Path.GetDirectoryName(FileToProcess), "GlyphExtractor.Home");
            WriteElement(writer, "Property", @"foo", "CBPE.Home");
            WriteElement(writer, "Property", cbpeTempDir, "Environment.TemporaryDirectory.Base");
        }
    }
}
