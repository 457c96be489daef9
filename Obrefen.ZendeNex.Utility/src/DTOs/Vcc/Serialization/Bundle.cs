using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrefen.ZendeNex.Utility.DTOs.Vcc.Serialization
{
    /// <summary>
    /// Bundle class representing response of bundle get call
    /// </summary>
    [XmlRoot(ElementName = "bundle")]
    [Serializable]
    public class Bundle
    {
        /// <summary>
        /// Bundle info, general info about the bundle
        /// </summary>
        [XmlElement(ElementName = "bundleInfo")]
        public BundleInfo BundleInfo { get; set; }

        /// <summary>
        /// Device Settings
        /// </summary>
        [XmlElement(ElementName = "deviceSettings")]
        public DeviceSettings DeviceSettings { get; set; }
    }

    /// <summary>
    /// Class representing bundle info elements in bundle get call
    /// </summary>
    [Serializable]
    public class BundleInfo
    {
        /// <summary>
        /// Name of the bundle
        /// </summary>
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Bundle description 
        /// </summary>
        [XmlElement(ElementName = "description")]
        public string Description { get; set; }
    }

    /// <summary>
    /// Class representing device settings element in bundle get call
    /// </summary>
    [Serializable]
    public class DeviceSettings
    {
        /// <summary>
        /// All the settings available corresponding to the bundle, for corresponding device
        /// </summary>
        [XmlElement(ElementName = "setting")]
        public List<Setting> Settings { get; set; }
    }

    /// <summary>
    /// Class containing setting name and value
    /// </summary>
    [Serializable]
    public class Setting
    {
        /// <summary>
        /// Name of the setting
        /// </summary>
        [XmlAttribute("name")]
        public string SettingName { get; set; }

        /// <summary>
        /// Value of the setting
        /// </summary>
        [XmlText]
        public string SettingValue { get; set; }

        /// <summary>
        /// This attribute is set only for the Port9100 setting; when Index is null the serializer
        /// leaves it out.
        /// </summary>
        [XmlAttribute("index")]
        public string Index { get; set; }
    }
}
