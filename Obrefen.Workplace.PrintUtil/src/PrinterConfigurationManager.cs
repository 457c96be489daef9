using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Workplace.PrintUtil
{
    /// <summary>
    /// The printer configuration manager class.
    /// </summary>
    public static class PrinterConfigurationManager
    {      
        /// <summary>
        /// Package processor instance.
        /// </summary>
        public static MicrosoftPackageProcessor MicrosoftPackage;
      
        /// <summary>
        /// Updates the name of the printer.
        /// </summary>
        /// <param name="oldPrinterName">Old name of the printer.</param>
        /// <param name="newPrinterName">New name of the printer.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public static PrintUtilStatusCodes UpdatePrinterName(string oldPrinterName, string newPrinterName)
        {
            try
            {
                // Names are checked before anything runs, because they are embedded in a quoted
                // RUNDLL32 argument string.
                if (!IsQuotableArgument(oldPrinterName) || !IsQuotableArgument(newPrinterName))
                {
                    PrintUtilLogger.LogError(string.Format("Printer name contains characters that cannot be passed to the print UI. NewPrinterName: [{0}], OldPrinterName: [{1}]",
                        newPrinterName, oldPrinterName));
                    return PrintUtilStatusCodes.PrinterRenameFailed;
                }

                List<Winspool.PRINTER_INFO_2> enumLocalPrinters = Winspool.EnumLocalPrinters();
                // The rename needs the old printer to exist and the new name to be free. Otherwise
                // PrintUIEntry's result could not be judged from the printer list.
                if (enumLocalPrinters.Where(t => t.pPrinterName == oldPrinterName).Any() == false)
                {
                    PrintUtilLogger.LogError(string.Format("Old printer name does not exists. NewPrinterName: [{0}], OldPrinterName: [{1}]",
                        newPrinterName, oldPrinterName));
                    return PrintUtilStatusCodes.PrinterRenameFailed;
                }

                if (enumLocalPrinters.Where(t => t.pPrinterName == newPrinterName).Any() == true)
                {
                    PrintUtilLogger.LogError(string.Format("New printer name already exists. NewPrinterName: [{0}], OldPrinterName: [{1}]",
                        newPrinterName, oldPrinterName));
                    return PrintUtilStatusCodes.PrinterRenameFailed;
                }

                // /q suppresses UI, and /Xs sets the named printer setting, here PrinterName.
                string command = string.Format("printui.dll, PrintUIEntry /q /Xs /n \"{0}\" PrinterName \"{1}\"",
                    oldPrinterName, newPrinterName);
                MicrosoftPackage.ExecuteCommand(command);
                // The ExecuteCommand status is ignored. The rename counts only if the new name
                // appears and the old one disappears.
                enumLocalPrinters = Winspool.EnumLocalPrinters();

                if (enumLocalPrinters.Where(t => t.pPrinterName == newPrinterName).Any() == false)
                {
                    PrintUtilLogger.LogError(string.Format("Printer rename execution failed. New printer is not created. NewPrinterName: [{0}], OldPrinterName: [{1}]",
                        newPrinterName, oldPrinterName));
                    return PrintUtilStatusCodes.PrinterRenameFailed;
                }

                if (enumLocalPrinters.Where(t => t.pPrinterName == oldPrinterName).Any() == true)
                {
                    PrintUtilLogger.LogError(string.Format("Printer rename execution failed. Old printer still exists. NewPrinterName: [{0}], OldPrinterName: [{1}]",
                        newPrinterName, oldPrinterName));
                    return PrintUtilStatusCodes.PrinterRenameFailed;
                }

                return PrintUtilStatusCodes.None;
            }
            catch (System.Exception ex)
            {
                PrintUtilLogger.LogError("The update printer name execution failed. Error=[" + (ex?.Message ?? string.Empty) + "]");

                return PrintUtilStatusCodes.PrinterRenameFailed;
            }
        }

        /// <summary>
        /// Updates the port monitor.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        /// <param name="portName">Name of the port.</param>
        /// <param name="language">The language.</param>
        /// <param name="portMonitorName">Name of the port monitor.</param>
        /// <param name="ipAdress">Ip address of printer.</param>
        /// <returns>
        /// PrintUtilStatusCodes
        /// </returns>
        public static PrintUtilStatusCodes UpdatePortMonitor
            (string printerName, string portName, string language, string portMonitorName, string ipAdress)
        {
            // Only these two go into the command line. The monitor name, IP address, and language
            // go through Winspool calls.
            if (!IsQuotableArgument(printerName) || !IsQuotableArgument(portName))
            {
                PrintUtilLogger.LogError(string.Format("Printer or port name contains characters that cannot be passed to the print UI. Printer: [{0}], port: [{1}]",
                    printerName, portName));
                return PrintUtilStatusCodes.PortMonitorRenameFailed;
            }

            // Both 0 and ERROR_ALREADY_EXISTS lead to configuration, so an existing port is reused
            // and reconfigured, not treated as a failure.
            int result = Winspool.AddPort(portName, portMonitorName);
			
			switch (result)
            {
                case 0:
                case 183: // ERROR_ALREADY_EXISTS
                    var status = Winspool.ConfigureCloudPort(portName, portMonitorName, ipAdress, language);
                    if (status != 0)
                    {
                        PrintUtilLogger.LogError(string.Format("Error configuring port {0} status {1} ipaddress {2}.", portName, status, ipAdress));

                        return PrintUtilStatusCodes.PortMonitorRenameFailed;
                    }
                    else
                    {
                        // This binds the printer to the port. Success is confirmed only by the
                        // printer being listed with that port name.
                        string updatePortCommand = string.Format("printui.dll, PrintUIEntry /q /Xs /n \"{0}\" PortName \"{1}\"",
                        printerName, portName);

                        MicrosoftPackage.ExecuteCommand(updatePortCommand);
                        List<Winspool.PRINTER_INFO_2> enumLocalPrinters = Winspool.EnumLocalPrinters();
                        if (enumLocalPrinters.Where(t => t.pPrinterName == printerName && t.pPortName == portName).Any() == false)
                        {
                            PrintUtilLogger.LogError(string.Format("Port configuration failed for printer: [{0}], port: [{1}]",
                                printerName, portName));
                            return PrintUtilStatusCodes.PortMonitorRenameFailed;
                        }
                    }
                    return PrintUtilStatusCodes.None;

                default:
                    PrintUtilLogger.LogError(string.Format("Error adding port [{0}] status [{1}] portMonitorName [{2}].",
                        portName, result, portMonitorName));

                    return PrintUtilStatusCodes.PortMonitorRenameFailed;
            }
        }

        /// <summary>
        /// Creates the printer.
        /// </summary>
        /// <param name="printerDefinitionFile">The printer definition file.</param>
        /// <param name="printerOrDriverName">Name of the printer or driver.</param>
        /// <returns>PrintUtilStatusCodes</returns>
        public static PrintUtilStatusCodes CreatePrinter(string printerDefinitionFile, string printerOrDriverName)
        {
            string restoreCommand = MicrosoftPackage.GetMicrosoftPackageExecutionCommand(MicrosoftPackageExecutionType.RestoreBackupFile);
            // The template's {0} receives the package path.
            restoreCommand = string.Format(restoreCommand, printerDefinitionFile);

            return MicrosoftPackage.ExecuteMicrosoftPackage(restoreCommand, MicrosoftPackageExecutionType.RestoreBackupFile, printerDefinitionFile, printerOrDriverName);
        }

        /// <summary>
        /// Deletes the printer.
        /// </summary>
        /// <param name="printerName">Name of the printer.</param>
        public static void DeletePrinter(string printerName)
        {
            // Null or empty names are skipped. This lets callers pass an unset metadata name
            // without a check.
            if (!string.IsNullOrEmpty(printerName))
            {
                if (!IsQuotableArgument(printerName))
                {
                    PrintUtilLogger.LogError(string.Format("Printer name {0} contains characters that cannot be passed to the print UI.", printerName));
                    return;
                }

                List<Winspool.PRINTER_INFO_2> enumLocalPrinters = Winspool.EnumLocalPrinters();
                // Printers are deleted only if present, so calling this for a missing printer only
                // logs.
                if (enumLocalPrinters.Where(t => t.pPrinterName == printerName).Any() == true)
                {
                    PrintUtilLogger.LogError(string.Format("Printer {0} already exit and hence deleting the printer.", printerName));

                    string deleteCommand = string.Format("printui.dll, PrintUIEntry /q /dl /n \"{0}\"", printerName);
                    MicrosoftPackage.ExecuteCommand(deleteCommand);
                }
                else
                {
                    PrintUtilLogger.LogInfo(string.Format("No printer found to delete with name {0}", printerName));

                }

            }
            else
            {
                PrintUtilLogger.LogInfo("Printer name or server name is empty");

            }
        }

        /// <summary>
        /// Determines whether a value can be enclosed in double quotes on the print UI command line.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns><c>true</c> if the value stays a single quoted argument; otherwise, <c>false</c>.</returns>
        private static bool IsQuotableArgument(string value)
        {
            // A double quote would end the quoted argument early. A trailing backslash would
            // escape the closing quote under Windows command-line parsing. For example, "a\" would
            // run into the next argument. A null name is allowed here.
            return value == null || (value.IndexOf('"') < 0 && !value.EndsWith("\\"));
        }
    }
}
