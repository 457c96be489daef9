using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using MimeZo.ServiceWrapper;
using Xunit;

namespace MimeZo.ServiceWrapper.Tests
{
    public class ServiceWrapperJobTests
    {
        /// <summary>
        /// The repositories open their connection with the DSN the wrapper hands out
        /// (DBConnection: DSN = LibCommonServiceProvider.GetDSN()): the one the installer stored in
        /// the registry, which the core reads through the service API.
        /// </summary>
        [Fact]
        public void GetDSN_GivesTheDatabaseTheInstallerStored()
        {
            string root = Path.Combine(Path.GetTempPath(), "servicewrapper-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Obrefen\CentreWare Web"))
                key.SetValue("newCwwDSN", @"server=dbhost\CWW;database=TalriraDBCWW;User ID=cww;Password=pw");
            StartServiceApi(Path.Combine(root, "xdmapi.log"));

            SqlConnectionStringBuilder dsn = new SqlConnectionStringBuilder(LibCommonServiceProvider.GetDSN());

            Assert.Equal(@"dbhost\CWW", dsn.DataSource);
            Assert.Equal("TalriraDBCWW", dsn.InitialCatalog);
            Assert.Equal("cww", dsn.UserID);
        }

        /// <summary>
        /// Starts the service API host (MimeZo.Services.WebAPI.Controllers.Shared) on a free port, its text log at logFile, and points the
        /// client's XDM.API.config.json (read from the working directory) at it.
        /// </summary>
        private static void StartServiceApi(string logFile)
        {
            int port = FreePort();
            MimeZo.Services.WebAPI.Controllers.Shared.Program.Start(port);
            string path = Path.Combine(Directory.GetCurrentDirectory(), "XDM.API.config.json");
            var config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path));
            config["xdm.api"]["httpsPort"] = FreePort().ToString();
            config["xdm.api"]["httpPort"] = port.ToString();
            config["xdm.logger.logfilepath"] = logFile;
            File.WriteAllText(path, config.ToString());
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
