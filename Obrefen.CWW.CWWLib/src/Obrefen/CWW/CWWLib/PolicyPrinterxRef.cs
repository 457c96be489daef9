namespace Obrefen.CWW.CWWLib

{
    /// <summary>
    /// Links a policy name to the detailed data of a printer.
    /// </summary>
    public class PolicyPrinterxRef
    {
        public string PolicyName;
        public Obrefen.GALDELOR.RemoteDeviceManagement.PrinterData PrinterDetailedData;
    }
}
