namespace Obrefen.Logging.Core
{
    public class StandardProperty
    {
        /// <summary>
        /// Every key shares this prefix, so changing it renames every standard property key.
        /// </summary>
        public const string PropertyPrefix = "xl_";
        public const string LogActivityId = PropertyPrefix + "LogActivityId";
        public const string LogSource = PropertyPrefix + "LogSource";
        public const string LogCategory = PropertyPrefix + "LogCategory";
        public const string MethodName = PropertyPrefix + "MethodName";
        public const string ThreadId = PropertyPrefix + "ThreadId";
        public const string LogCoreVersion = PropertyPrefix + "LogCoreVersion";
        public const string LogTargetVersion = PropertyPrefix + "LogTargetVersion";
    }
}
