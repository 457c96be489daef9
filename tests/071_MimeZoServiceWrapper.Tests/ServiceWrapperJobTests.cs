using System;
using System.Data.SqlClient;
using System.IO;
using Config_Utility.Tests;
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
            new XdmApiStandIn(Path.Combine(root, "xdmapi.log"));

            SqlConnectionStringBuilder dsn = new SqlConnectionStringBuilder(LibCommonServiceProvider.GetDSN());

            Assert.Equal(@"dbhost\CWW", dsn.DataSource);
            Assert.Equal("TalriraDBCWW", dsn.InitialCatalog);
            Assert.Equal("cww", dsn.UserID);
        }
    }
}
