using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Process-wide holder of the auto-sync flag, using double-checked locking; volatile keeps the
    /// instance from being seen half built.
    /// </summary>
    public sealed class SyncSingleton
    {
        private SyncSingleton() { }

        private static volatile SyncSingleton instance;
        private static object syncRoot = new Object();

        public static SyncSingleton Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new SyncSingleton();
                            // Auto-sync starts enabled when the instance is first created.
                            instance.IsToDoAutoSync = true;
                        }
                    }
                }

                return instance;
            }
        }

        public bool IsToDoAutoSync { get; set; }
    }
}
