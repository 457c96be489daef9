using Microsoft.Deployment.WindowsInstaller;
using Obrefen.Installer.Platform.InfoLogging;

namespace CustomActionsShared
{
    /// <summary>
    /// Points the platform's logging at the install log a custom action is given (the LOG entry
    /// of its CustomActionData), so custom-action output lands in the installer's own log.
    /// </summary>
    public static class ProductLogging
    {
        public static void SetCALogging(Session session)
        {
            string logFile = session.CustomActionData.GetValueOrNull("LOG");
            if (string.IsNullOrEmpty(logFile)) return;
            HTMLLogger logger = new HTMLLogger(logFile);
            Logging.SetDefaultLogger(logger);
        }
    }
}
