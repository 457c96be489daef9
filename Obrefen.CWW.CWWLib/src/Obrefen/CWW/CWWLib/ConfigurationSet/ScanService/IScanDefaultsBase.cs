namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>Defines the required members for a scan defaults setting object.</summary>
    public interface IScanDefaultsBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>Gets or sets the scan defaults id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanDefaultsID { get; set; }

        /// <summary>Gets or sets the scan service id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanServiceID { get; set; }

        /// <summary>Gets or sets the file name extensions enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool FileNameExtensionsEnabled { get; set; }

        /// <summary>Gets or sets the file name extensions value.</summary>
        [DataMember]
        [XmlAttribute]
        int FileNameExtensionsValue { get; set; }

        /// <summary>Gets or sets the document name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool DocumentNameEnabled { get; set; }

        /// <summary>Gets or sets the document name value.</summary>
        [DataMember]
        [XmlAttribute]
        string DocumentNameValue { get; set; }
    }
}
