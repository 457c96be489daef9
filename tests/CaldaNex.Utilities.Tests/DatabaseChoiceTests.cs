using CaldaNex.Utilities;
using Xunit;

namespace CaldaNexUtilitiesTests
{
    /// <summary>
    /// The rule every CaldaNex store rests on: which database back end a connection string selects.
    /// </summary>
    public class DatabaseChoiceTests
    {
        [Theory]
        [InlineData(@"Data Source=C:\data\cww.sdf;Max Database Size=4091", true)]
        [InlineData(@"Data Source = 'c:\data\cww.sdf' ;Persist Security Info=False", true)]
        [InlineData("server=(local);Integrated Security=SSPI;database=CWW", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void LocalDatabaseIsRecognisedByItsSdfFile(string dsn, bool expected)
        {
            Assert.Equal(expected, ConfigUtilFactoryBuilder.IsConnectionStringForSqlCe(dsn));
        }

        [Fact]
        public void EachConnectionStringGetsTheFactoryOfItsBackEnd()
        {
            ConfigUtilClassFactoryInterface first = ConfigUtilFactoryBuilder.GetDBFactory(@"Data Source=C:\data\cww.sdf");
            Assert.IsType<ConfigUtilClassFactoryAccess>(first);
            Assert.IsType<CheckSqlCeDB>(first.GetCheckDBUtil());
            Assert.IsType<CommandInterPreterAccess>(first.GetCommandInterPreter());

            // A later SQL Server string in the same process gets the SQL Server factory.
            Assert.IsType<ConfigUtilClassFactorySql>(ConfigUtilFactoryBuilder.GetDBFactory("server=(local);database=CWW"));
        }
    }
}
