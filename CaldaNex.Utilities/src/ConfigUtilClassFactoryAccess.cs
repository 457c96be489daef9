/*
 * Factory that ConfigUtilFactoryBuilder returns for connection strings naming a .sdf file. Every
 * getter builds a new helper on each call, so no state is shared between the objects handed out;
 * the database check uses CheckSqlCeDB and the rest use the Access-named classes.
 */
namespace CaldaNex.Utilities
{

    public class ConfigUtilClassFactoryAccess : CommonFactoryCreator, ConfigUtilClassFactoryInterface
    {
            public IAppConfigDBUtils GetAppConfigDBUtils()
            {
                return new AppConfigDBUtilsAccess();
            }

            public IGlobalSettingsDBUtils GetGlobalSettingsDBUtil()
            {
                return new AppGlobalSettingsUtilsAccess();
            }

            public ICheckDB GetCheckDBUtil()
            {
                return new CheckSqlCeDB();
            }

            public IActionLog GetActionLogUtil()
            {
                return new ActionLogAccess();
            }

            public IActionLogGroup GetActionLogGroupUtil()
            {
                return new ActionLogGroupAccess();
            }

            public ICommandInterPreter GetCommandInterPreter()
            {
                return new CommandInterPreterAccess();
            }
    }
}
