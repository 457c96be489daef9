/*
 * Declares a contract that sends an ArrayList of devices and reports the outcome as a bool.
 */
using System.Collections;


namespace CaldaNex.Process
{
    public interface IDeviceDataExportDDFF
    {
        bool SendDataToDDFF(ArrayList devicesToExport);
    }

}
