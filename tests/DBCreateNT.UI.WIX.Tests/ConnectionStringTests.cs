using System.Data.SqlClient;
using Xunit;
using static Obrefen.Installer.Platform.Core.Parameters;

namespace DBCreateNTUIWIX.Tests
{
    /// <summary>
    /// The connection DBCreateNT opens from the values the installer saved.
    /// </summary>
    public class ConnectionStringTests
    {
        private static SqlConnectionStringBuilder Connection(string useSqlAuthentication, string password)
        {
            var item = new IDBCreateNT { SQLServerName = "dbhost", DatabaseName = "MimeZo", InstallDir = "/tmp/odm/" };
            item.NameValueList.Add(new IDBCreateNT.NameValue("UseSqlAuthentication", useSqlAuthentication));
            item.NameValueList.Add(new IDBCreateNT.NameValue("UID", "cwwuser"));
            item.NameValueList.Add(new IDBCreateNT.NameValue("UIDPassword", password));
            var program = new DBCreateNT.Business.WIX.Program();
            Assert.Null(program.OtherSetupLogic(item));
            return new SqlConnectionStringBuilder(program.getConnectionString(item));
        }

        [Fact]
        public void ASavedTrueWithACapital_StillLogsInWithTheSqlAccount()
        {
            SqlConnectionStringBuilder conn = Connection("True", "secret");
            Assert.False(conn.IntegratedSecurity);
            Assert.Equal("cwwuser", conn.UserID);
            Assert.Equal("secret", conn.Password);
        }

        [Fact]
        public void APasswordWithASemicolon_IsKeptWhole()
        {
            Assert.Equal("pa;ss=1", Connection("true", "pa;ss=1").Password);
        }
    }
}
