namespace Obrefen.CWW
{
    /// <summary>
    /// A device's picture on its status tab. The CWW pages name it in namespace Obrefen.CWW; its one copy in the tree is the
    /// VELVELIN twin, which this class takes over whole.
    /// </summary>
    public class Devices_DisplayDevice_DeviceImageCtrl : Obrefen.VELVELIN.Devices_DisplayDevice_DeviceImageCtrl
    {
    }
}
