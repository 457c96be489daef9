using System;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    /// <summary>
    /// Config set for the "other" settings, holding HPDefaults and QRGeneration. Each part loads
    /// lazily on first access, from the database by policy or asset, or from the printer when
    /// IsPrinter is set.
    /// </summary>
    public class SmartOtherConfigSet : SmartOtherConfigSetBase
    {
        private HPDefaults _HPDefaults;
        private QRGeneration _QRGeneration;

        public bool IsHPDefaultsLoaded => _HPDefaults != null;

        public QRGeneration QRGeneration
        {
            get
            {
                // In printer mode there is no QR source, so this getter logs the access and
                // returns null. Callers must handle a null result.
                if (_QRGeneration == null && !IsPrinter)
                {
                    if (_QRGeneration == null)
                    {
                        // A positive PolicyID takes precedence over _OtherID as the load key.
                        if (PolicyID > 0)
                            _QRGeneration = new QRGeneration(mCommunicationSystem, PolicyID);
                        else
                            _QRGeneration = new QRGeneration(_OtherID, mCommunicationSystem);
                    }
                }
                else if (_QRGeneration == null && IsPrinter)
                {
                    ErrorLog.getInstance().logError(String.Format("QR Generation retrieved in SmartOther for Printer Mode"));
                }
                
                return _QRGeneration;
            }
            set
            {
                _QRGeneration = value;
            }
        }

        public HPDefaults HPDefaults
        {
            get
            {
                if (_HPDefaults == null && !IsPrinter)
                {
                    // Gives a new asset an HPDefaultsID before HPDefaults is built, so the ID
                    // exists even before any save.
                    if (_HPDefaultsID == Guid.Empty) _HPDefaultsID = Guid.NewGuid();

                    if (PolicyID > 0)
                    {
                        _HPDefaults = new HPDefaults(mCommunicationSystem, PolicyID);
                    }
                    else
                        _HPDefaults = new HPDefaults(_HPDefaultsID, mCommunicationSystem);
                }
                else if (_HPDefaults == null && IsPrinter)
                {
                    _HPDefaults = new HPDefaults(PrinterID, PrinterServicesService, mCommunicationSystem);
                }

                return _HPDefaults;
            }
            set
            {
                _HPDefaults = value;
            }
        }

        /// <summary>
        /// Printer mode: nothing is loaded here. HPDefaults is read from the device the first time
        /// it is accessed.
        /// </summary>
        public SmartOtherConfigSet(long printerID, CommunicationSystem comm)
        {
            this.mCommunicationSystem = comm;
            this.PrinterID = printerID;
        }

        public SmartOtherConfigSet(Guid assetID, CommunicationSystem comm)
            : base(assetID)
        {
            this.mCommunicationSystem = comm;
        }

        public SmartOtherConfigSet(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            this.mCommunicationSystem = comm;
        }

        public override void Save()
        {
            if (!IsPrinter)
            {
                if (_HPDefaultsID == Guid.Empty) _HPDefaultsID = Guid.NewGuid();

                SaveToDB();
            }

            // Only parts that have already been loaded are saved. Parts never accessed stay
            // untouched.
            if (_HPDefaults != null)
                _HPDefaults.Save();

            if (!IsPrinter)
            {
                if (_QRGeneration != null)
                {
                    // A QRGenAction of -1 marks the QR settings for removal. The rows are deleted
                    // by OtherID and the part is dropped so it is not saved again below.
                    if (_QRGeneration.QRGenAction == -1)
                    {
                        QRGenerationBase.DeleteByOtherID(_OtherID);
                        _QRGeneration = null;
                    }
                }
                if (_QRGeneration != null)
                {
                    _QRGeneration.Save();
                }
            }
        }

        /// <summary>
        /// The order matters. Each part is copied before the new IDs are assigned, and then the new
        /// IDs are written back. Both getters run here, so in printer mode QRGeneration is null and
        /// this throws.
        /// </summary>
        public override void Copy()
        {
            QRGeneration.Copy();
            _OtherID = Guid.NewGuid();
            HPDefaults.Copy();
            // The HPDefaults copy picks its own new ID, so this set must take that ID to stay
            // linked to it.
            _HPDefaultsID = _HPDefaults.HPDefaultsID;
            QRGeneration.OtherID = _OtherID;
            base.Copy();
        }
    }
}
