// Stand-in certificate authority server: command line start.
// CertAuthorityServer.exe <port> <clientId>:<secret> [<clientId>:<secret> ...]
using System;
using System.Collections.Generic;

namespace CertAuthorityServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var table = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                int c = args[i].IndexOf(':');
                if (c > 0) table[args[i].Substring(0, c)] = args[i].Substring(c + 1);
            }
            using (var server = new CaServer(port, table))
            {
                server.Start();
                Console.WriteLine("Stand-in CA listening on " + server.BaseUrl);
                Console.WriteLine("  token: /token  request: /" + server.RequestPath + "  retrieve: /" + server.RetrievePath);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
