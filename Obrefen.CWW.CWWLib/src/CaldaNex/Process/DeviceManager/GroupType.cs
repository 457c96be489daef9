using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process.DeviceManager
{
    /// <summary>
    /// The two printer groups DeviceFacade moves a device between when it starts or stops managing
    /// it: the managed (in-scope) printers and the rest (out-of-scope), the same groups the data
    /// exporters send as managed and unmanaged.
    /// </summary>
    public enum GroupType
    {
        ManagedPrinter = GroupIDType.InScope,
        AllPrinters = GroupIDType.OutOfScope
    }
}
