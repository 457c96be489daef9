using System;
using System.Collections.Generic;

namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Access Mode of the HTTP protocol
  /// </summary>
  public enum HTTPAccessMode
  {
    HttpClient = 1,
    HttpSOAPClient = 2,
    // The names the HTTP protocol manager uses: plain web pages, or SOAP services.
    WebClient = HttpClient,
    HTML = HttpClient,
    SOAPWebClient = HttpSOAPClient,
    SOAP = HttpSOAPClient
  }
  /// <summary>
  /// Only Address is set on construction; ports, retry count and timeout default to zero and lists
  /// and auth info to null until assigned.
  /// </summary>
  public class HTTPCommunicationSystem
  {
    public String Address { get; set; }
    public bool HttpsEnabled { get; set; }
    public int HttpPort { get; set; }
    public int HttpsPort { get; set; }
    public bool DeviceModel { get; set; }
    public String UserName { get; set; }
    public String CodeWord { get; set; }
    public int RetryCount { get; set; }
    public int TimeOutSeconds { get; set; }
    public HTTPAccessMode CommunicationMode { get; set; }
    public List<DevicePropertyHTTPProtocolMap> ProtocolMap { get; set; }
    public HTTPAuthInfo DeviceAuthInfo { get; set; }

    /// <summary>
    /// Address is stored as given, with no null or format check.
    /// </summary>
    public HTTPCommunicationSystem(String address)
    {
      Address = address;
    }
  }
}
