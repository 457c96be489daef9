#region Includes

using System;
using System.Collections.Generic;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// The MarkerSupplyDataDDFF class builds the marker supply (toner, drum, fuser...) records of
    /// a device in the Diagnostics Data Feed Format (DDFF); DeviceDataExportDDFF sends them as the
    /// Usage.MarkerSupply topic.
    /// </summary>
    public class MarkerSupplyDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region MarkerSupply
        /// <summary>
        /// Prepares the MarkerSupply array from the device's advanced printer status; null when
        /// the device reported no marker supplies.
        /// </summary>
        public MarkerSupply[] PrepareMarkerSupplyObject(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.printer2Data == null || deviceToExport.printer2Data.advancedPrinterStatus == null)
            {
                return null;
            }
            return PrepareMarkerSupplyObject(deviceToExport.printer2Data.advancedPrinterStatus.printerMarkerSupplies, deviceToExport.device.deviceIdentification.ipAddress);
        }

        /// <summary>
        /// Prepares the MarkerSupply array from the printer's advanced printer status; null when
        /// the printer reported no marker supplies.
        /// </summary>
        public MarkerSupply[] PrepareMarkerSupplyObject(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null || deviceToExport.advancedPrinterStatus == null)
            {
                return null;
            }
            return PrepareMarkerSupplyObject(deviceToExport.advancedPrinterStatus.printerMarkerSupplies, deviceToExport.printer.printerIdentification.ipAddress);
        }

        /// <summary>
        /// One MarkerSupply per device supply, in device order. A value that does not fit the
        /// feed makes the method log and return null, as the other DDFF builders do.
        /// </summary>
        private MarkerSupply[] PrepareMarkerSupplyObject(MarkerSupplyType[] supplies, string ipAddress)
        {
            if (supplies == null)
            {
                return null;
            }
            try
            {
                List<MarkerSupply> markerSupplyOT = new List<MarkerSupply>(supplies.Length);
                foreach (MarkerSupplyType supply in supplies)
                {
                    MarkerSupply item = new MarkerSupply();
                    if (supply.description != null)
                        item.Description = supply.description;
                    item.Type = Convert.ToUInt32(supply.type);
                    item.Class = GetFinisherSupplyClass(supply.@class);
                    item.Units = GetMarkerSupplyUnits(supply.unit, "MarkerSupply.Units", ipAddress);
                    item.MaxCapacity = Convert.ToInt32(supply.maxCapacity);
                    item.CurrentLevel = Convert.ToInt32(supply.level);
                    item.CurrentLevelSpecified = true;
                    item.Index = Convert.ToUInt32(supply.supplyIndex);
                    item.MarkerIndex = Convert.ToUInt32(supply.supplyMarkerIndex);
                    item.ColorantIndex = Convert.ToUInt32(supply.supplyColorantIndex);
                    // The colour comes from the colorant name, normalized where the device gave one.
                    string colorant = supply.NormalizedMarkerColorantValue ?? supply.prtMarkerColorantValue;
                    if (colorant != null)
                        item.Color = GetDDFFValueByName(colorant, MarkerSupplyColorType.other);
                    item.PrtMarkerColorantValue = supply.prtMarkerColorantValue;
                    if (supply.serialNumber != null)
                        item.SupplySerialNumber = supply.serialNumber;
                    markerSupplyOT.Add(item);
                }
                return markerSupplyOT.ToArray();
            }
            catch (OverflowException ex)
            {
                Logger.logError("Exception on MarkerSupplyDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "MarkerSupplyDataDDFF");
                return null;
            }
            catch (InvalidCastException ex)
            {
                Logger.logError("Exception on MarkerSupplyDataDDFF for IP: " + ipAddress + "\n" + ex.Message, ex, "MarkerSupplyDataDDFF");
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
