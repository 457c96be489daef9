namespace RalveDex
{
  public class Device
  {
    private ReflectObject device;

    public Device()
    {
      // Resolves to Obrefen.CWW.CWWLib.ConfigurationSet.JobAccounting.DbaUtil, not the Device
      // class used by Traps.
      device = new ReflectObject("ConfigurationSet.JobAccounting.DbaUtil");
    }


    /// <summary>
    /// Determine if the server is performing off-box validation for device based accounting.
    /// </summary>
    /// <returns>true if off-box validation is performed, false otherwise</returns>
    public bool IsXDMPerformingOffBoxValiation()
    {
      // An unknown method name or a non-bool return throws, and Main's handler then lets uninstall
      // continue.
      return (bool)this.device.InvokeMethod("IsXDMPerformingOffBoxValiation");
    }
  }
}
