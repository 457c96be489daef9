namespace RalveDex
{
  public class Metering
  {
    private ReflectObject metering;

    public Metering()
    {
      // Creating the library Metering object here can throw, and Main's handler catches it.
      metering = new ReflectObject("Metering");
    }

    /// <summary>
    /// Determine if metering is enabled on the server.
    /// </summary>
    /// <returns>true if metering is enabled, false otherwise</returns>
    public bool IsMeteringEnabled()
    {
      // A non-bool return throws InvalidCastException, which Main turns into exit code 0.
      return (bool)metering.InvokeMethod("IsMeteringEnabled");
    }
  }
}
