using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MimeZo.Models
{
    /// <summary>
    /// Maps the vendor upgrade manifest XML. XmlSerializer needs the public parameterless
    /// constructors and settable properties.
    /// </summary>
    [Serializable]
    [XmlRoot("SoftwareUpgradeManifest")]
    public class SoftwareUpgradeManifest
    {
        [XmlAttribute("lastModifiedDate")]
        public DateTime LastModifiedDate { get; set; }

        [XmlAttribute("specVersion")]
        public string SpecVersion { get; set; }

        /// <summary>
        /// Each Content element is read into this list. The elements are not wrapped in a container
        /// element.
        /// </summary>
        [XmlElement("Content")]
        public List<Content> ContentList { get; set; }
    }

    [Serializable]
    public class Content
    {
        [XmlAttribute("contentID")]
        public string ContentID { get; set; }

        [XmlAttribute("category")]
        public string Category { get; set; }

        [XmlAttribute("uri")]
        public string URL { get; set; }

        /// <summary>
        /// Kept as text exactly as it appears in the XML, so it must be parsed before any
        /// arithmetic.
        /// </summary>
        [XmlAttribute("sizeBytes")]
        public string SizeBytes { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlAttribute("releaseDate")]
        public string ReleaseDate { get; set; }

        /// <summary>
        /// Determins whether the file is willling to download
        /// </summary>
        public bool FileDownloaded { get; set; }
        /// <summary>
        /// Fiel download start time
        /// </summary>
        public DateTime DownloadStartDateTime { get; set; }
        /// <summary>
        /// Fiel download end time
        /// </summary>
        public DateTime DownloadEndDateTime { get; set; }

        public int FileRepositoryId { get; set; }

        /// <summary>
        /// id field to match the hops in the Hop XML
        /// </summary>
        public int ID { get; set; }

        public string FirmwareVersion { get; set; }
    }
}
