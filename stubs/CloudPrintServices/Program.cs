// Stand-in for the cloud print service: runs CloudPrintServiceHost on 127.0.0.1.
// Usage: CloudPrintServices.exe <port> <user email> <device id> [device ip] [driver configuration file]
// The user's sign-in password is the CLOUDPRINT_PASSWORD environment variable (without it sign-in
// always fails). Prints the base URL and an access token for the user, then serves until Enter
// is pressed, and then lists the jobs it was given, with their job specification, and the client information sent.
using System;

namespace CloudPrintServices
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Usage: CloudPrintServices.exe <port> <user email> <device id> [device ip] [driver configuration file]");
                return 1;
            }

            using (var host = new CloudPrintServiceHost(int.Parse(args[0])))
            {
                host.AddDevice(Guid.Parse(args[2]), "Virtual device", args.Length > 3 ? args[3] : "127.0.0.1");
                Guid accountId = Guid.NewGuid();
                string token = host.IssueToken(args[1], accountId, TimeSpan.FromHours(8));
                host.SetPassword(args[1], Environment.GetEnvironmentVariable("CLOUDPRINT_PASSWORD"));
                if (args.Length > 4)
                {
                    host.SetDriverConfiguration(accountId, System.IO.File.ReadAllBytes(args[4]));
                }

                host.Start();
                Console.WriteLine(host.BaseUrl);
                Console.WriteLine(token);
                Console.ReadLine();
                foreach (SubmittedJob job in host.Jobs)
                {
                    Console.WriteLine("{0} {1} {2} bytes {3} {4}", job.JobSessionId, job.FileName, job.Content == null ? 0 : job.Content.Length, job.PrintResult, job.Specification);
                }

                foreach (var info in host.ClientInfos)
                {
                    Console.WriteLine("client information: {0}", info.ToString(Newtonsoft.Json.Formatting.None));
                }
            }

            return 0;
        }
    }
}
