namespace Obrefen.GARDETRA.XDM.Utils
{
    /// <summary>
    /// Data manager security settings: the report types whose column lists
    /// SecurityCommonDb.ValidateColumnInSuperSetColumnList checks.
    /// </summary>
    public class DataMgrSecurity
    {
        public enum ReportTypes
        {
            Computers = 0,
            DirectConnectedPrinters = 1,
            NetworkPrinters = 2,
            FirmwareUpDate = 3,
            DeadActiveDirectoryEntries = 4
        }
    }
}
