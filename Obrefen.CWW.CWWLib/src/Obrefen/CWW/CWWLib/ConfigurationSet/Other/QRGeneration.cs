// CWWLib's QR-generation primitive (not among the files), written from its callers: the QR code output settings of an Other set; applied by OtherManager.QRGenerationUpdateDevice.
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    /// <summary>Generated-style base of QRGeneration: a backing field and a change-tracking property per setting.</summary>
    public class QRGenerationBase : ConfigSetBase
    {
        /// <summary>
        /// Dirty flag shared by every setter below: once any setter stores a different value it
        /// stays true until Save resets it.
        /// </summary>
        protected bool _Changed;

        public QRGenerationBase() { }

        public QRGenerationBase(Guid id)
        {
            // Writes the backing field directly, so building with an id does not mark the object
            // as changed.
            _QRGenID = id;
        }

        public QRGenerationBase(int policyID)
        {
            PolicyID = policyID;
        }

        protected bool _IsNew;
        [DataMember]
        public virtual bool IsNew
        {
            get { return _IsNew; }
            // The OR keeps an earlier change marked, so setting a property back to its old value
            // does not clear the flag.
            set { _Changed = _Changed || !Equals(value, _IsNew); _IsNew = value; }
        }

        protected System.Guid _QRGenID;
        [DataMember]
        public virtual System.Guid QRGenID
        {
            get { return _QRGenID; }
            set { _Changed = _Changed || !Equals(value, _QRGenID); _QRGenID = value; }
        }

        protected System.Guid _OtherID;
        [DataMember]
        public virtual System.Guid OtherID
        {
            get { return _OtherID; }
            set { _Changed = _Changed || !Equals(value, _OtherID); _OtherID = value; }
        }

        protected int _QRGenAction;
        [DataMember]
        public virtual int QRGenAction
        {
            get { return _QRGenAction; }
            set { _Changed = _Changed || !Equals(value, _QRGenAction); _QRGenAction = value; }
        }

        protected int _OutputFileType;
        [DataMember]
        public virtual int OutputFileType
        {
            get { return _OutputFileType; }
            set { _Changed = _Changed || !Equals(value, _OutputFileType); _OutputFileType = value; }
        }

        protected int _OutputFileIdentifier;
        [DataMember]
        public virtual int OutputFileIdentifier
        {
            get { return _OutputFileIdentifier; }
            set { _Changed = _Changed || !Equals(value, _OutputFileIdentifier); _OutputFileIdentifier = value; }
        }

        protected string _OutputFilePath = "";
        [DataMember]
        public virtual string OutputFilePath
        {
            get { return _OutputFilePath; }
            set { _Changed = _Changed || !Equals(value, _OutputFilePath); _OutputFilePath = value; }
        }

        /// <summary>Writes the settings to the printer when they changed.</summary>
        public override void Save()
        {
            // The flag is reset even when nothing was written (not a printer), so a later Save
            // writes only after a further change.
            if (_Changed && IsPrinter)
                SaveToDevice();
            _Changed = false;
        }

        public override void Copy()
        {
            // The copy gets a fresh QRGenID before the base copy runs, so the copy does not share
            // the original's id; writing the field directly leaves _Changed untouched.
            _QRGenID = Guid.NewGuid();
            base.Copy();
        }

        protected override void LoadFromDevice() { }

        /// <summary>
        /// Empty hook; QRGeneration overrides it to push the settings to the printer.
        /// </summary>
        protected virtual void SaveToDevice() { }

        /// <summary>Removes the QR generation rows of an Other set (the set's QR action was cleared).</summary>
        public static void DeleteByOtherID(Guid otherID)
        {
            // The command opens its own connection, and the finally block closes it even if the
            // delete throws; @OtherID is bound as a typed parameter.
            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(
                "delete from NewCSOtherQRGeneration where OtherID = @OtherID", new System.Data.SqlClient.SqlConnection(Common.getDSN())))
            {
                command.Parameters.Add("@OtherID", System.Data.SqlDbType.UniqueIdentifier).Value = otherID;
                command.Connection.Open();
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    command.Connection.Close();
                }
            }
        }
    }

    [Serializable, XmlInclude(typeof(QRGeneration))]
    public class QRGeneration : QRGenerationBase
    {
        public QRGeneration(Guid otherID, CommunicationSystem comm)
        {
            // The setters below store a new QRGenID, which differs from the default Guid, so a set
            // built this way starts marked as changed and its first Save writes it to a printer.
            mCommunicationSystem = comm;
            OtherID = otherID;
            QRGenID = Guid.NewGuid();
        }

        public QRGeneration(CommunicationSystem comm, int policyID) : base(policyID)
        {
            mCommunicationSystem = comm;
        }

        protected override void SaveToDevice()
        {
            // Each device write gets a new run id, and the apply outcome is kept in
            // ConfigSetApplyResult.
            ConfigSetApplyResult = OtherManager.QRGenerationUpdateDevice(this, Convert.ToInt32(PrinterID), false, false, Guid.NewGuid());
        }

        /// <summary>
        /// Generate action: writes the printer's QR code image into OutputFilePath, in the chosen file type, named by the chosen
        /// identifier (serial number, MAC or IP address), which is also what the code holds. Any other action writes nothing.
        /// </summary>
        public static ConfigSetResults ApplyConfigSet(QRGeneration qrGen, int printerId, Guid runId)
        {
            ConfigSetResults results = new ConfigSetResults();
            // For any action other than Generate an empty result list is returned and no file is
            // written.
            if (qrGen.QRGenAction != (int)QRCodesActions.Generate)
                return results;

            Printer printer = new Printer(printerId);
            // MAC or IP address when chosen; any other identifier value falls back to the serial
            // number.
            string identifier = qrGen.OutputFileIdentifier == (int)QRFileNameIdentifier.MACAddress ? printer.p_macAddress
                : qrGen.OutputFileIdentifier == (int)QRFileNameIdentifier.IPAddress ? printer.p_ipAddress : printer.p_serialNumber;
            // GIF or PNG when chosen; any other file type falls back to JPEG.
            System.Drawing.Imaging.ImageFormat format = qrGen.OutputFileType == (int)QRFileTypes.GIF ? System.Drawing.Imaging.ImageFormat.Gif
                : qrGen.OutputFileType == (int)QRFileTypes.PNG ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg;
            // Characters invalid in a file name are split out and the pieces joined with "_", so
            // "00:1A:2B" becomes "00_1A_2B" where ':' is invalid; the extension is the lower-cased
            // enum name, e.g. PNG gives ".png".
            string file = System.IO.Path.Combine(qrGen.OutputFilePath, string.Join("_", identifier.Split(System.IO.Path.GetInvalidFileNameChars()))
                + "." + ((QRFileTypes)qrGen.OutputFileType).ToString().ToLowerInvariant());

            // The QR code holds the unsanitized identifier at error-correction level Q, drawn at
            // 10 pixels per module; every QRCoder and bitmap object is disposed after the save.
            using (QRCoder.QRCodeGenerator generator = new QRCoder.QRCodeGenerator())
            using (QRCoder.QRCodeData data = generator.CreateQrCode(identifier, QRCoder.QRCodeGenerator.ECCLevel.Q))
            using (QRCoder.QRCode code = new QRCoder.QRCode(data))
            using (System.Drawing.Bitmap image = code.GetGraphic(10))
                image.Save(file, format);

            // Success is recorded only after the image was saved, and NewValue carries the full
            // path of the written file.
            ConfigSetResult result = new ConfigSetResult(DeviceProperty.QRGeneration, ConfigurationResult.Successful, CommunicationResponse.Success, SnmpResponse.NotAvailable);
            result.NewValue = file;
            results.Add(result);
            return results;
        }
    }
}
