using Microsoft.Win32;
using System.IO;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core
{
    /// <summary>
    /// Provides access functionallity for the Run and RunOnce keys.
    /// </summary>
    public class Startup : LoggingClass
    {
        /// <summary>
        /// These paths are relative to a hive, so the same strings serve both the LocalMachine and
        /// CurrentUser classes below.
        /// </summary>
        public static readonly string CurrentVersionKeyPath = @"Software\Microsoft\Windows\CurrentVersion";
        /// <summary>
        /// Path.Combine joins with a backslash, which is also the registry separator, giving
        /// Software\Microsoft\Windows\CurrentVersion\Run.
        /// </summary>
        public static readonly string RunKeyPath = Path.Combine(CurrentVersionKeyPath, "Run");
        public static readonly string RunOnceKeyPath = Path.Combine(CurrentVersionKeyPath, "RunOnce");

        /// <summary>
        /// Provides access to the local machines Run and RunOnce keys.
        /// </summary>
        public class LocalMachine
        {
            /// <summary>
            /// Retrieves the local machines RunKey as a RegistryKey.
            /// </summary>
            public static RegistryKey GetRunKey(bool x86, bool writable = true, bool create = false)
            {
                // Writing under LocalMachine normally needs administrator rights. The x86 flag is
                // passed through unchanged to Registry.
                return Registry.GetKey(RegistryHive.LocalMachine, RunKeyPath, x86, writable, create);
            }

            /// <summary>
            /// Retrieves the local machines RunOnceKey as a RegistryKey.
            /// </summary>
            public static RegistryKey GetRunOnceKey(bool x86, bool writable = true, bool create = false)
            {
                return Registry.GetKey(RegistryHive.LocalMachine, RunOnceKeyPath, x86, writable, create);
            }

            /// <summary>
            /// Add a value to the local machines RunKey that gets executed on every login. 
            /// </summary>
            public static bool RunOnLogin(string id, string command, bool x86)
            {
                // Windows runs each value under Run at every login of any user. The id is the
                // value name, so keep it stable to be able to remove the entry later.
                return Registry.WriteValue(RegistryHive.LocalMachine, RunKeyPath, id, command, x86);
            }

            /// <summary>
            /// Add a value to the local machines RunOnceKey that gets executed on the next login. 
            /// </summary>
            public static bool RunOnceOnLogin(string id, string command, bool x86)
            {
                // Windows deletes a RunOnce value before running its command, so it runs once per
                // registration.
                return Registry.WriteValue(RegistryHive.LocalMachine, RunOnceKeyPath, id, command, x86);
            }

            /// <summary>
            /// Removes a value from the local machines RunKey.
            /// </summary>
            public static bool RemoveRunOnLogin(string id, bool x86)
            {
                // Removal is by value name only, so the id must match the one used when adding, in
                // the same hive with the same x86 flag.
                return Registry.DeleteValue(RegistryHive.LocalMachine, RunKeyPath, id, x86);
            }

            /// <summary>
            /// Removes a value from the local machines RunOnceKey.
            /// </summary>
            public static bool RemoveRunOnceOnLogin(string id, bool x86)
            {
                return Registry.DeleteValue(RegistryHive.LocalMachine, RunOnceKeyPath, id, x86);
            }
        }

        /// <summary>
        /// Provides access to the current users Run and RunOnce keys.
        /// </summary>
        public class CurrentUser
        {
            /// <summary>
            /// Retrieves the current users RunKey as a RegistryKey.
            /// </summary>
            public static RegistryKey GetRunKey(bool x86, bool writable = true, bool create = false)
            {
                // CurrentUser keys belong to the account running this process, which may not be
                // the user who logs in later.
                return Registry.GetKey(RegistryHive.CurrentUser, RunKeyPath, x86, writable, create);
            }

            /// <summary>
            /// Retrieves the current users RunOnceKey as a RegistryKey.
            /// </summary>
            public static RegistryKey GetRunOnceKey(bool x86, bool writable = true, bool create = false)
            {
                return Registry.GetKey(RegistryHive.CurrentUser, RunOnceKeyPath, x86, writable, create);
            }

            /// <summary>
            /// Add a value to the current users RunKey that gets executed on every login. 
            /// </summary>
            public static bool RunOnLogin(string id, string command, bool x86)
            {
                // The command runs at each login of this account only.
                return Registry.WriteValue(RegistryHive.CurrentUser, RunKeyPath, id, command, x86);
            }

            /// <summary>
            /// Add a value to the current users RunOnceKey that gets executed on the next login. 
            /// </summary>
            public static bool RunOnceOnLogin(string id, string command, bool x86)
            {
                return Registry.WriteValue(RegistryHive.CurrentUser, RunOnceKeyPath, id, command, x86);
            }

            /// <summary>
            /// Removes a value from the current users RunKey.
            /// </summary>
            public static bool RemoveRunOnLogin(string id, bool x86)
            {
                return Registry.DeleteValue(RegistryHive.CurrentUser, RunKeyPath, id, x86);
            }

            /// <summary>
            /// Removes a value from the current users RunOnceKey.
            /// </summary>
            public static bool RemoveRunOnceOnLogin(string id, bool x86)
            {
                return Registry.DeleteValue(RegistryHive.CurrentUser, RunOnceKeyPath, id, x86);
            }
        }
    }
}
