namespace Obrefen.MobilePrint.DCEPlugins.PrintDriverInterfaces
{
    /// <summary>
    /// A single PrintDriver instance is created each time the AppDomain for the PrintDriver is created (E.g. DCEService started/reloaded)
    /// </summary>
    public interface IPrintDriverPlugin : IPluginBase
    {
        /// <summary>
        /// Returns the singleton instance of the IPrintDriverMgr.
        /// </summary>
        /// <returns></returns>
        IPrintDriverMgr CreatePrinterMgr();

        /// <summary>
        /// Create a new IPrinter object for a single print job based on the PrintQueueName and PrinterModel
        /// </summary>
        /// <param name="PrintQueueName">Name of the windows print queue to be created with this printer.</param>
        /// <param name="ModelName">Specific printer model to create.</param>
        /// <returns></returns>
        IPrinter CreatePrinterFromModel(string PrintQueueName, string ModelName);

        /// <summary>
        /// Create a new IPrinter object for a single print job based on the PrintQueueName and the SysROId of the printer model
        /// </summary>
        /// <param name="PrintQueueName">Name of the windows print queue to be created with this printer.</param>
        /// <param name="SysObjectID">SysObjectID for querying the corresponding printer model.</param>
        /// <returns></returns>
        IPrinter CreatePrinterFromSysObjectID(string PrintQueueName, string SysObjectID);

        /// <summary>
        /// Create a new IPrinter object for a single print job based on the PrintQueueName and the default Printer Model.
        /// </summary>
        /// <param name="PrintQueueName">Name of the print queue</param>
        /// <returns></returns>
        IPrinter CreatePrinterFromDefaultModel(string PrintQueueName);
    }
}
