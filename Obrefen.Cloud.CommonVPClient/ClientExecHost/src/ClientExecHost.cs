using System;
using System.ServiceModel;

namespace Obrefen.Cloud.CommonVPClient.ClientService
{
    /// <summary>
    /// The client service's start: ClientExec hosted at the endpoint of the program's config (the
    /// address the client's ClientExecClient endpoint names) until Enter is pressed.
    /// </summary>
    internal static class ClientExecHost
    {
        private static void Main()
        {
            using (var host = new ServiceHost(typeof(ClientExec)))
            {
                host.Open();
                Console.WriteLine("ClientExec listening on {0}. Press Enter to stop.", host.Description.Endpoints[0].Address);
                Console.ReadLine();
                host.Close();
            }
        }
    }
}
