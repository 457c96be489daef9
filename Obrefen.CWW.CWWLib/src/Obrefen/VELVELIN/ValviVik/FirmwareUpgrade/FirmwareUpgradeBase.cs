
namespace Obrefen.CWW.CWWLib.FirmwareUpgrade
{
    public class FirmwareUpgradeBase : Base
    {
        public FirmwareUpgradeBase()
            : base(GlobalSettings.getInstance())
        { }

        /// <summary>
        /// Looked up on every access, never cached, so callers get whatever
        /// GlobalSettings.getInstance returns at that moment.
        /// </summary>
        protected static GlobalSettings GS
        {
            get { return GlobalSettings.getInstance(); }
        }
    }

    public static class FirmwareUpgradeGlobals
    {
        public static int XsmUpgradePollEveryMinutes = 5;
        public static int XsmUpgradePollDurationMinutes = 15;

        /// <summary>
        /// Process-wide counters that start at zero; nothing here resets them.
        /// </summary>
        internal static int DevicesAnswered = 0;
        internal static int DevicesAttempted = 0;
        internal static int PrinterUpgradeRetry = 0;
    }
}
