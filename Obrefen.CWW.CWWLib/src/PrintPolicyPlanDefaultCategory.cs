namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// This enumerator is used to reference the different pre-defined categories of printers
    /// </summary>
    public enum PrintPolicyPlanDefaultCategory
    {
        /// <summary>
        /// Explicit values because they are stored.
        /// </summary>
        None = 0,
        DirectPrinters = 1,
        NetworkColorPrinters = 2,
        NetworkBWPrinters = 3,
        ProductionCenter = 4,
        // the same categories under the names the print-control service and the default plans use
        LocalPrinter = DirectPrinters,
        NetworkColor = NetworkColorPrinters,
        NetworkMono = NetworkBWPrinters,
        ObrefenProductionPrinterDevice = ProductionCenter,
        // the names the plan delete page uses
        DirectOutput1 = DirectPrinters,
        NetworkColorDevice1 = NetworkColorPrinters,
        NetworkMonochromeDevice = NetworkBWPrinters,
        PCXcel = ProductionCenter
    }
}
