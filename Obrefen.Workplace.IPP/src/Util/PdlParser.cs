namespace Obrefen.Workplace.IPP.Util
{
    /// <summary>
    /// The job's print settings as a PDL parse result (the same field names the PDL parser writes),
    /// built from the job attributes and passed as JSON to IDocumentProcessor.JobParser.
    /// </summary>
    public class PdlParser
    {
        public int BlackWhitePages { get; set; }
        public int ColorPages { get; set; }
        public int CopiesPrinted { get; set; }
        public int Duplex { get; set; }
        public int PrinterDescLanguageType { get; set; }
        public string PrintColorMode { get; set; }
    }
}
