// CWWLib's PrinterUpgradePolicyGroup (not among the files), written from SchedFirmwareMonitor, its only caller:
// the group a firmware policy binds to reach every device. It is the base group (id 3), which new firmware
// policies are bound to by default (NewFirmwarePolicyController).
namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public enum PrinterUpgradePolicyGroup
    {
        ALL = 3
    }
}
