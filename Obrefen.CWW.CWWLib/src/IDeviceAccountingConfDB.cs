using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.CWWLib.Objects.Accounting;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Data access contract for the per-device accounting settings, keyed by printer ID.
    /// </summary>
    internal interface IDeviceAccountingConfDB
    {
        DeviceAccountingConf GetDeviceAccountingConfByPrinterID(Int32 printerID);
        void SetDeviceAccountingConfByPrinterID(DeviceAccountingConf deviceACConf);
        /// <summary>
        /// Returns the IDs of the devices that have accounting configured.
        /// </summary>
        List<Int32> GetDbaConfiguredDeviceIDs();

        /// <summary>
        ///     Returns true if the server should be performing local validation checks.
        /// </summary>
        bool IsXDMPerformingOffBoxValiation();

        /// <summary>
        /// Each of these three returns a hashtable of the devices of one family.
        /// </summary>
        Hashtable GetallDocuSPDevices();
        Hashtable getallEFIDevices();
        Hashtable getallCREODevices();
    }
}
