using System;

namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Links one device property to the HTTP control that reads or writes it, plus the last response
  /// and values.
  /// </summary>
  public class DevicePropertyHTTPProtocolMap
  {
    public int DevicePropertyID { get; set; }
    public String FeatureGroup { get; set; }

    public String SubFeatureGroup { get; set; }
    public HTTPProtocol HTTPProtocolMap { get; set; }
    public HTTPCommunicationResponse HTTPResponse { get; set; }
    public object DefaultValue { get; set; }
    public object CurrentValue { get; set; }
  }
}
