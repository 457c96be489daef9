using System;
using System.IO;

using Obrefen.Cloud.CommonVPClient.XmlFile;

namespace Obrefen.Cloud.PdlParser
{
    class Program
    {
        static void Main(string[] args)
        {
            string fileName = args[0];
            // The optional second argument selects rewrite mode, and Convert.ToBoolean throws on
            // text other than "true" or "false".
            bool needToDowngrade = args.Length > 1 ? Convert.ToBoolean(args[1]) : false; //this is a special case needed due to the downgrades being used an occasion where all these params can be sent
            if (needToDowngrade)
            {
                if (File.Exists(fileName))
                {
                    ParsingProcessor parser = new ParsingProcessor(fileName);
                    // In rewrite mode, args[2] holds grayscale and args[3] holds duplex, so both
                    // must be present or indexing throws.
                    bool forceDuplex = Convert.ToBoolean(args[3]);
                    bool forceGrayscale = Convert.ToBoolean(args[2]);
                    // Zero is passed as the forced copy count in every case.
                    int forceCopies = 0;
                    // The input and output paths are the same, so the job is rewritten in place,
                    // and the return code is ignored.
                    int result = parser.DowngradeFile(fileName, fileName, forceDuplex, forceGrayscale, forceCopies);
                }
            }
            else
            {
                if (File.Exists(fileName))
                {
                    ParsingProcessor parser = new ParsingProcessor(fileName);
                    PdlParseResult parseResult = parser.ParseFile();
                    // The results file is written beside the job file only when parsing succeeded.
                    WriteFile(parseResult, fileName);
                }
            }          
        }

        private static void WriteFile(PdlParseResult parsedResult, string pdlFileName)
        {
            if (parsedResult != null)
            {

                var file = new PdlParseResultFile(Path.GetDirectoryName(pdlFileName), pdlFileName);
                file.Write(parsedResult);
            }
        }
    }
}
