using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.Interfaces
{
    #region Device Information Schema Interface

    /// <summary>
    /// Fetches device information for the given IP and exposes Display as a settable property.
    /// </summary>
    public interface IDeviceInformation
    {
        Obrefen.CWW.CWWLib.EIP.Display Display { get; set; }
        Obrefen.CWW.CWWLib.EIP.DeviceInformation GetDeviceInformationRequest(string ip);
    }

    #endregion
}
