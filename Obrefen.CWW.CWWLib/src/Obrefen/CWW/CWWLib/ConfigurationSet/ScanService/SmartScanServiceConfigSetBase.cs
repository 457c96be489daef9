namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>The smart scan service config set base.</summary>
    public interface ISmartScanServiceConfigSetBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>Gets or sets the scan service id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanServiceID { get; set; }

        /// <summary>Gets or sets the internet fax id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid InternetFaxID { get; set; }

        /// <summary>Gets or sets the scan template id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanTemplateID { get; set; }

        /// <summary>Gets or sets the scan to email id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToEmailID { get; set; }

        /// <summary>Gets or sets the scan to fax id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToFaxID { get; set; }

        /// <summary>Gets or sets the scan to file id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToFileID { get; set; }

        /// <summary>Gets or sets the scan to mailbox id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToMailboxID { get; set; }

        /// <summary>Gets or sets the scan to home id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToHomeID { get; set; }

        /// <summary>Gets or sets the embedded fax id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid EmbeddedFaxID { get; set; }
    }

    /// <summary>An image setting type.</summary>
    public enum ImageSettingType
    {
        /// <summary>
        /// Marks that no image setting type is chosen. The explicit -1 keeps it apart from the
        /// implicit values of the members that follow.
        /// </summary>
        NotSet = -1,

        /// <summary>
        /// Has no explicit value, so it takes 0, one more than NotSet.
        /// </summary>
        ScanToFile,

        /// <summary>
        /// Takes 1 implicitly. Inserting or reordering members shifts every later value, which
        /// alters any stored numeric form.
        /// </summary>
        ScanToFax,

        /// <summary>
        /// Takes 2 implicitly.
        /// </summary>
        ScanToEmail,

        /// <summary>
        /// Takes 3 implicitly.
        /// </summary>
        InternetFax,

        /// <summary>
        /// Takes 4 implicitly. Add new members after this one to keep existing numeric values
        /// unchanged.
        /// </summary>
        ScanTemplate,

        // the names the image setting control uses
        NONE = NotSet, SCAN_TO_FAX = ScanToFax, SCAN_TO_EMAIL = ScanToEmail, SCAN_TO_INTERNET_FAX = InternetFax, TEMPLATE = ScanTemplate
    }
}
