
namespace CaldaNex.Utilities
{
    /// <summary>
    /// Facade class interface - XDM utility and configuration util
    /// </summary>
    public interface ConfigUtilClassFactoryInterface
    {
        /// <summary>
        /// Factory giving access to the settings, database check, action log and command queue
        /// helpers.
        /// </summary>
        IAppConfigDBUtils GetAppConfigDBUtils();
        IGlobalSettingsDBUtils GetGlobalSettingsDBUtil();
        ICheckDB GetCheckDBUtil();
        IActionLog GetActionLogUtil();
        IActionLogGroup GetActionLogGroupUtil();
        ICommandInterPreter GetCommandInterPreter();
    }
}
