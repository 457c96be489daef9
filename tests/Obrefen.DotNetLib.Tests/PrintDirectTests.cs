using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Obrefen.DotNetLib.Print;
using Xunit;

namespace Obrefen.DotNetLib.Tests
{
    public class PrintDirectTests
    {
        // A firmware file pushed to the device's raw port arrives there byte for byte.
        [Fact]
        public void SendFileRawDeliversTheFileToTheRawPort()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes("%-12345X@PJL firmware"));
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Task<byte[]> received = Task.Run(() =>
                {
                    using (TcpClient c = listener.AcceptTcpClient())
                    using (var ms = new MemoryStream())
                    {
                        c.GetStream().CopyTo(ms);
                        return ms.ToArray();
                    }
                });
                Assert.Equal(PrintDirectError.OK, new PrintDirect().sendFileRaw("127.0.0.1", file, port));
                Assert.Equal(File.ReadAllBytes(file), received.Result);
            }
            finally
            {
                listener.Stop();
                File.Delete(file);
            }
        }

        // The upgrade callers go on to the next port on Refused and stop on FileIO.
        [Fact]
        public void SendFileRawTellsAClosedPortFromAMissingFile()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string file = Path.GetTempFileName();
            try
            {
                Assert.Equal(PrintDirectError.Refused, new PrintDirect().sendFileRaw("127.0.0.1", file, closedPort));
                Assert.Equal(PrintDirectError.FileIO, new PrintDirect().sendFileRaw("127.0.0.1", file + ".missing", closedPort));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
