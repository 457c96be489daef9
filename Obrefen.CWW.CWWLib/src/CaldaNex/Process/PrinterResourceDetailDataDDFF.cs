using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DDFF;
using PrinterResourceDetailType = CaldaNex.Process.DDFF.PrinterResourceDetailType;

namespace CaldaNex.Process
{
    /// <summary>
    /// Converts supply and resource detail entries into export detail records, one output entry per
    /// source entry, in the same order.
    /// </summary>
    public class PrinterResourceDetailDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region Internal Public Method

        /// <summary>
        /// Create a PrinterResourceDetailType Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PrinterResourceDetailType[] PreparePrinterResourceDetailTypeObject(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null) return null;

            if (deviceToExport.printer2Data == null) return null;
            if (deviceToExport.printer2Data.advancedPrinterStatus == null) return null;
            if (deviceToExport.printer2Data.advancedPrinterStatus.printerResourceDetail == null) return null;


            try
            {
                // An empty source array gives an empty array, not null. A null container or null
                // status gives null.
                Obrefen.GALDELOR.RemoteDeviceManagement.PrinterResourceDetailType[] prdt = deviceToExport.printer2Data.advancedPrinterStatus.printerResourceDetail;
                //List is made to make it easy to append an array of PrinterResourceDetailType Objects
                IList<PrinterResourceDetailType> intermediateList = new List<PrinterResourceDetailType>();

                for (int i = 0; i < prdt.Length; i++)
                {
                    // The list index matches i only because exactly one item is added per pass.
                    // Adding or skipping items would misalign intermediateList[i].
                    intermediateList.Add(new PrinterResourceDetailType());
                    intermediateList[i].Description = prdt[i].description;
                    // Every detail record is written with table reference 2. Its index fields copy
                    // supplyIndex and supplyMarkerIndex unchanged.
                    intermediateList[i].TableReference = 2;
                    intermediateList[i].TableReferenceSpecified = true;
                    intermediateList[i].TableIndex = prdt[i].supplyIndex;
                    intermediateList[i].TableIndexSpecified = true;
                    intermediateList[i].DetailIndex = prdt[i].supplyMarkerIndex;
                    intermediateList[i].DetailIndexSpecified = true;

                    // Detail type, integer value, unit and unit class are treated as not reported
                    // when negative. For example, a unit of -1 leaves Unit and UnitSpecified
                    // unset.
                    if (prdt[i].detailType >= 0)
                    {
                        intermediateList[i].DetailType = Convert.ToUInt32(prdt[i].detailType);
                        intermediateList[i].DetailTypeSpecified = true;
                    }

                    if (prdt[i].integerValueSpecified)
                    {
                        // A reported but negative integer value is dropped, and
                        // IntegerValueSpecified stays false.
                        if (prdt[i].integerValue >= 0)
                        {
                            intermediateList[i].IntegerValue = Convert.ToUInt32(prdt[i].integerValue);
                            intermediateList[i].IntegerValueSpecified = prdt[i].integerValueSpecified;
                        }
                    }

                    intermediateList[i].StringValue = prdt[i].stringValue;

                    if (prdt[i].unit > -1)
                    {
                        intermediateList[i].Unit = Convert.ToUInt32(prdt[i].unit);
                        intermediateList[i].UnitSpecified = true;
                    }

                    if (prdt[i].unitClass > -1)
                    {
                        intermediateList[i].UnitClass = Convert.ToUInt32(prdt[i].unitClass);
                        intermediateList[i].UnitClassSpecified = true;
                    }
                }

                return intermediateList.ToArray();
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PrinterResourceDetailDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterResourceDetailDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Create a PrinterResourceDetailType Data Object
        /// </summary>
        /// <param name="deviceToExport"></param>
        /// <returns></returns>
        public PrinterResourceDetailType[] PreparePrinterResourceDetailTypeObject(PrinterDataContainer deviceToExport)
        {

            if (deviceToExport == null) return null;

            if (deviceToExport.advancedPrinterStatus == null) return null;
            if (deviceToExport.advancedPrinterStatus.printerResourceDetail == null) return null;


            try
            {
                // Unlike the device overload, this one does not require the printer itself to be
                // present. The catch blocks, however, still dereference
                // printer.printerIdentification.
                Obrefen.GALDELOR.RemoteDeviceManagement.PrinterResourceDetailType[] prdt = deviceToExport.advancedPrinterStatus.printerResourceDetail;
                //List is made to make it easy to append an array of PrinterResourceDetailType Objects
                IList<PrinterResourceDetailType> intermediateList = new List<PrinterResourceDetailType>();

                for (int i = 0; i < prdt.Length; i++)
                {
                    intermediateList.Add(new PrinterResourceDetailType());
                    intermediateList[i].Description = prdt[i].description;
                    intermediateList[i].TableReference = 2;
                    intermediateList[i].TableReferenceSpecified = true;
                    intermediateList[i].TableIndex = prdt[i].supplyIndex;
                    intermediateList[i].TableIndexSpecified = true;
                    intermediateList[i].DetailIndex = prdt[i].supplyMarkerIndex;
                    intermediateList[i].DetailIndexSpecified = true;

                    if (prdt[i].detailType >= 0)
                    {
                        intermediateList[i].DetailType = Convert.ToUInt32(prdt[i].detailType);
                        intermediateList[i].DetailTypeSpecified = true;
                    }

                    if (prdt[i].integerValueSpecified && prdt[i].integerValue >= 0)
                    {
                        intermediateList[i].IntegerValue = Convert.ToUInt32(prdt[i].integerValue);
                        intermediateList[i].IntegerValueSpecified = prdt[i].integerValueSpecified;
                    }

                    intermediateList[i].StringValue = prdt[i].stringValue;

                    if (prdt[i].unit > -1)
                    {
                        intermediateList[i].Unit = Convert.ToUInt32(prdt[i].unit);
                        intermediateList[i].UnitSpecified = true;
                    }

                    if (prdt[i].unitClass > -1)
                    {
                        intermediateList[i].UnitClass = Convert.ToUInt32(prdt[i].unitClass);
                        intermediateList[i].UnitClassSpecified = true;
                    }
                }

                return intermediateList.ToArray();
            }
            catch (InvalidOperationException ex)
            {
                Logger.logError("Exception on PrinterResourceDetailDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterResourceDetailDataDDFF");
                return null;
            }
            catch (ArgumentNullException ex)
            {
                Logger.logError("Exception on PrinterResourceDetailDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress +
                    "\n" + ex.Message, ex, "PrinterResourceDetailDataDDFF");
                return null;
            }
        }
        #endregion


        void IDisposable.Dispose()
        {
        }
    }
}
