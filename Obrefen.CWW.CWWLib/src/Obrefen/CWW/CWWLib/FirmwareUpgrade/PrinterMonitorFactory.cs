#region Using Directives

using System.Collections.Generic;

#endregion // Using Directives

namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    /// <summary>
    /// Wraps printer ids in PrinterMonitor objects tied to a policy.
    /// </summary>
    public class PrinterMonitorFactory
    {
        /// <summary>
        /// To get printer monitors according to policy id.
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <returns>Collection of printer monitors</returns>
        public static PrinterMonitorCollection getPrinterMonitorCollection(int policyId)
        {
            // Uses the policy's audit rows, so duplicate audit rows give duplicate monitors, and a
            // failed read gives an empty collection.
            List<int> printerList = PrinterMonitorFactoryDataAccess.getPrinterMonitors(policyId);
            return getPrinterMonitorCollection(policyId, printerList);
        }

        /// <summary>
        /// To get printer monitors for the given printers according to policy id.
        /// </summary>
        /// <param name="policyId">Policy Id</param>
        /// <param name="printerList">Ids of the printers to monitor</param>
        /// <returns>Collection of printer monitors</returns>
        public static PrinterMonitorCollection getPrinterMonitorCollection(int policyId, List<int> printerList)
        {
            PrinterMonitorCollection retVal = new PrinterMonitorCollection();

            // Order follows printerList; a null list throws NullReferenceException here.
            for (int i = 0; i < printerList.Count; i++)
            {
                PrinterMonitor pm = new PrinterMonitor(printerList[i], policyId);
                retVal.Add(pm);
            }
            return retVal;
        }
    }
}
