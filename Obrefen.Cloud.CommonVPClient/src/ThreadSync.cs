using System;
using System.Threading;

namespace Obrefen.Cloud.CommonVPClient
{
    public class ThreadSync
    {
        private readonly object _syncObject;
        private readonly TimeSpan _timeout;

        public ThreadSync(object syncObject, TimeSpan timeout)
        {
            _syncObject = syncObject;
            _timeout = timeout;
        }

        /// <summary>
        /// Returns false without running the action if the lock is not taken within the timeout. An
        /// exception from the action still releases the lock and reaches the caller.
        /// </summary>
        public bool Invoke(Action action)
        {
            bool invoked = false;
            if(Monitor.TryEnter(_syncObject, _timeout))
            {
                invoked = true;
                try
                {
                    action();
                }
                finally
                {
                    Monitor.Exit(_syncObject);
                }
            }

            return invoked;
        }
    }
}
