// Stand-in printer web server: command line start.
// HttpDevicePage.exe <port> name=value [name=value ...]
using System;
using System.Collections.Generic;

namespace HttpDevicePage
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var table = new Dictionary<string, string>();
            for (int i = 1; i < args.Length; i++)
            {
                int eq = args[i].IndexOf('=');
                if (eq > 0) table[args[i].Substring(0, eq)] = args[i].Substring(eq + 1);
            }
            using (var server = new DevicePageServer(port, table))
            {
                server.Start();
                Console.WriteLine("Device page at http://127.0.0.1:" + server.Port + "/" + DevicePageServer.ConfigurationPage);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
