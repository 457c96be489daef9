namespace Obrefen.CWW.CWWLib.Interfaces
{
    /// <summary>
    /// Returns a status, and the created or found ID comes back through printerID.
    /// </summary>
    public interface IAutoDiscovery
    {
        ResponseStatus AutoDiscoverDevice(DeviceRequest dvRequest, out int printerID);
    }
}
