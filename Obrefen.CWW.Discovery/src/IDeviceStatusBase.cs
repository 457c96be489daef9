namespace Obrefen.CWW.Discovery
{
    /// <summary>
    /// Per-device lookups of localization settings, the device table and the printer family.
    /// </summary>
    public interface IDeviceStatusBase
    {
        void Get_CurrentLocalizationInfo();

        void Get_DeviceTable();

        int GetConsoleLocalizationInfoForDevice(string Address);

        int GetCurrLocalizationInfoForDevice(string Address);

        string LocalizationDecode(string src, int codepage);

        DeviceTable GetDeviceTable(string Address);

        ePrinterFamily GetPrintFamily(string SysObjID);
    }
}
