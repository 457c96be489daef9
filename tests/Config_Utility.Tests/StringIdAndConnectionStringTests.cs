using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.Serialization;
using Config_Utility.DataAccess;
using Obrefen.GARDETRA.WinFormsControls;
using Xunit;

namespace Config_Utility.Tests
{
    public class StringIdAndConnectionStringTests
    {
        public StringIdAndConnectionStringTests()
        {
            TestHost.Init();
        }

        [Fact]
        public void AStringIdIsLookedUpByName_AndAnUnknownNameGivesMinusOne()
        {
            Assert.Equal(45050, BaseAppContext.GetStringID("Submit Print Location"));
            Assert.Equal(-1, BaseAppContext.GetStringID("SDE_NO_SUCH_STRING"));
        }

        [Fact]
        public void TheDatabaseConnection_KeepsAPasswordWithASemicolonWhole()
        {
            object account = FormatterServices.GetUninitializedObject(typeof(SQLAccount));
            MethodInfo build = typeof(SQLAccount).GetMethod("getConnectionString", BindingFlags.Instance | BindingFlags.NonPublic);

            string dsn = (string)build.Invoke(account, new object[] { "dbhost,1500", "TalriraDBCWW", "cww", "pa;ss=1", true, false });

            SqlConnectionStringBuilder conn = new SqlConnectionStringBuilder(dsn);
            Assert.Equal("dbhost,1500", conn.DataSource);
            Assert.Equal("cww", conn.UserID);
            Assert.Equal("pa;ss=1", conn.Password);
        }
    }
}
