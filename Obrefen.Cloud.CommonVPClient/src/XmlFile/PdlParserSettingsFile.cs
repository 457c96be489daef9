using System;
using System.IO;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Settings for the parser, read from PdlParserSettings.json in the given folder.
    /// </summary>
    public class PdlParserSettingsFile : JsonFormatFile<PdlParserSettings>
    {
        public const String FileName = "PdlParserSettings.json";

        public PdlParserSettingsFile(String folder)
            : base(Path.Combine(folder, FileName))
        {
        }  
    }
}
