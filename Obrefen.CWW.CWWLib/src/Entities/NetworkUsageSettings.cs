namespace Obrefen.CWW.CWWLib.Entities {
  public class NetworkUsageSettings {
    #region Public Constructors

    /// <summary>
    /// PrinterPowerUsageSchedule and PlugInDataRetrieval are not created here and stay null until
    /// set.
    /// </summary>
    public NetworkUsageSettings() {
      PrinterExtendedDataSchedule = new Schedule();
      SnmpSettingsTimeoutRetries = new SnmpSettingsTimeoutRetries();
    }

    #endregion Public Constructors

    #region Public Properties

    public Schedule PrinterExtendedDataSchedule { get; set; }
    public SnmpSettingsTimeoutRetries SnmpSettingsTimeoutRetries { get; set; }
    public bool StatusRetrieval { get; set; }
    public bool DNSLookUp { get; set; }
    public Schedule PrinterPowerUsageSchedule { get; set; }
    public Schedule PlugInDataRetrieval { get; set; }

    #endregion Public Properties
  }
}
