using Obrefen.Net.Mdt.MdtClientInterfaces;
namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This class asks the service to respond.  If the service responds, the uploads may still fail.
    /// </summary>
    public class MdtPingRequest : MdtRequest, IMdtPingRequest
    {
    }

}
