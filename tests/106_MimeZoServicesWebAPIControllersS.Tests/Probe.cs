using Xunit;
namespace MimeZo.Services.WebAPI.Controllers.Shared.Tests {
public class Probe : IClassFixture<ServiceHost> { ServiceHost h; public Probe(ServiceHost host) { h = host; }
 [Fact] public void P() {
  string s = "port " + h.Port + " ";
  try { new System.Net.Sockets.TcpClient("127.0.0.1", h.Port).Close(); s += "tcp ok "; } catch (System.Exception e) { s += "tcp fail " + e.Message; }
  try { s += new System.Net.WebClient().DownloadString("http://127.0.0.1:" + h.Port + "/SecurityCommon/CheckUrlEncoded?text=a%20b"); } catch (System.Exception e) { s += "wc fail " + e.Message; }
  throw new System.Exception(s);
 } } }
