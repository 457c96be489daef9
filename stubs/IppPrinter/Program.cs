// Stand-in for a network printer's IPP server: the console host.
// Usage: IppPrinter.exe [port] [makeAndModel] [info]
// (defaults 16631, "Stand-in Printer", "printer1"). Runs until Enter is pressed or standard input closes.
using System;

namespace IppPrinter
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 16631;
            string model = args.Length > 1 ? args[1] : "Stand-in Printer";
            string info = args.Length > 2 ? args[2] : "printer1";
            using (Printer printer = new Printer(port, model, info))
            {
                printer.Start();
                Console.WriteLine("IppPrinter listening on http://127.0.0.1:" + printer.Port + "/ipp");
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
