namespace Obrefen.Parsers.Ghostscript
{
    /// <summary>
    /// Base for Ghostscript runs: a subclass turns the settings into the interpreter's command
    /// line. The options go on the command line itself, so the config file name the wrapper
    /// passes is not written.
    /// </summary>
    public abstract class GSConfig
    {
        public string FileToProcess { get; set; }
        public string OutputDirectory { get; set; }
        public string FileToOutput { get; set; }
        public string WorkingDirectory { get; set; }
        public bool RunAsync { get; set; }

        public abstract string GetCommandLineArgs(string configFile);

        /// <summary>
        /// Batch mode with no pause between pages, then the device, the output file in
        /// OutputDirectory and the input file.
        /// </summary>
        protected string GetDeviceArgs(string device, string outputFile)
        {
            string result = "-dNOPAUSE -dBATCH -dSAFER -sDEVICE=" + device;
            result += " -sOutputFile=\"" + System.IO.Path.Combine(OutputDirectory, outputFile) + "\"";
            result += " \"" + FileToProcess + "\"";
            return result;
        }
    }

    /// <summary>
    /// Converts a PostScript document to a PDF (FileToOutput, in OutputDirectory) whose text the
    /// content parser then reads.
    /// </summary>
    public class GSExtractTextConfig : GSConfig
    {
        public string OriginalDocumentMimeType { get; set; }

        public override string GetCommandLineArgs(string configFile)
        {
            return GetDeviceArgs("pdfwrite", FileToOutput);
        }
    }

    /// <summary>
    /// Converts a PCL document to a PDF (FileToOutput, in OutputDirectory) through the PCL
    /// interpreter.
    /// </summary>
    public class GSPCLExtractTextConfig : GSConfig
    {
        public string OriginalDocumentMimeType { get; set; }

        public override string GetCommandLineArgs(string configFile)
        {
            return GetDeviceArgs("pdfwrite", FileToOutput);
        }
    }

    /// <summary>
    /// Renders every page of the document to PDF at RenderingResolution.
    /// </summary>
    public class GSRenderPagesConfig : GSConfig
    {
        public int RenderingResolution { get; set; }

        public override string GetCommandLineArgs(string configFile)
        {
            return "-r" + RenderingResolution + " " + GetDeviceArgs("pdfwrite", FileToOutput);
        }
    }
}
