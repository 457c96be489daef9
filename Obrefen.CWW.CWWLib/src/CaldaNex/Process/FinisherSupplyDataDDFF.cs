#region Includes

using System;
using System.Collections.Generic;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// The FinisherSupplyDataDDFF class builds the finisher supply (staples, punch waste...)
    /// records of a device in the Diagnostics Data Feed Format (DDFF); DeviceDataExportDDFF sends
    /// them as the Usage.FinisherSupply topic.
    /// </summary>
    public class FinisherSupplyDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region FinisherSupply
        /// <summary>
        /// Prepares the FinisherSupply array from the device's advanced printer status; null when
        /// the device reported no finisher supplies.
        /// </summary>
        public FinisherSupply[] PrepareFinisherSupplyObject(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.printer2Data == null || deviceToExport.printer2Data.advancedPrinterStatus == null)
            {
                return null;
            }
            return PrepareFinisherSupplyObject(deviceToExport.printer2Data.advancedPrinterStatus.printerFinisherSupplies, deviceToExport.device.deviceIdentification.ipAddress);
        }

        /// <summary>
        /// Prepares the FinisherSupply array from the printer's advanced printer status; null when
        /// the printer reported no finisher supplies.
        /// </summary>
        public FinisherSupply[] PrepareFinisherSupplyObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.advancedPrinterStatus == null)
            {
                return null;
            }
            return PrepareFinisherSupplyObject(deviceToExport.advancedPrinterStatus.printerFinisherSupplies, deviceToExport.printer.printerIdentification.ipAddress);
        }

        /// <summary>
        /// One FinisherSupply per device supply, in device order, each tagged with type 2 as the
        /// output bins are. A value that does not fit the feed makes the method log and return null.
        /// </summary>
        private FinisherSupply[] PrepareFinisherSupplyObject(FinisherSupplyType[] supplies, string ipAddress)
        {
            if (supplies == null)
            {
                return null;
            }
            try
            {
                List<FinisherSupply> finisherSupplyOT = new List<FinisherSupply>(supplies.Length);
                foreach (FinisherSupplyType supply in supplies)
                {
                    FinisherSupply item = new FinisherSupply();
                    if (supply.description != null)
                        item.Description = supply.description;
                    item.MaxCapacity = Convert.ToInt32(supply.maxCapacity);
                    item.Type = 2;
                    item.Class = GetFinisherSupplyClass(supply.@class);
                    item.CurrentLevel = Convert.ToInt32(supply.level);
                    item.Units = GetMarkerSupplyUnits(supply.unit, "FinisherSupply.Units", ipAddress);
                    finisherSupplyOT.Add(item);
                }
                return finisherSupplyOT.ToArray();
            }
            catch (OverflowException ex)
            {
                Logger.logError("Exception on FinisherSupplyDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "FinisherSupplyDataDDFF");
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Nothing is held; implemented so the object can be used in a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
