namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    /// <summary>
    /// Five free text asset columns kept per printer, keyed by pcc_PrinterID.
    /// </summary>
    public interface IPrinterCustomColumns
    {
        int pcc_PrinterID { get; set; }
        string pcc_Cust1 { get; set; }
        string pcc_Cust2 { get; set; }
        string pcc_Cust3 { get; set; }
        string pcc_Cust4 { get; set; }
        string pcc_Cust5 { get; set; }
    }
}
