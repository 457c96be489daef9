using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.PdlParser
{
    public class ParsingProcessor
    {
        private const int DefaultValue = 0;
        #region Backing Fields

        private string _pdlFileName = null;

        #endregion

        #region Constructors

        public ParsingProcessor(string fileName)
        {
            _pdlFileName = fileName;
        }

        #endregion

        #region DLL Importation

        [DllImport("CBPEProxy.dll", EntryPoint = "downgrade4A", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ChangePDL(string inputFilePath, string outputFilePath, int forceDuplex, bool forceGrayscale, int forcedCopyCount); // 0=FALSE; 1=TRUE

        [DllImport("Parsers.dll", EntryPoint = "CPlusPlusExecutePDLParse", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CPlusPlusExecutePDLParse(
           string docFilePath, // input parameter, char array for file name and path; unicode 16 bit (.NET string format)
           ref int bwPages, // output parameter, black and white pages (pages with black-only content)
           ref int colorPages, // output parameter, color pages (pages with color content)
           ref int copies, // output parameter, Total number of copies
           ref int duplex, // output parameter, if 0 not duplex, if 1 at least one duplex block detected
           StringBuilder mediaSize, // output parameter, array of pagetypes names
           ref int integerPdlType, // output parameter, return integer representing the PDLtype that was detected
           ref int pdlSpecificExtraData, // output parameter
           ref int jobTypeDetected, // output parameter
           ref int nupCount);

        #endregion

        #region From PdlPageSizeManager.cs

        /// <summary>
        /// Runs the native parser on the job file and returns its counts, or null when the parser
        /// reports an error.
        /// </summary>
        public PdlParseResult ParseFile()
        {
            PdlParseResult result = null;
            int returnResult = DefaultValue;
            int bwPages = DefaultValue, colorPages = DefaultValue, copies = DefaultValue, duplex = DefaultValue;
            int nupCount = DefaultValue;
            int pdlType = DefaultValue;
            int jobTypeDetected = DefaultValue;
            int pdlSpecificExtraData = DefaultValue;
            // The native parser writes the media size names into this buffer, so the names must
            // fit within its 1000-character capacity.
            StringBuilder sb_MediaPRIType = new StringBuilder(1000);
            string workingDirectory = Directory.GetCurrentDirectory();

            returnResult = CPlusPlusExecutePDLParse(_pdlFileName, ref bwPages, ref colorPages, ref copies, ref duplex, sb_MediaPRIType, ref pdlType, ref pdlSpecificExtraData, ref jobTypeDetected, ref nupCount);

            // Zero from the native parser means success; any other value leaves the result null,
            // so no results file is written.
            if (returnResult == DefaultValue)
            {
                result = new PdlParseResult()
                {
                    BlackWhitePages = bwPages,
                    ColorPages = colorPages,
                    CopiesPrinted = copies,
                    Duplex = duplex,
                    MediaSize = sb_MediaPRIType.ToString(),
                    PrinterDescLanguageType = pdlType,
                    PdlSpecificExtraData = pdlSpecificExtraData,
                    JobTypeDetected = jobTypeDetected
                };
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Rewrites the job with forced duplex, grayscale and copy count, and returns the native
        /// result code unchanged.
        /// </summary>
        public int DowngradeFile(string inputFilePath, string outputFilePath, bool forceDuplex, bool forceGrayscale, int forcedCopyCount)
        {
            string tempFilePath = Path.Combine(Path.GetDirectoryName(inputFilePath), "tempJobContent_" + System.Guid.NewGuid().ToString("N") + ".out");
            // The native call reads a copy next to the input, which lets the output path be the
            // input file itself. Each call uses its own temp file name, so concurrent runs and
            // files left behind by an earlier run that failed do not collide.
            File.Copy(inputFilePath, tempFilePath);

            // The native entry point takes duplex as an int flag: 0 for false, 1 for true.
            int duplexAsInt = forceDuplex ? 1 : 0;
            int returnResult = ChangePDL(tempFilePath, outputFilePath, duplexAsInt, forceGrayscale, forcedCopyCount);

            // The temp copy is removed whatever ChangePDL returns, but an exception thrown before
            // this line leaves it on disk.
            if (File.Exists(tempFilePath)) File.Delete(tempFilePath);
            return returnResult;
        }
    }
}
