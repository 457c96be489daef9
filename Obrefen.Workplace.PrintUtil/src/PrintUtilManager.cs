using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Principal;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// Printer Util Manager class.
    /// </summary>
    public class PrintUtilManager
    {
        private IPrintUtilLogger _logger = null;

        /// <summary>
        /// Static, so every instance shares it. Each Init replaces it, and DeleteTempFolder removes
        /// only the folder from the latest Init.
        /// </summary>
        private static string _tempFolderPath = null;

        /// <summary>
        /// Local variable defining the name of the package.
        /// </summary>
        private static string _printerDefinitionFile = null;

        /// <summary>
        /// The printer definition metadata
        /// </summary>
        private static string _printerDefinitionMetadata = null;

        /// <summary>
        /// Name of the local machine.
        /// </summary>       
        private static string _serverName = null;


        /// <summary>
        /// Printer name recorded in metadata.
        /// </summary>       
        private static string _metadataPrinterName = null;


        /// <summary>
        /// Initializes a new instance of the <see cref="PrintUtilManager"/> class.
        /// </summary>
        /// <param name="logger">The logger.</param>


        public PrintUtilManager(IPrintUtilLogger logger)
        {
            // This logger is not used by the methods below; they log through PrintUtilLogger.
            _logger = logger;
            // PrinterConfigurationManager holds a single static processor, so the most recently
            // constructed manager decides which one all calls use. Its constructor also replaces
            // the process-wide logger.
            PrinterConfigurationManager.MicrosoftPackage = new MicrosoftPackageProcessor(_logger);
            _serverName = System.Environment.MachineName.ToString();

        }

        /// <summary>
        /// Gets or sets the log.
        /// </summary>
        /// <value>
        /// The log.
        /// </value>
        public IPrintUtilLogger Log
        {
            // There is only a setter. It replaces the process-wide logger in PrintUtilLogger, not
            // _logger.
            set
            {
                PrintUtilLogger.SetLogger(value);
            }
        }

        #region Public Methods

        /// <summary>
        /// Initializes printer definition file
        /// </summary>
        /// <param name="definitionZipFile">Printer definition file.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public PrintUtilStatusCodes Init(string definitionZipFile)
        {
            try
            {
                //create temp directory to extract files.
                _tempFolderPath = GetTempFolderPath();
                PrintUtilLogger.LogInfo(string.Format("The temp folder path for this init request is  {0}", _tempFolderPath));

                // Any exception from a missing or unreadable archive is caught below and reported
                // as InitFailed, not as a validation code.
                ZipFile.ExtractToDirectory(definitionZipFile, _tempFolderPath);

                // FirstOrDefault gives null when no file matches. Validate then throws on new
                // FileInfo(null), which also ends in InitFailed.
                _printerDefinitionFile = Directory.GetFiles(_tempFolderPath, "*.printerExport").FirstOrDefault();

                _printerDefinitionMetadata = Directory.GetFiles(_tempFolderPath, "*DeviceDefinitionMetadata*").FirstOrDefault();

                //Validate
                PrintUtilStatusCodes result = Validate(_printerDefinitionFile, _printerDefinitionMetadata);
                PrintUtilLogger.LogInfo(string.Format("The validation got completed with result {0}", result));
                // None means the files are present, the process is elevated, and Printbrm exists.
                // Any other code means CreatePrinter should not be called.
                return result;
            }
            catch (Exception e)
            {
                PrintUtilLogger.LogError("There was an error initializing. Error=[" + (e?.Message ?? string.Empty) + "]");

                return PrintUtilStatusCodes.InitFailed;

            }

        }

        /// <summary>
        /// Creates a printer with given name and port name.
        /// </summary>
        /// <param name="printerName">Printer name.</param>
        /// <param name="portName">Port name.</param>
        /// <param name="deleteTempFolder">Flag to delete temporary folder.</param>
        /// <returns></returns>
        public PrintUtilStatusCodes CreatePrinter(string printerName, string portName, string portMonitorName, bool deleteTempFolder)
        {
            try
            {
                // An existing printer with the target name is removed first, so the rename does
                // not fail with "new name already exists".
                _metadataPrinterName = null;
                PrinterConfigurationManager.DeletePrinter(printerName);

                PrintUtilStatusCodes status = PrintUtilStatusCodes.None;

                var metaData = ReadMetaData();

                // Printbrm restores the printer under the name stored in the metadata. Success
                // requires that name to be listed as a local printer afterwards.
                status = PrinterConfigurationManager.CreatePrinter(_printerDefinitionFile, metaData.PrinterName);

                if (status == PrintUtilStatusCodes.None)
                {
                    // This is set only after a successful restore. Until then it is null, which
                    // the cleanup below passes to DeletePrinter, and DeletePrinter ignores.
                    _metadataPrinterName = metaData.PrinterName;
                    if (metaData.PrinterName != printerName)
                    {
                        // Renaming is needed only when the requested name differs from the
                        // restored one; otherwise the restored printer is used as is.
                        status = PrinterConfigurationManager.UpdatePrinterName(metaData.PrinterName, printerName);
                    }

                    
                    if (status == PrintUtilStatusCodes.None)
                    {
                        status = PrinterConfigurationManager.UpdatePortMonitor(printerName, portName, null, portMonitorName, null);
                    }
                }


                if (deleteTempFolder)
                {
                    DeleteTempFolder();
                }

                // After a successful rename the metadata-named printer is gone, so this only logs.
                // After a failed rename or port setup it removes the leftover restored printer.
                // When the names match, the printer is kept even if port setup failed.
                if(_metadataPrinterName != printerName)
                {
                    PrinterConfigurationManager.DeletePrinter(_metadataPrinterName);
                }
                

                return status;

            }
            catch (Exception e)
            {
                // On an exception, the restored printer is removed so a half-configured printer is
                // not left behind.
                PrinterConfigurationManager.DeletePrinter(_metadataPrinterName);
                PrintUtilLogger.LogError("There was an error creating the printer. Error=[" + (e?.Message ?? string.Empty) + "]");

                return PrintUtilStatusCodes.PrinterCreationFailed;

            }

        }

        /// <summary>
        /// Creates a printer for given printer model.
        /// </summary>
        /// <param name="printer">The printer model.</param>
        /// <returns></returns>
        public PrintUtilStatusCodes CreatePrinter(PrinterModel printer)
        {

            try
            {
                _metadataPrinterName = null;
                PrinterConfigurationManager.DeletePrinter(printer.PrinterName);

                PrintUtilStatusCodes status = PrintUtilStatusCodes.None;

                // ReadMetaData needs a successful Init, because it reads the metadata file path
                // that Init found.
                var metaData = ReadMetaData();

                status = PrinterConfigurationManager.CreatePrinter(_printerDefinitionFile, metaData.PrinterName);

                if (status == PrintUtilStatusCodes.None)
                {
                    _metadataPrinterName = metaData.PrinterName;
                    if (metaData.PrinterName != printer.PrinterName)
                    {
                        status = PrinterConfigurationManager.UpdatePrinterName(metaData.PrinterName, printer.PrinterName);
                    }

                    if (status == PrintUtilStatusCodes.None)
                    {
                        status = PrinterConfigurationManager.UpdatePortMonitor(printer.PrinterName, printer.PortName, printer.Language, printer.PortMonitorName, printer.IpAddress);
                    }
                }

                if (printer.DeleteTempFolder)
                {
                    DeleteTempFolder();
                }

                // This relies on _metadataPrinterName. It is set above only after a successful
                // restore, and is null otherwise.
                if (_metadataPrinterName != printer.PrinterName)
                {
                    PrinterConfigurationManager.DeletePrinter(_metadataPrinterName);
                }


                return status;
            }
            catch (Exception e)
            {
                PrinterConfigurationManager.DeletePrinter(_metadataPrinterName);
                PrintUtilLogger.LogError("There was an error creating the printer with model. Error=[" + (e?.Message ?? string.Empty) + "]");

                return PrintUtilStatusCodes.PrinterCreationFailed;

            }
        }
        #endregion Public Methods

        #region Private Methods


        private DeviceDefinitionMetadata ReadMetaData()
        {
            // Throws if Init found no metadata file. Deserializing the literal "null" gives null,
            // and the caller then throws on PrinterName.
            using (StreamReader r = new StreamReader(_printerDefinitionMetadata))
            {
                string json = r.ReadToEnd();
                return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceDefinitionMetadata>(json);
            }
        }

        /// <summary>
        /// Validates the specified filepath.
        /// </summary>
        /// <param name="filepath">The filepath.</param>
        /// <param name="metadataPath">The metadata file path.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public PrintUtilStatusCodes Validate(string filepath, string metadataPath)
        {

            FileInfo _file = new FileInfo(filepath);
            // FileInfo.Length throws FileNotFoundException for a missing file. A missing file is
            // therefore an exception, and only an empty one gives this status code.
            if (_file.Length <= 0)
            {
                return PrintUtilStatusCodes.InvalidDefinitionFile;
            }

            FileInfo _metadatafile = new FileInfo(metadataPath);
            if (_metadatafile.Length <= 0)
            {
                return PrintUtilStatusCodes.InvalidMetadataFile;
            }

            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            // The elevation check comes after the file checks, so a non-admin caller with a bad
            // package gets a file error instead of AccessDenied.
            if (!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                /// no need to log because the log writer require elevation
                return PrintUtilStatusCodes.AccessDenied;
            }
           

            // Restore and rename depend on this tool. Without it the package cannot be applied at
            // all.
            var printBrmFilePath = Environment.ExpandEnvironmentVariables(@"%Windir%\System32\spool\tools\Printbrm.exe");
            FileInfo printBrmFile = new FileInfo(printBrmFilePath);
            if (!printBrmFile.Exists)
            {
                return PrintUtilStatusCodes.NotSupported;
            }

            return PrintUtilStatusCodes.None;
        }

        /// <summary>
        /// Gets the working folder path.
        /// </summary>
        /// <returns></returns>
        private string GetTempFolderPath()
        {
            // GetRandomFileName gives a fresh random name, so each Init extracts into its own
            // empty folder. ExtractToDirectory would fail on existing files.
            var directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            return directory;
        }

        /// <summary>
        /// Deletes the temporary folder.
        /// </summary>
        public void DeleteTempFolder()
        {
            if (Directory.Exists(_tempFolderPath))
            {
                // Recursive, so all extracted files go, including the package that CreatePrinter
                // reads. Call this only after the printer is created.
                Directory.Delete(_tempFolderPath, true);
            }
        }

        #endregion Private Methods

    }
}
