namespace RalveDex
{
  public class Traps
  {
    private ReflectObject device;

    public Traps()
    {
      device = new ReflectObject("Device");
    }

    /// <summary>
    /// Determine if any traps are registered for this server
    /// </summary>
    /// <returns>true if there is at least one, false otherwise</returns>
    public bool areTrapsRegisteredForThisServer()
    {
      // The cast assumes the library method returns bool; any other return type throws
      // InvalidCastException.
      return (bool)device.InvokeMethod("areTrapsRegisteredForThisServer");
    }

    /// <summary>
    /// Unregister all traps for the server
    /// </summary>
    /// <param name="langId">language code for any messages that need to be displayed</param>
    /// <returns>true if the unregister occurs correctly, false otherwise</returns>
    public bool unregisterAllTrapsForThisServer(string langId)
    {
      // Receives the short language code ("en"), not the LCID, when called from DoTraps.
      return (bool)device.InvokeMethod("unregisterAllTrapsForThisServer", langId);
    }
  }
}
