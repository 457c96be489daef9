namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  public enum HTTPAuthMode
  {
    None = 0,
    BasicAuth = 1
  }

  public enum HTTPAuthType
  {
    None = 0,
    Get = 1,
    Set = 2,
    Both = 3
  }
  
  /// <summary>
  /// The constructor fixes protocolMode to HTTP, though the setter still allows it to be changed
  /// afterwards.
  /// </summary>
  public class HTTPProtocol : CommunicationProtocol
  {

    public HTTPProtocol() : base()
    {
      protocolMode = DeviceCommunicationProtocolMode.HTTP;
    }

    /// <summary>
    /// Null until assigned; the constructor does not create it.
    /// </summary>
    public HTTPProperties HTTPProtocolProperties { get; set; }
  }
}
