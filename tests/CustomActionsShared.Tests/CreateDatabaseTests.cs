using System;
using System.IO;
using System.Text.RegularExpressions;
using ExecuteSequenceActions;
using Obrefen.Installer.Platform.Core;
using Obrefen.Installer.Platform.Parameters.SerializableTypes;
using Xunit;

namespace CustomActionsSharedTests
{
    /// <summary>
    /// The install execute sequence's database step, with the parameters InstallExecuteSeq hands it:
    /// the custom action leaves DBCreateNT's values in the registry and runs DBCreateNT (DBCreateNT.UI.WIX, copied
    /// where the installer puts it), which reads them in the same run. No SQL Server runs here, so
    /// DBCreateNT stops at its connection (exit code 3).
    /// </summary>
    public class CreateDatabaseTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ca-db-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void CreateDatabase_DBCreateNTReadsTheParametersAndStopsAtTheSqlServerConnect()
        {
            string database = Path.Combine(dir, "InstallerSupport", "database");
            Directory.CreateDirectory(database);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(database, Path.GetFileName(file)));
            string log = Path.Combine(dir, "install.html");
            var parameters = new XmlParametersDictionary();
            foreach (string[] p in new[] {
                new[] { "INSTALLDIR", dir + Path.DirectorySeparatorChar }, new[] { "SqlServer", "127.0.0.1,1" },
                new[] { "DatabaseName", "MimeZo" }, new[] { "CreateNewDB", "true" }, new[] { "DBDELTA", "7.0" },
                new[] { "LCID", "1033" }, new[] { "ProductVersion", "7.0.0.0" }, new[] { "LOG", log },
                new[] { "ProductName", "Obrefen Device Manager" }, new[] { "UseSQLAuthentication", "false" },
                new[] { "SqlUser", "" }, new[] { "SqlPassword", Crypt2.encryptString("") },
                new[] { "SqlOnAzure", "false" }, new[] { "CertMgt", "false" } })
                parameters.SetParameter(p[0], p[1]);

            var error = Assert.Throws<InvalidOperationException>(() => Install.CreateDatabase(parameters));

            Assert.Equal("Database creation failed with code 3", error.Message);
            string text = Regex.Replace(File.ReadAllText(log), "<[^>]*>", " ");
            Assert.Contains("SqlException", text);
        }

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }
    }
}
