using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Entities
{
    /// <summary>
    /// RSS-style feed of security bulletins; ID is kept out of the XML and used only for storage.
    /// </summary>
    public class SecurityBulletin
    {
        [XmlIgnore]
        public int ID { get; set; }
        public string Title { get; set; }
        [XmlIgnore]
        public DateTimeOffset LastBuildDate { get; set; }

        /// <summary>
        /// LastBuildDate travels in XML as this round-trip "o" string, e.g.
        /// 2020-01-02T03:04:05.0000000+01:00, so the offset survives.
        /// </summary>
        [XmlElement("LastBuildDate")]
        public string lastUpdatedTimeForXml
        {
            get
            {
                return LastBuildDate.ToString("o");
            }
            set
            {
                // DateTimeOffset.Parse throws on an empty or malformed element, which fails the
                // whole deserialization.
                LastBuildDate = DateTimeOffset.Parse(value);
            }
        }
        public string Language { get; set; }
        public string UpdatePeriod { get; set; }
        public decimal UpdateFrequency { get; set; }
        public string FeedburnerInfo { get; set; }

        /// <summary>
        /// An XmlSerializer list property; with no matching elements it may stay null rather than
        /// empty.
        /// </summary>
        public List<SecurityBulletinItem> SecurityBulletinItems { get; set; }
    }

    /// <summary>
    /// One bulletin entry; SBID links it to its stored parent and is kept out of the XML.
    /// </summary>
    public class SecurityBulletinItem
    {
        [XmlIgnore]
        public int ID { get; set; }
        [XmlIgnore]
        public int SBID { get; set; }
        public string Title { get; set; }

        [XmlIgnore]
        public DateTimeOffset PubDate { get; set; }

        /// <summary>
        /// Same round-trip "o" string as the bulletin's LastBuildDate, parsed back on read.
        /// </summary>
        [XmlElement("PubDate")]
        public string PubDateForXml
        {
            get
            {
                return PubDate.ToString("o");
            }
            set
            {
                PubDate = DateTimeOffset.Parse(value);
            }
        }
        public string Category { get; set; }
        public string GUID { get; set; }
        public string ModelVersion { get; set; }
        public string PDFLink { get; set; }

        public List<SecurityBulletinModel> SecurityBulletinModels { get; set; }
    }

    /// <summary>
    /// Affected model and its patch link, serialized as Model and PatchURL elements.
    /// </summary>
    public class SecurityBulletinModel
    {
        [XmlIgnore]
        public int ID { get; set; }
        [XmlIgnore]
        public int SBID { get; set; }
        [XmlElement("Model")]
        public string Model { get; set; }
        [XmlElement("PatchURL")]
        public string PatchURL { get; set; }
    }
}
