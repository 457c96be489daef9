using System;
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.DeviceManagement.Data.ConfigurationSet.Asset;
using Obrefen.DeviceManagement.Data.Devices;
using Obrefen.DeviceManagement.Data.MobilePrinting;
using Obrefen.DeviceManagement.Data;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Configuration-set item for mobile printing. It is filled from the device when built with a
    /// printer ID, or from stored values when built with an asset ID.
    /// </summary>
    public class MobilePrint : ConfigSetBase, IMobilePrint
    {
        /// <summary>
        /// Constructor that only sets the communication system.
        /// </summary>
        /// <param name="comm">Communication system needed for WebProxy interaction.</param>
        public MobilePrint(CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
        }

        /// <summary>
        /// Constructor that get a MobilePrint instance loaded from db values and retrieved from the device.
        /// </summary>
        /// <param name="printerid">Printer ID.</param>
        /// <param name="comm">Communication system needed for WebProxy interaction.</param>
        public MobilePrint(long printerid, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            // Convert.ToInt32 throws OverflowException for an ID outside the Int32 range.
            PrinterID = Convert.ToInt32(printerid);
            LoadFromDevice();
        }

        /// <summary>
        /// Constructor that get a MobilePrint instance only from db by assetID.
        /// </summary>
        /// <param name="assetID">Asset ID.</param>
        public MobilePrint(Guid assetID)
        {
            IMobilePrint d = Obrefen.DeviceManagement.Data.ConfigurationSet.Asset.MobilePrint.GetByAssetID(assetID);
            // Copies the stored values onto this instance; AssetID is set afterwards so it is
            // always the requested one.
            d.CopyPropertiesTo(this);
            AssetID = assetID;
            isDeviceLoaded = false;
        }

        public string Alias { get { return _Alias; } set { _Alias = value; } }
        public bool AliasEnabled { get { return _AliasEnabled; } set { _AliasEnabled = value; } }
        public bool IsNew { get; set; }
        public Guid MobilePrintID { get; set; }
        public Guid AssetID { get; set; }
        public bool IsMobilePrintEnabled { get; set; }
        public bool IsMobilePrintValue { get; set; }
        public bool IncomingEmailAddressEnabled { get; set; }
        public string IncomingEmailAddressValue { get; set; }
        public bool OutgoingEmailAddressEnabled { get; set; }
        public string OutgoingEmailAddressValue { get; set; }
        public bool DocumentConversionEngineEnabled { get; set; }
        public Guid DocumentConversionEngineValue { get; set; }
        public bool LoggingEnabled { get; set; }
        public bool LoggingValue { get; set; }
        public bool EmbedFontsEnabled { get; set; }
        public bool EmbedFontsValue { get; set; }
        private string _Alias = "";
        private bool _AliasEnabled = false;
        /// <summary>False when the values come from the stored record (the asset-ID constructor) rather than from the device.</summary>
        private bool isDeviceLoaded = true;
        protected override void LoadFromDevice()
        {
            IMobilePrintDevice mp = MobilePrintDevice.GetByPrinterID(Convert.ToInt32(PrinterID));
            // Values read from a device are all marked enabled, so every one of them is applied on
            // save.
            IsMobilePrintEnabled = true;
            IsMobilePrintValue = mp.IsMobilePrint;

            // The conversion engine setting is enabled only when at least one engine is active;
            // otherwise it keeps its prior enabled flag and value.
            bool atLeastOneActiveDocumentConversionEngine = false;
            foreach (DocumentConversionEngine dce in DocumentConversionEngine.ListAll())
            {
                if (dce.IsActive)
                {
                    atLeastOneActiveDocumentConversionEngine = true;
                    break;
                }
            }
            if (atLeastOneActiveDocumentConversionEngine)
            {
                DocumentConversionEngineEnabled = true;
                DocumentConversionEngineValue = mp.DocumentConversionEngineID;
            }
            _AliasEnabled = true;
            _Alias = mp.Alias;
            LoggingEnabled = true;
            LoggingValue = mp.LoggingEnabled;
            EmbedFontsEnabled = true;
            EmbedFontsValue = mp.EmbedFonts;

            // Called after all fields are set, so base handling sees the device values.
            base.LoadFromDevice();
        }

        public override void Copy()
        {
            // A copy gets a new identity, so saving it does not overwrite the source record.
            MobilePrintID = Guid.NewGuid();
            base.Copy();
        }

        public override void Save()
        {
            // Ensures a stored record always has a non-empty ID.
            if (MobilePrintID == Guid.Empty)
                MobilePrintID = Guid.NewGuid();

            // Printers are updated on the device; otherwise the values are saved as a stored
            // template.
            if (IsPrinter)
                ConfigSetApplyResult = AssetManager.MobilePrintUpdateDevice(this, Convert.ToInt32(PrinterID), false, false);
            else
                ConfigSetApplyResult = MobilePrintManager.AddUpdate(this);
        }
    }

    public static class MobilePrintManager
    {
        public static MobilePrint GetByPrinterID(long printerid, CommunicationSystem comm)
        {
            // Returns an instance loaded from the device for the given printer.
            return new MobilePrint(printerid, comm);
        }

        public static MobilePrint GetByAssetID(Guid assetID, CommunicationSystem comm)
        {
            IMobilePrint d = Obrefen.DeviceManagement.Data.ConfigurationSet.Asset.MobilePrint.GetByAssetID(assetID);
            MobilePrint m = new MobilePrint(comm);
            d.CopyPropertiesTo<IMobilePrint>(m);
            return m;
        }

        public static ConfigSetResults AddUpdate(MobilePrint mobilePrint)
        {
            ConfigSetResults cr = new ConfigSetResults();
            Obrefen.DeviceManagement.Data.ConfigurationSet.Asset.MobilePrint d = new Obrefen.DeviceManagement.Data.ConfigurationSet.Asset.MobilePrint();
            mobilePrint.CopyPropertiesTo<IMobilePrint>(d);
            d.Save();
            // The result is a fresh ConfigSetResults with nothing set by the save, and it is also
            // stored on the item.
            mobilePrint.ConfigSetApplyResult = cr;
            return cr;
        }
    }
}
