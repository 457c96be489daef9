// The test projects whose jobs read through the service API (their csproj links this file).
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using Xunit;

internal static class ServiceApiHost
{
    /// <summary>
    /// Starts the service API host as the README does: MimeZo.Services.WebAPI.Controllers.Shared's program from its own output folder (its ASP.NET Core
    /// libraries stay out of the test's process), in the working directory, whose XDM.API.config.json names the
    /// port; returns once the port takes connections.
    /// </summary>
    public static Process Start(int port)
    {
        string exe = Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "../../../../../MimeZo.Services.WebAPI.Controllers.Shared/bin/Debug/net48/MimeZo.Services.WebAPI.Controllers.Shared.exe"));
        Process host = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Directory.GetCurrentDirectory() });
        for (DateTime end = DateTime.Now.AddSeconds(60); ; System.Threading.Thread.Sleep(200))
        {
            try { using (new TcpClient("127.0.0.1", port)) return host; }
            catch (SocketException) { Assert.True(DateTime.Now < end && !host.HasExited, "the service API host did not start"); }
        }
    }
}
