namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// QR code generation settings. These belong to the Other configuration set named by OtherID.
    /// </summary>
    public interface IQRGenerationBase
    {
        /// <summary>Set true if this object is new and to be inserted into database on next save.  Always default value is false.</summary>
        [DataMember]
        bool IsNew
        {
            // Drives insert versus update on save. Leave it true only until the first save.
            get;
            set;
        }

        /// <summary>The ID of the QR generation settings.</summary>
        [XmlAttribute, DataMember]
        System.Guid QRGenID
        {
            get;
            set;
        }

        /// <summary>The ID of the owning Other configuration set.</summary>
        [XmlAttribute, DataMember]
        System.Guid OtherID
        {
            get;
            set;
        }

        /// <summary>The QR code action to perform.</summary>
        [XmlAttribute, DataMember]
        int QRGenAction
        {
            // Holds a QRCodesActions value as an int. There is no member for 0, so an unassigned
            // field matches neither NoAction (-1) nor Generate (1).
            get;
            set;
        }


        /// <summary>File type for QR code. Can be GIF, PNG or JPG.</summary>
        [XmlAttribute, DataMember]
        int OutputFileType
        {
            // Holds a QRFileTypes number, with JPG = 0, GIF = 1 and PNG = 2. The stored numbers
            // follow the enum, not the order given in the summary.
            get;
            set;
        }


        /// <summary>File name identifier for QR code file. Can be one of Serialnumber, Ethernet Mac Address,IP Address. If not set to Serialnumber, then RestfulServicesURL details should be passed.</summary>
        [XmlAttribute, DataMember]
        int OutputFileIdentifier
        {
            // Holds a QRFileNameIdentifier number, with SerialNumber = 0. An unassigned int
            // therefore already selects SerialNumber.
            get;
            set;
        }

        /// <summary>The output directory to store the generated QR code on the device.</summary>
        [XmlAttribute, DataMember]
        string OutputFilePath
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Different actions which can be used with QR Code generation.
    /// </summary>
    public enum QRCodesActions
    {
        /// <summary>
        /// Explicit -1 keeps "no action" apart from the default 0 and from Generate = 1.
        /// </summary>
        NoAction = -1,
        /// <summary>Generate QR Code</summary>
        Generate = 1
    };



    /// <summary>
    /// Different types of files for QR Code generation.
    /// </summary>
    public enum QRFileTypes
    {
        /// <summary>JPG file</summary>
        JPG = 0,

        /// <summary>GIF file</summary>
        GIF = 1,

        /// <summary>PNG file</summary>
        PNG = 2
    };

    /// <summary>
    /// Different options to indentify the name of the file to be generated.
    /// </summary>
    public enum QRFileNameIdentifier
    {
        /// <summary>Serial Number of device.</summary>
        SerialNumber = 0,

        /// <summary>MAC Address of the printer.</summary>
        MACAddress = 1,

        /// <summary>IP Address of the printer.</summary>
        IPAddress = 2
    };

}
