using System;
using System.Net.Sockets;
using System.Collections.Generic;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Tracks running workers by id and starts them through a subclass-supplied factory.
    /// </summary>
    public abstract class ThreadManager<T>
    {
        #region public
        public abstract int GetNumAvailableThreads();
        public abstract int GetMaxElementsPerThread();
        public abstract bool ThreadError(Guid threadId, Exception ex);
        #endregion public

        #region private
        private Dictionary<Guid, ThreadManagerWorker<T>> _runningThreads = new Dictionary<Guid, ThreadManagerWorker<T>>();
        private Object _dataLock = new Object();
        #endregion private

        #region protected
        protected int GetRunningThreads()
        {
            return _runningThreads.Count;
        }
        protected abstract ThreadManagerWorkerFactory<T> WorkerFactory
        {
            get;
        }

        /// <summary>
        /// The worker is registered before Start so ThreadEnd always finds it.
        /// </summary>
        public virtual Guid StartNewThread(T newThreadData)
        {
            ThreadManagerWorker<T> newThread = WorkerFactory.CreateWorker(newThreadData);
            Guid threadId = newThread.ThreadId;
            lock (_dataLock)
            {
                _runningThreads.Add(threadId, newThread);
            }
            // These replace any delegates the factory set on the worker.
            newThread.OnThreadEnd = ThreadEnd;
            newThread.OnThreadError = ThreadError;
            newThread.Start();

            return threadId;
        }

        /// <summary>
        /// Reads the count without the lock.
        /// </summary>
        public bool AllThreadsDone()
        {
            return _runningThreads.Count == 0;
        }

        internal void StopGently()
        {
            lock (_dataLock)
            {
                foreach (var runningThread in _runningThreads.Values)
                {
                    runningThread.StopGently();
                }
            }
        }

        /// <summary>
        /// Aborts every worker and forgets them all; later ThreadEnd calls for them would throw.
        /// </summary>
        internal void StopHard()
        {
            lock (_dataLock)
            {
                foreach (var runningThread in _runningThreads.Values)
                {
                    runningThread.StopHard();
                }
                _runningThreads.Clear();
            }
        }

        public virtual void ThreadEnd(Guid threadId)
        {
            lock (_dataLock)
            {
                if (!_runningThreads.ContainsKey(threadId))
                {
                    // Reaching here means the id was removed already or never registered.
                    throw new Exception("Implementation error.  Started thread is not in list");
                }
                _runningThreads.Remove(threadId);
            }
        }
        #endregion private
    }
}
