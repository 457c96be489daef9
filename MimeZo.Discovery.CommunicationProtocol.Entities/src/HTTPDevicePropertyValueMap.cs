using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// XmlSerializer needs the public parameterless constructor and settable properties these classes
  /// keep.
  /// </summary>
  [Serializable]
  [XmlRootAttribute("HTTPDevicePropertyValueMap")]
  public class HTTPDevicePropertyValueMap
  {
    /// <summary>
    /// Both values are read as attributes, so a map entry is an element with no child content.
    /// </summary>
    [XmlAttribute("HTTPPropertyValue")]
    public String HTTPPropertyValue { get; set; }

    [XmlAttribute("DevicePropertyValue")]
    public String DevicePropertyValue { get; set; }
  }

  [Serializable]
  [XmlRootAttribute("HTTPDevicePropertyValueMaps")]
  public class HTTPDevicePropertyValueMaps
  {
    /// <summary>
    /// Repeated child elements are collected straight into the list, with no wrapper element
    /// between root and entries.
    /// </summary>
    [XmlElement("HTTPDevicePropertyValueMap")]
    public List<HTTPDevicePropertyValueMap> HTTPDevicePropertyValueMap { get; set; }
  }
}
