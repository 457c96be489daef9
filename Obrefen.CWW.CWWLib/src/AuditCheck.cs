namespace Obrefen.CWW.CWWLib
{
  using System;
  using System.Data.SqlClient;
  using System.Data.SqlServerCe;
  using System.Xml.XPath;
  using System.Xml.Serialization;

  /// <summary>
  /// Plain record of one firmware compliance check. A null TransactionDate means no date was
  /// recorded.
  /// </summary>
  public class AuditCheck
  {
    public int AuditCheckId { get; set; }
    public int PrinterId { get; set; }
    public Boolean InCompliance { get; set; }
    public int PrinterUpgradeFirmwarePolicyId { get; set; }
    public string DeviceFirmware { get; set; }
    public string Groups { get; set; }
    public DateTime? TransactionDate { get; set; }
  }
}
