#region Includes

using System;
using System.Collections.Generic;
using System.Linq;
using CaldaNex.Process.DDFF;                          // for DDFF
using Obrefen.GALDELOR.RemoteDeviceManagement;		            // for DeviceDataContainer
#endregion

namespace CaldaNex.Process
{
    /// <summary>
    /// The PaperTrayLevelDataDDFF class provides methods
    /// to coordinate the export of Paper Tray Level data in the Diagnostics Data Feed Format (DDFF)
    /// format.
    /// </summary>
    public class PaperTrayLevelDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Paper Tray Level

        /// <summary>
        /// Prepares an array of PaperTrayLevelOT objects info object from DeviceDataContainer.
        /// </summary>
        /// <param name="deviceToExport">DeviceDataContainer object that contains 
        /// paper tray level property.</param>
        /// <returns>PaperTrayLevelOT[] containing paper tray level info.</returns>
        public PaperTrayLevel[] PreparePaperTrayLevelObject(DeviceDataContainer deviceToExport)
        {
            // Null input or null printer2Data throws, while a missing advancedPrinterStatus or
            // tray list returns null meaning "no tray data".
            if (ReferenceEquals(deviceToExport, null))
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }
            else if (ReferenceEquals(deviceToExport.printer2Data, null))
            {
                throw new ArgumentNullException("deviceToExport.printer2Data object is null");
            }
            else if (ReferenceEquals(deviceToExport.printer2Data.advancedPrinterStatus, null))
            {
                return null;
            }
            else if (ReferenceEquals(deviceToExport.printer2Data.advancedPrinterStatus.printerTrays, null))
            {
                // printerTrays is display the details of the Printer Trays supported by the printers like tray number, capacity, 
                // paper levels, paper dimensions, media type, media unit, cross feed, feed dimension.
                return null;
            }
            else
            {
                // printer trays
                try
                {
                    List<PaperTrayType> paperTrayLevelList = new List<PaperTrayType>();
                    // The ToList result replaces the empty list created above, so the result
                    // follows device tray order.
                    paperTrayLevelList = deviceToExport.printer2Data.advancedPrinterStatus.printerTrays.ToList();
                    int paperLevelCount = deviceToExport.printer2Data.advancedPrinterStatus.printerTrays.Count();
                    // The capacity is sized to the tray count so adding items never has to grow
                    // the list.
                    List<PaperTrayLevel> paperTrayLevelOT = new List<PaperTrayLevel>(paperLevelCount);
                    foreach (PaperTrayType paperTrayLevel in paperTrayLevelList)
                    {
                        PaperTrayLevel item = new PaperTrayLevel();

                        // PaperTrayLevelOT element 'Name'
                        if (paperTrayLevel.tray != null)
                            item.Name = paperTrayLevel.tray;

                        // PaperTrayLevelOT element 'MediaCapacityUnit'
                        item.PaperTrayLevelCapacityUnitType = Convert.ToUInt32(paperTrayLevel.capacityUnit);

                        // Only the first two entries are read, as feed dimension then cross-feed
                        // dimension; an array shorter than two throws IndexOutOfRangeException,
                        // which the handlers below do not catch.
                        if (paperTrayLevel.customPaperLoaded != null)
                        {
                            CustomPaperLoaded customPaperLoaded = new CustomPaperLoaded();
                            customPaperLoaded.FeedDimension = paperTrayLevel.customPaperLoaded[0];
                            customPaperLoaded.CrossFeedDimension = paperTrayLevel.customPaperLoaded[1];
                            item.CustomPaperLoaded = customPaperLoaded;
                        }
                        item.MaxCapacity = paperTrayLevel.maxCapacity;

                        // PaperTrayLevelOT element 'MediaType'
                        if (paperTrayLevel.mediaType != null)
                            item.MediaType = paperTrayLevel.mediaType;

                        // PaperTrayLevelOT element 'MediaUnit'
                        MediaUnitType mediaUnitType = GetDDFFValueByName(paperTrayLevel.mediaUnit.ToString(), MediaUnitType.unknown);
                        // MediaUnit and PaperType are always sent with their Specified flags set,
                        // even when the device value is the enum default.
                        item.MediaUnit = mediaUnitType;
                        item.MediaUnitSpecified = true;

                        // PaperTrayLevelOT element 'MediaCurrentLevel'
                        item.MediaCurrentLevel = Convert.ToUInt32(paperTrayLevel.paperLevel);
                        // The enum's numeric code is sent as the current level; Convert.ToUInt32
                        // throws OverflowException for a negative code, and that exception is not
                        // caught here.
                        item.MediaCurrentLevelSpecified = true;

                        // PaperTrayLevelOT element 'PaperLevelEnum'
                        item.PaperLevelEnum = this.GetPaperLevelEnum(paperTrayLevel.paperLevel);
                        // Without this flag the serializer omits PaperLevelEnum from the feed.
                        item.PaperLevelEnumSpecified = true;

                        // PaperTrayLevelOT element 'PaperType'
                        PaperTypeType paperTrayLevelType = GetDDFFValueByName(paperTrayLevel.paperType.ToString(), PaperTypeType.unknown);
                        item.PaperType = paperTrayLevelType;
                        item.PaperTypeSpecified = true;

                        paperTrayLevelOT.Add(item);
                    }
                    // A failure on any tray discards all of them: only a complete array or null is
                    // returned.
                    return paperTrayLevelOT.ToArray();
                }
                catch (InvalidOperationException ex)
                {
                    // The log reads device.deviceIdentification, which is not checked above; a
                    // null there makes the catch block itself throw.
                    Logger.logError("Exception on PaperTrayLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "PaperTrayLevelDataDDFF");
                    return null;
                }
                catch (InvalidCastException ex)
                {
                    Logger.logError("Exception on PaperTrayLevelDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ex.Message, ex, "PaperTrayLevelDataDDFF");
                    return null;
                }
            }
        }

        /// <summary>
        /// Prepares an array of PaperTrayLevelOT objects info object from PrinterDataContainer.
        /// </summary>
        /// <param name="deviceToExport">PrinterDataContainer object that contains 
        /// paper tray level property.</param>
        /// <returns>PaperTrayLevelOT[] containing paper tray level info.</returns>
        public PaperTrayLevel[] PreparePaperTrayLevelObject(PrinterDataContainer deviceToExport)
        {
            if (ReferenceEquals(deviceToExport, null))
            {
                // This overload throws on null input, unlike the output bin overload for
                // PrinterDataContainer, which returns null.
                throw new ArgumentNullException("deviceToExport object is null");
            }
            else if (ReferenceEquals(deviceToExport.advancedPrinterStatus, null))
            {
                return null;
            }
            else if (ReferenceEquals(deviceToExport.advancedPrinterStatus.printerTrays, null))
            {
                // printerTrays is display the details of the Printer Trays supported by the printers like tray number, capacity, 
                // paper levels, paper dimensions, media type, media unit, cross feed, feed dimension.
                return null;
            }
            else
            {
                // printer trays
                try
                {
                    List<PaperTrayType> paperTrayLevelList = new List<PaperTrayType>();
                    // Same per-tray mapping as the DeviceDataContainer overload; keep the two in
                    // step.
                    paperTrayLevelList = deviceToExport.advancedPrinterStatus.printerTrays.ToList();
                    int paperLevelCount = deviceToExport.advancedPrinterStatus.printerTrays.Count();
                    List<PaperTrayLevel> paperTrayLevelOT = new List<PaperTrayLevel>(paperLevelCount);
                    foreach (PaperTrayType paperTrayLevel in paperTrayLevelList)
                    {
                        PaperTrayLevel item = new PaperTrayLevel();

                        // PaperTrayLevelOT element 'Name'
                        if (paperTrayLevel.tray != null)
                            item.Name = paperTrayLevel.tray;

                        // PaperTrayLevelOT element 'MediaCapacityUnit'
                        item.PaperTrayLevelCapacityUnitType = Convert.ToUInt32(paperTrayLevel.capacityUnit);

                        // Two entries are expected, feed dimension first, then cross-feed
                        // dimension.
                        if (paperTrayLevel.customPaperLoaded != null)
                        {
                            CustomPaperLoaded customPaperLoaded = new CustomPaperLoaded();
                            customPaperLoaded.FeedDimension = paperTrayLevel.customPaperLoaded[0];
                            customPaperLoaded.CrossFeedDimension = paperTrayLevel.customPaperLoaded[1];
                            item.CustomPaperLoaded = customPaperLoaded;
                        }
                        item.MaxCapacity = paperTrayLevel.maxCapacity;

                        // PaperTrayLevelOT element 'MediaType'
                        if (paperTrayLevel.mediaType != null)
                            item.MediaType = paperTrayLevel.mediaType;

                        // PaperTrayLevelOT element 'MediaUnit'
                        MediaUnitType mediaUnitType = GetDDFFValueByName(paperTrayLevel.mediaUnit.ToString(), MediaUnitType.unknown);
                        item.MediaUnit = mediaUnitType;
                        item.MediaUnitSpecified = true;

                        // PaperTrayLevelOT element 'MediaCurrentLevel'
                        item.MediaCurrentLevel = Convert.ToUInt32(paperTrayLevel.paperLevel);
                        item.MediaCurrentLevelSpecified = true;

                        // PaperTrayLevelOT element 'PaperLevelEnum'
                        item.PaperLevelEnum = this.GetPaperLevelEnum(paperTrayLevel.paperLevel);
                        item.PaperLevelEnumSpecified = true;

                        // PaperTrayLevelOT element 'PaperType'
                        PaperTypeType paperTrayLevelType = GetDDFFValueByName(paperTrayLevel.paperType.ToString(), PaperTypeType.unknown);
                        item.PaperType = paperTrayLevelType;
                        item.PaperTypeSpecified = true;

                        paperTrayLevelOT.Add(item);
                    }
                    // An empty tray array gives an empty result; null means the status or tray
                    // list was missing or a caught conversion failed.
                    return paperTrayLevelOT.ToArray();
                }
                catch (InvalidOperationException ex)
                {
                    // The address comes from printer.printerIdentification, which is not
                    // null-checked.
                    Logger.logError("Exception on PaperTrayLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "PaperTrayLevelDataDDFF");
                    return null;
                }
                catch (InvalidCastException ex)
                {
                    Logger.logError("Exception on PaperTrayLevelDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ex.Message, ex, "PaperTrayLevelDataDDFF");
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
            // Unlisted device levels fall through to other, so a new device level shows in the
            // feed as other until a branch is added.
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
                // Device names supplyAlmostGone and supplyGone become the feed's almostEmpty and
                // empty.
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
        /// No resources are held; the empty Dispose only lets callers use a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
