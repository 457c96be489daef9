using System;
using System.IO;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Reflection;

namespace Obrefen.Cloud.CommonVPClient.XmlFile
{
    /// <summary>
    /// Reads and outputs the result of Obrefen.Cloud.PdlParser.exe
    /// </summary>
    public class PdlParseResultFile : JsonFormatFile<PdlParseResult>
    {
        public const String FileName = "PdlParseResult.json";
        private String _pdlFile;
        private PdlParserSettings _parserSettings;

        private static String ParserExcutableFile = "Obrefen.Cloud.PdlParser.exe";
        
        /// <summary>
        /// Settings are loaded once here; a change to the settings file has no effect until a new
        /// instance is created.
        /// </summary>
        public PdlParseResultFile(String folder, String pdlFile)
            : base(Path.Combine(folder, FileName))
        {
            this._pdlFile = pdlFile;
            _parserSettings = GetParserSettings();
        }

        /// <summary>
        /// A missing or unreadable settings file falls back to the parser enabled with no timeout.
        /// </summary>
        private PdlParserSettings GetParserSettings()
        {
            PdlParserSettings settings = null;
            try
            {
                String folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obrefen", "XMPC");
                PdlParserSettingsFile PdlParserSettingsFile = new PdlParserSettingsFile(folder);
                settings = PdlParserSettingsFile.ReadCaseInsensitive();
            }
            catch (Exception _ex)
            {
                settings = null;
                ClientLogger.Log(string.Format("Getting Pdl Parser settings defaulting to Parser enabled. :{0}", _ex.Message), "PdlParseResultFile", ClientLogLevel.Error);
            }
            if (settings == null)
            {
                return new PdlParserSettings() { Disabled = false, UseTimeout = false };
            }
            return settings;
        }

        private PdlParseResult _pdlParseResult;

        /// <summary>
        /// The result is cached after the first call, so the parser runs at most once per instance.
        /// An existing result file is reused and not parsed again.
        /// </summary>
        public override PdlParseResult Read()
        {            
            if (_pdlParseResult == null)
            {
                ClientLogger.Log(string.Format("Read Pdl Parser results with settings: {0}", _parserSettings.ToString()), "PdlParseResultFile", ClientLogLevel.Information);
                
                // A disabled parser or a missing or empty job file gives all-zero counts and never
                // starts the process.
                if (_parserSettings.Disabled || IsEmptyPdlFile())
                {
                    _pdlParseResult = GetEmptyPdlParseResult();
                    return _pdlParseResult;
                }
                try
                {
                    if (!File.Exists(_filePath))
                    {
                        Parse();
                    }
                    // If the parser timed out or wrote nothing, the file is still missing and null
                    // is returned. That null is not cached, so the next call tries again.
                    if (File.Exists(_filePath))
                    {
                        _pdlParseResult = base.Read();
                    }
                }
                catch (Exception _ex)
                {
                    ClientLogger.Log(string.Format("Exception reading Pdl Parser using empty result: {0}", _ex.ToString()), "PdlParseResultFile", ClientLogLevel.Error);
                    _pdlParseResult = GetEmptyPdlParseResult();
                }
            }
            return _pdlParseResult;
        }

        private PdlParseResult GetEmptyPdlParseResult()
        {
            PdlParseResult parseResult = new PdlParseResult()
            {
                BlackWhitePages = 0,
                ColorPages = 0,
                CopiesPrinted = 0,
                Duplex = 0,
                JobTypeDetected = 0,
                MediaSize = String.Empty,
                PdlSpecificExtraData = 0,
                PrinterDescLanguageType = 0
            };

            return parseResult;
        }

        /// <summary>
        /// Runs the parser next to this assembly, with the job file path quoted as its single
        /// argument; the parser writes the JSON result itself.
        /// </summary>
        private void Parse()
        {
            String current = null;
            Assembly execAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            current = Path.GetDirectoryName(execAssembly.Location);

            String parser = Path.Combine(current,ParserExcutableFile);

            ProcessStartInfo info = new ProcessStartInfo(parser, "\"" + this._pdlFile + "\"");
            info.UseShellExecute = false;
            info.ErrorDialog = false;
            info.WorkingDirectory = current;
            // Standard error is redirected and drained asynchronously, so a parser that writes a
            // lot to stderr does not block on a full pipe.
            info.RedirectStandardError = true;            
            info.CreateNoWindow = true;

            using (Process process = Process.Start(info))
            {
                process.BeginErrorReadLine();
                if (_parserSettings.UseTimeout)
                {
                    process.WaitForExit(_parserSettings.TimeoutInMilliseconds);
                }
                else
                {
                    process.WaitForExit();
                }
                // On timeout the process is killed and no result is written, so Read returns null.
                if (!process.HasExited)
                {
                    ClientLogger.Log(string.Format("Activity Processor has timeout:{0}", _filePath), "PdlParseResultFile", ClientLogLevel.Warning);
                    process.Kill();
                    return;
                }

                // Only the exit code -1 is logged; any other code is treated as success.
                if (process.ExitCode == -1) 
                {
                    ClientLogger.Log(string.Format("Pdl Parser failed:{0}", _filePath), "PdlParseResultFile", ClientLogLevel.Warning);
                }
            }
        }
        public void UpdateContentFile(Boolean forceGS, Boolean forceDuplex, int copyCount =0)
        {            
            String current = null;
            Assembly execAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            current = Path.GetDirectoryName(execAssembly.Location);

            String parser = Path.Combine(current, ParserExcutableFile);

            // Booleans are formatted as "True" or "False". The first flag is always true, and it
            // switches the parser into its update mode, unlike Parse.
            String arguments = "\"" + this._pdlFile + "\"" + " " + String.Format("{0} {1} {2} {3}", true, forceGS, forceDuplex, copyCount);

            ProcessStartInfo info = new ProcessStartInfo(parser, arguments);
            info.UseShellExecute = false;
            info.ErrorDialog = false;
            info.WorkingDirectory = current;
            info.RedirectStandardError = true;            
            info.CreateNoWindow = true;

            using (Process process = Process.Start(info))
            {
                process.BeginErrorReadLine();
                if (_parserSettings.UseTimeout)
                {
                    process.WaitForExit(_parserSettings.TimeoutInMilliseconds);
                }
                else
                {
                    process.WaitForExit();
                }
                if (!process.HasExited)
                {
                    ClientLogger.Log(string.Format("UpdateContentFile: Activity Processor has timeout:{0}", _filePath), "PdlParseResultFile", ClientLogLevel.Warning);
                    process.Kill();
                    return;
                }

                if (process.ExitCode == -1)
                {
                    ClientLogger.Log(string.Format("UpdateContentFile: Pdl Parser failed:{0}", _filePath), "PdlParseResultFile", ClientLogLevel.Warning);
                }
            }
        }     
        /// <summary>
        /// this function returns true if the job content is missing or empty else false
        /// </summary>
        /// <returns></returns>
        private bool IsEmptyPdlFile()
        {
            if (!File.Exists(_pdlFile))
            {
                return true;
            }
            FileInfo fileInfo = new FileInfo(_pdlFile);
            return fileInfo.Length <= 0;
        }
    }

    /// <summary>
    /// Represents the result of the PDL parser
    /// </summary>
    [DataContract(Name = "PdlParseResult", Namespace = "http://printservice.example/contract")]
    public class PdlParseResult
    {
        [DataMember()]
        public int BlackWhitePages { get; set; }

        [DataMember()]
        public int ColorPages { get; set; }

        [DataMember()]
        public int CopiesPrinted { get; set; }

        [DataMember()]
        public int Duplex { get; set; }

        [DataMember()]
        public String MediaSize { get; set; }

        [DataMember()]
        public int PrinterDescLanguageType { get; set; }

        [DataMember()]
        public int PdlSpecificExtraData { get; set; }

        [DataMember()]
        public int JobTypeDetected { get; set; }

        [DataMember()]
        public Boolean Color { get; set; }
    }
}
