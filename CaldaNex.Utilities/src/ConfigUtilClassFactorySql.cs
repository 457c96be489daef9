/*
 * Factory that ConfigUtilFactoryBuilder returns for any connection string without a .sdf token.
 * Each getter returns a fresh SQL Server helper per call, so callers that need one instance across
 * several calls must keep it themselves.
 */
namespace CaldaNex.Utilities
{
    public class ConfigUtilClassFactorySql : CommonFactoryCreator, ConfigUtilClassFactoryInterface
    {
        public IAppConfigDBUtils GetAppConfigDBUtils()
        {
            return new AppConfigDBUtilsSql();
        }

        public IGlobalSettingsDBUtils GetGlobalSettingsDBUtil()
        {
            return new AppGlobalSettingsUtilsSql();
        }

        public ICheckDB GetCheckDBUtil()
        {
            return new CheckSqlDB();
        }

        public IActionLog GetActionLogUtil()
        {
            return new ActionLogSql();
        }

        public IActionLogGroup GetActionLogGroupUtil()
        {
            return new ActionLogGroupSql();
        }

        public ICommandInterPreter GetCommandInterPreter()
        {
            return new CommandInterPreterSql();
        }
    }
}
