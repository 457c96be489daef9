#region Includes

using System;
using System.Collections.Generic;
using System.Linq;
using CaldaNex.Process.DDFF;
using Obrefen.GALDELOR.RemoteDeviceManagement;
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// The OutputBinLevelDataDDFF class provides methods
    /// to use output bin level data in the Diagnostics Data Feed Format (DDFF)
    /// format.
    /// </summary>
    public class OutputBinLevelDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region OutputBinLevel
        /// <summary>
        /// Prepares an array of OutputBinLevel objects info object from
        /// DeviceDataContainer.
        /// </summary>
        /// <param name="deviceToExport">
        /// DeviceDataContainer object that contains output bin level data.
        /// </param>
        /// <returns>
        /// OutputBinLevelOT[] containing output bin level info.
        /// </returns>
        public OutputBinLevel[] PrepareOutputBinLevelObject(DeviceDataContainer deviceToExport)
        {
            // Null input or null printer2Data throws, but a missing advancedPrinterStatus or bin
            // list returns null, so callers must treat null as "no output bin data" rather than as
            // an error.
            if(ReferenceEquals(deviceToExport, null))
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }
            if (ReferenceEquals(deviceToExport.printer2Data, null))
            {
                throw new ArgumentNullException("deviceToExport.printer2Data object is null");
            }
            if (ReferenceEquals(deviceToExport.printer2Data.advancedPrinterStatus, null))
            {
                return null;
            }
            else if (ReferenceEquals(deviceToExport.printer2Data.advancedPrinterStatus.printerOutputBins, null))
            {
                // printerOutputBins is display the details of the output bins supported by the printer like description, maximum capacity,
                // paper level, remaining capacity and units.
                return null;
            }
            else
            {
                // Output bin level.
                try
                {
                    // Bins are copied in device order, so element i of the result always describes
                    // element i of printerOutputBins; an empty array gives an empty result, not
                    // null.
                    OutputBinType[] outputBin = deviceToExport.printer2Data.advancedPrinterStatus.printerOutputBins;
                    IList<OutputBinLevel> outputBinLevelOT = new List<OutputBinLevel>();
                    // Each new item is added before it is filled, so the list index always equals
                    // count; adding it later or skipping a bin would break the indexed assignments
                    // below.
                    for (int count = 0; count < outputBin.Count(); count++)
                    {
                        outputBinLevelOT.Add(new OutputBinLevel());
                        outputBinLevelOT[count].Description = outputBin[count].description;
                        outputBinLevelOT[count].MaxCapacity = outputBin[count].maxCapacity;
                        // The enum value itself is stored as an integer level, so PaperLevel
                        // carries the enum's numeric code rather than a sheet count.
                        outputBinLevelOT[count].PaperLevel = Convert.ToInt32(outputBin[count].paperLevel);
                        outputBinLevelOT[count].PaperLevelEnum = this.GetPaperLevelEnum(outputBin[count].paperLevel);
                        // The Specified flag must be set or the serializer leaves PaperLevelEnum
                        // out of the feed.
                        outputBinLevelOT[count].PaperLevelEnumSpecified = true;
                        outputBinLevelOT[count].RemainingCapacity = outputBin[count].remainingCapacity;
                        // Every output bin entry is tagged with type 2.
                        outputBinLevelOT[count].Type = 2;
                        // A negative unit is left unmapped, so Units keeps its default value for
                        // that bin.
                        if (outputBin[count].unit >= 0)
                        {
                            // The field name and device address are passed so that an unmappable
                            // unit can be reported against this device.
                            outputBinLevelOT[count].Units = GetMarkerSupplyUnits(outputBin[count].unit, "OutputBinLevel.Units", deviceToExport.device.deviceIdentification.ipAddress);
                        }
                    }
                    // Any listed exception aborts the whole array: one faulty bin makes the method
                    // log and return null instead of returning a partial list.
                    return outputBinLevelOT.ToArray();
                }
                catch (NotSupportedException ex)
                {
                    // Logging reads device.deviceIdentification, which is not null-checked above;
                    // a null here would throw out of the catch block.
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
               
                catch (ArgumentNullException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (OverflowException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (FormatException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (InvalidCastException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
            }
        }

        /// <summary>
        /// Prepares an array of OutputBinLevel objects info object from PrinterDataContainer.
        /// </summary>
        /// <param name="deviceToExport">PrinterDataContainer object that contains output bin level property.</param>
        /// <returns> OutputBinLevelOT[] containing output bin level info.</returns>
        public OutputBinLevel[] PrepareOutputBinLevelObject(PrinterDataContainer deviceToExport)
        {
            // Unlike the DeviceDataContainer overload, a null argument returns null here instead
            // of throwing.
            if(ReferenceEquals(deviceToExport, null))
            {
                return null;
            }
            if (ReferenceEquals(deviceToExport.advancedPrinterStatus, null))
            {
                return null;
            }
            else if (ReferenceEquals(deviceToExport.advancedPrinterStatus.printerOutputBins, null))
            {
                // printerOutputBins is display the details of the output bins supported by the printer like description, maximum capacity,
                // paper level, remaining capacity and units.
                return null;
            }
            else
            {
                // Output bin level.
                try
                {
                    // Same per-bin mapping as the DeviceDataContainer overload; keep the two in
                    // step when changing either.
                    OutputBinType[] outputBin = deviceToExport.advancedPrinterStatus.printerOutputBins;
                    IList<OutputBinLevel> outputBinLevelOT = new List<OutputBinLevel>();
                    for (int count = 0; count < outputBin.Count(); count++)
                    {
                        outputBinLevelOT.Add(new OutputBinLevel());
                        outputBinLevelOT[count].Description = outputBin[count].description;
                        outputBinLevelOT[count].MaxCapacity = outputBin[count].maxCapacity;
                        outputBinLevelOT[count].PaperLevel = Convert.ToInt32(outputBin[count].paperLevel);
                        outputBinLevelOT[count].PaperLevelEnum = this.GetPaperLevelEnum(outputBin[count].paperLevel);
                        outputBinLevelOT[count].PaperLevelEnumSpecified = true;
                        outputBinLevelOT[count].RemainingCapacity = outputBin[count].remainingCapacity;
                        outputBinLevelOT[count].Type = 2;
                        if (outputBin[count].unit >= 0)
                        {
                            outputBinLevelOT[count].Units = GetMarkerSupplyUnits(outputBin[count].unit, "OutputBinLevel.Units", deviceToExport.printer.printerIdentification.ipAddress);
                        }
                    }
                    // An empty bin array yields an empty array; null means the status or the bin
                    // list was missing, or conversion failed.
                    return outputBinLevelOT.ToArray();
                }
                catch (ArgumentNullException ex)
                {
                    // This overload does not catch NotSupportedException, so that exception
                    // reaches the caller instead of being logged.
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (OverflowException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (FormatException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
                catch (InvalidCastException ex)
                {
                    Logger.logError("Exception on OutputBinLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "OutputBinLevelDataDDFF");
                    return null;
                }
            }
        }

        /// <summary>
        /// Converts paper level to DDFF paper level enum.
        /// </summary>
        /// <param name="paperLevelEnum">
        /// Paper Level retrieved from a device.
        /// </param>
        /// <returns>
        /// Supported Device PaperLevelEnum as DDFF PaperLevelEnum.
        /// </returns>
        private PaperLevelEnumType GetPaperLevelEnum(PaperLevelEnum paperLevelEnum)
        {
            // Any device level without an explicit branch, including values added to the enum
            // later, maps to other.
            PaperLevelEnumType deviceSupplyLevelStatus = PaperLevelEnumType.other;
            if (paperLevelEnum == PaperLevelEnum.normal)
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.normal;
            }
            else if (paperLevelEnum == PaperLevelEnum.low)
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.low;
            }
            else if (paperLevelEnum == PaperLevelEnum.supplyAlmostGone)
            {
                // The device's supplyAlmostGone and supplyGone are renamed to the feed's
                // almostEmpty and empty.
                deviceSupplyLevelStatus = PaperLevelEnumType.almostEmpty;
            }
            else if (paperLevelEnum == PaperLevelEnum.supplyGone)
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.empty;
            }
            else if (paperLevelEnum == PaperLevelEnum.unknown)
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.unknown;
            }
            else if (paperLevelEnum == PaperLevelEnum.configureToUpdateLevel)
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.configureToUpdateLevel;
            }
            else
            {
                deviceSupplyLevelStatus = PaperLevelEnumType.other;
            }
            return deviceSupplyLevelStatus;
        }
        #endregion

        /// <summary>
        /// Nothing is held, so there is nothing to release; the interface is implemented only so
        /// the object can be used in a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
