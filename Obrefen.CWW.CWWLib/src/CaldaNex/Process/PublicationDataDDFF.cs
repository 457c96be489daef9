using System;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.Data;
using Obrefen.GALDELOR.RemoteDeviceManagement;
using CaldaNex.Process.DDFF;

namespace CaldaNex.Process
{
    /// <summary>
    /// Builds the publication header that names the device, its maker and model, and the server
    /// that collects its data.
    /// </summary>
    public class PublicationDataDDFF : DeviceDataExportDDFF, IDisposable
    {
        #region PublicationDataDDFF object
        /// <summary>
        /// A null container throws, unlike the productivity builder, which returns null. Any
        /// ArgumentException raised while building is logged, and the method then returns null.
        /// </summary>
        public PublicationData GetPublicationData(DeviceDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }
            try
            {
                DeviceIdentificationType id = deviceToExport.device.deviceIdentification;
                int mfNum = 0;
                bool isKnownMfType = false;
                // A ManufacturerDB is opened per call and disposed right after the single lookup.
                using (ManufacturerDB mfDB = new ManufacturerDB(GS.Dsn))
                {
                    mfNum = mfDB.getManufacturerID(id.manufacturerName, ref isKnownMfType);
                }
                PublicationData pubData = new PublicationData();
                #region Publication Object
                pubData.SchemaVersion = _schemaVersion;
                pubData.PublisherType = _publisherType;
                pubData.PublisherName = _publisherName;
                pubData.PublisherVersion = _publisherVersion;
                // EmbeddedProxyVersion is always an empty string on this path.
                pubData.EmbeddedProxyVersion = "";
                pubData.PublisherID = _publisherGUID;
                pubData.DeviceID = id.serialNumber;
                pubData.DeviceUniqueID = id.uniqueId;
                pubData.DeviceMacAddress = id.macAddress;
                pubData.RemoteProxyAppMacAddress = GlobalSettings.getInstance().gs_localServerMACAddress;
                // The database ID is used only when the lookup marks the maker as known. Otherwise
                // the record carries the Other value.
                if (isKnownMfType)
                {
                    pubData.DeviceManufacturer = mfNum;
                }
                else
                {
                    pubData.DeviceManufacturer = Convert.ToInt32(ManfType.Other); //If the Manufacturer # does not line up with the DDFF schema, then set it to 'Other'
                }
                pubData.DeviceModel = id.model;
                // PublishedTimestamp is the local time the record was built, while
                // ValuesCollectedAt is the last time the device was contacted.
                pubData.PublishedTimestamp = DateTime.Now;
                pubData.ProductID = id.sysObjectID;
                //Required by DDFF 1.1 schema >>>
                pubData.ValuesCollectedAt = new DateTime(deviceToExport.device.deviceStatus.lastComm.Year,
                    deviceToExport.device.deviceStatus.lastComm.Month,
                    deviceToExport.device.deviceStatus.lastComm.Day,
                    deviceToExport.device.deviceStatus.lastComm.Hour,
                    deviceToExport.device.deviceStatus.lastComm.Minute,
                    deviceToExport.device.deviceStatus.lastComm.Second,
                    DateTimeKind.Local);
                pubData.DeviceToProxyAssociationID = deviceToExport.associationId;
                #endregion //PublicationData object
                return pubData;
            }
            catch (ArgumentException ae)
            {
                // The catch reads the IP again through the same chain. A null device here throws
                // NullReferenceException out of the handler.
                Logger.logError("Exception on PublicationDataDDFF for IP: " + deviceToExport.device.deviceIdentification.ipAddress + "\n" + ae.Message, ae, "PublicationDataDDFF");
                return null;
            }
        }

        /// <summary>
        /// Printer-shaped twin of the overload above. Both must set the same fields in the same
        /// way.
        /// </summary>
        public PublicationData GetPublicationData(PrinterDataContainer deviceToExport)
        {
            if (deviceToExport == null)
            {
                throw new ArgumentNullException("deviceToExport object is null");
            }
            try
            {
                PrinterIdentificationType id = deviceToExport.printer.printerIdentification;
                int mfNum=0;
                bool isKnownMfType = false;
                // This is the same per-call manufacturer lookup as the other overload, and the
                // connection is closed before the record is built.
                using (ManufacturerDB mfDB = new ManufacturerDB(GS.Dsn))
                {
                    mfNum = mfDB.getManufacturerID(id.manufacturerName, ref isKnownMfType);
                }
                PublicationData pubData = new PublicationData();
                #region Publication Object
                pubData.SchemaVersion = _schemaVersion;
                pubData.PublisherType = _publisherType;
                pubData.PublisherName = _publisherName;
                pubData.PublisherVersion = _publisherVersion;
                pubData.EmbeddedProxyVersion = "";
                pubData.PublisherID = _publisherGUID;
                pubData.DeviceID = id.serialNumber;
                pubData.DeviceUniqueID = id.uniqueId;
                pubData.DeviceMacAddress = id.macAddress;
                pubData.RemoteProxyAppMacAddress = GlobalSettings.getInstance().gs_localServerMACAddress;
                if (isKnownMfType)
                {
                    pubData.DeviceManufacturer = mfNum;
                }
                else
                {
                    pubData.DeviceManufacturer = Convert.ToInt32(ManfType.Other); //If the Manufacturer # does not line up with the DDFF schema, then set it to 'Other'
                }
                pubData.DeviceModel = id.model;
                pubData.PublishedTimestamp = DateTime.Now;
                pubData.ProductID = id.sysObjectID;
                //Required by DDFF 1.1 schema >>>
                pubData.ValuesCollectedAt = new DateTime(deviceToExport.printer.printerStatus.lastComm.Year,
                    deviceToExport.printer.printerStatus.lastComm.Month,
                    deviceToExport.printer.printerStatus.lastComm.Day,
                    deviceToExport.printer.printerStatus.lastComm.Hour,
                    deviceToExport.printer.printerStatus.lastComm.Minute,
                    deviceToExport.printer.printerStatus.lastComm.Second,
                    DateTimeKind.Local);
                pubData.DeviceToProxyAssociationID = deviceToExport.associationId;
                #endregion //PublicationData object
                return pubData;
            }
            catch (ArgumentException ae)
            {
                Logger.logError("Exception on PublicationDataDDFF for IP: " + deviceToExport.printer.printerIdentification.ipAddress + "\n" + ae.Message, ae, "PublicationDataDDFF");
                return null;
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Empty explicit Dispose. The class holds nothing that needs releasing between calls.
        /// </summary>
        void IDisposable.Dispose() { }
        #endregion
    }
}
