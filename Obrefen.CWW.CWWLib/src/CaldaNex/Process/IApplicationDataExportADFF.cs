/*
 * Declares a contract that sends an ArrayList of application data and reports the outcome as a
 * bool.
 */
using System.Collections;


namespace CaldaNex.Process
{
    public interface IApplicationDataExportADFF
    {
        bool SendDataToADFF(ArrayList applicationDataToExport);
    }

}
