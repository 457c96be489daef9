namespace Obrefen.CWW.Discovery
{
    #region PrinterModelInfo structure
    /// <summary>
    /// A model catalogue record. GetPrintFamily reads it from HTPrinterDetails, keyed by the system
    /// object ID without its last arc.
    /// </summary>
    public struct PrinterModelInfo
    {
        public eManufacturer Manufacturer;
        public string Model;
        public ePrinterFamily Family;
        public bool IsPrinterColor;
        public bool IsDetailedUsageCountersSupported;
        #region Constructor
        public PrinterModelInfo(eManufacturer manuf, string model, ePrinterFamily family, bool color, bool detailedUsageSupport)
        {
            Manufacturer = manuf;
            Model = model;
            Family = family;
            IsPrinterColor = color;
            IsDetailedUsageCountersSupported = detailedUsageSupport;
        }
        #endregion
    }
    #endregion
}
