 
namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Values start at 1, so a default-initialised field holds none of the named modes.
  /// </summary>
  public enum DeviceCommunicationProtocolMode
  {
    SNMP = 1,
    EIP = 2,
    HTTP = 3
  }

  public class CommunicationProtocol
  {
    public DeviceCommunicationProtocolMode protocolMode { get; set; }
  }
}
