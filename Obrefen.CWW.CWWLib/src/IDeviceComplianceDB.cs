namespace Obrefen.CWW.CWWLib
{
    public interface IDeviceComplianceDB
    {
        /// <summary>
        /// Scores a single property value for a device, given its model object ID and its firmware
        /// version.
        /// </summary>
        int GetDeviceCompliancePropertyScore(string printerSysObjectID, string firmwareVersion, int devicePropertyId, string selectedFieldValue);
    }
}
