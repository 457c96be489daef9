// Stand-in for a network printer's SNMP agent: the console host.
// Usage: SnmpAgent.exe [port] [readCommunity] [writeCommunity] [v3User authProtocol authPassword [privProtocol privPassword]]
// (defaults 16161, public, private). Runs until Enter is pressed or standard input closes.
using System;

namespace SnmpAgent
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 16161;
            string read = args.Length > 1 ? args[1] : "public";
            string write = args.Length > 2 ? args[2] : "private";
            using (Agent agent = new Agent(port, read, write))
            {
                if (args.Length > 5)
                    agent.AddV3User(args[3], args[4], args[5], args.Length > 7 ? args[6] : null, args.Length > 7 ? args[7] : null);
                agent.Start();
                Console.WriteLine("SnmpAgent listening on 127.0.0.1:" + agent.Port);
                if (Console.ReadLine() == null)
                {
                    // No console input (started in the background): serve until killed.
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
