// Stand-in host for the MDT reference server: serves MdtReferenceService on
// http://127.0.0.1:<port>/mdt over a text SOAP 1.2 (WS-Addressing 1.0) binding on HTTP. Started
// with the port as argument.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Obrefen.Net.Mdt.MdtServiceProxy.MdtService;

namespace MdtReferenceServer
{
    public sealed class MdtReferenceHost : IDisposable
    {
        private readonly ServiceHost host;

        public MdtReferenceHost(int port)
        {
            Service = new MdtReferenceService();
            Address = new Uri("http://127.0.0.1:" + port + "/mdt");
            host = new ServiceHost(Service);
            host.AddServiceEndpoint(typeof(Mdt33RefServerIF), CreateBinding(), Address);
            host.Open();
        }

        public MdtReferenceService Service { get; private set; }

        public Uri Address { get; private set; }

        /// <summary>The binding the server answers on: SOAP 1.2 text messages over HTTP.</summary>
        public static Binding CreateBinding()
        {
            return new CustomBinding(new TextMessageEncodingBindingElement(), new HttpTransportBindingElement { MaxReceivedMessageSize = 64 * 1024 * 1024 });
        }

        public void Dispose()
        {
            try
            {
                host.Close();
            }
            catch (CommunicationException)
            {
                host.Abort();
            }
        }

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MdtReferenceServer <port>");
                return 2;
            }
            using (MdtReferenceHost server = new MdtReferenceHost(port))
            {
                Console.WriteLine("MDT reference server listening on " + server.Address);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
