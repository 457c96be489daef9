namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>Defines the required members of a scan to USB object.</summary>
    public interface IScanToUSBBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>Gets or sets the scan to usb id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToUsbID { get; set; }

        /// <summary>Gets or sets the scan service id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanServiceID { get; set; }

        /// <summary>Gets or sets is scan to usb enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool IsScanToUSBEnabled { get; set; }

        /// <summary>Gets or sets is scan to usb.</summary>
        [DataMember]
        [XmlAttribute]
        bool IsScanToUSBEnabledValue { get; set; }
    }
}
