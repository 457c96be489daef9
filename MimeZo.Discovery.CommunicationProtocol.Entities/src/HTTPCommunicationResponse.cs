namespace MimeZo.Discovery.CommunicationProtocol.Entities
{
  /// <summary>
  /// Zero means success, so an unset Error reads as NoError.
  /// </summary>
  public enum ErrorStatus
  {
    NoError = 0,
    GenError = 1,
    GetFailed = 2,
    SetFailed = 3,
    // The names the HTTP protocol manager uses.
    SUCCESS = NoError,
    VALUE_NOT_APPLIED = SetFailed,
    PROPERTY_VALUE_MAPPING_NOT_SUPPORTED = 4
  }

  public class HTTPCommunicationResponse
  {
    public int StatusCode { get; set; }
    public ErrorStatus Error { get; set; }
  }
}
