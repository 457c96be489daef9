using System;

namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Credentials are not held here; only the auth mode, which operations need it, and raw header
  /// text.
  /// </summary>
  public class HTTPAuthInfo
  {
    public HTTPAuthMode AuthenticationMode { get; set; }
    public HTTPAuthType AuthenticationType { get; set; }
    public String CookieHeader { get; set; }
    public String HeaderAttributes { get; set; }
  }
}
