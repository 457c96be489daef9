namespace MimeZo.Discovery.CommunicationProtocol.Http
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// HTTP Device Property Value Map
    /// </summary>
    [XmlRoot("HTTPDevicePropertyValueMap")]
    [Serializable()]
    public class HTTPDevicePropertyValueMap
    {
        /// <summary>
        /// Gets or sets the HTTP property value.
        /// </summary>
        /// <value>
        /// The HTTP property value.
        /// </value>
        [XmlAttribute("HTTPPropertyValue")]
        public string HTTPPropertyValue { get; set; }

        /// <summary>
        /// Gets or sets the device property value.
        /// </summary>
        /// <value>
        /// The device property value.
        /// </value>
        [XmlAttribute("DevicePropertyValue")]
        public string DevicePropertyValue { get; set; }

        /// <summary>
        /// Gets or sets the get HTTP value.
        /// </summary>
        /// <value>
        /// The get HTTP value.
        /// </value>
        [XmlAttribute("GetHTTPValue")]
        public string GetHTTPValue { get; set; }

        /// <summary>
        /// Gets or sets the set HTTP value.
        /// </summary>
        /// <value>
        /// The set HTTP value.
        /// </value>
        [XmlAttribute("SetHTTPValue")]
        public string SetHTTPValue { get; set; }
    }

    /// <summary>
    /// HTTP Device Property Value Maps
    /// </summary>
    [XmlRoot("HTTPDevicePropertyValueMaps")]
    [Serializable()]
    public class HTTPDevicePropertyValueMaps
    {
        /// <summary>
        /// Gets or sets the HTTP device property value map.
        /// </summary>
        /// <value>
        /// The HTTP device property value map.
        /// </value>
        [XmlElement("HTTPDevicePropertyValueMap")]
        public List<HTTPDevicePropertyValueMap> HTTPDevicePropertyValueMap { get; set; }
    }
}
