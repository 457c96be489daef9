using System;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;

/// <summary>
/// This type of bucket cannot mix items.
/// 
/// </summary>
namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// A ThreadWorker whose own thread hands queued items to the thread manager, keeping each queue
    /// id's items apart from every other id's.
    /// </summary>
    public class BucketBase<T> : ThreadWorker
    {
        private ThreadManager<List<T>> _threadManager = null;

        private ThreadWorker.ThreadErrorDelegate _errorDelegate = null;

        //Dictionary of queues that are isolated.
        //Dictionary Key - Isolated Unique Identifier
        //Dictionary Value - Queue of waiting elements
        private Dictionary<string, Queue<T>> _queueList = new Dictionary<string,Queue<T>>();
        private Object _dataLock = new object();
        private bool _stop = false;
        private BucketBase()
        { }


        /// <summary>
        /// The error delegate is invoked unchecked by OnError, so it should not be null.
        /// </summary>
        public BucketBase(ThreadManager<List<T>> threadManager, ThreadWorker.ThreadErrorDelegate errorDelegate)
        {
            _threadManager = threadManager;
            _errorDelegate = errorDelegate;
        }

        /// <summary>
        /// An item goes straight to a new single-item thread when one is free, so queueId only
        /// matters once every thread is busy.
        /// </summary>
        public void AddItem(T newItem, string queueId)
        {
            lock (_dataLock)
            {
                //If there are available threads, instantly spawn a process and add to that available list
                int availableThreads = _threadManager.GetNumAvailableThreads();
                // A free thread gets this one item at once, even when other items already wait in
                // a queue.
                if (availableThreads > 0)
                {
                    List<T> newThreadList = new List<T>();
                    newThreadList.Add(newItem);
                    _threadManager.StartNewThread(newThreadList);
                }
                else  //Else put it in a queue
                {
                    // Queues are created on first use and never removed, so empty queues stay in
                    // the dictionary.
                    if (!_queueList.ContainsKey(queueId))
                    {
                        _queueList.Add(queueId, new Queue<T>());
                    }
                    _queueList[queueId].Enqueue(newItem);
                }
            }
        }

        /// <summary>
        /// Ends the distribution loop after its current pass and asks running threads to stop;
        /// queued items are not started.
        /// </summary>
        public override void StopGently()
        {
            _stop = true;
            _threadManager.StopGently();
        }

        public int MaxElementsPerThread
        {
            get
            {
                return _threadManager.GetMaxElementsPerThread();
            }
        }

        public bool IsEverythingDone()
        {
            return _threadManager.AllThreadsDone();
        }

        /// <summary>
        /// Runs on the worker thread, polling once a second; items queued while threads are busy
        /// wait up to that long.
        /// </summary>
        public override void OnStart()
        {
            while (!_stop)
            {
                // Queue ids stay in the dictionary once added, so after the first queued item this
                // check stays true even when every queue is empty.
                if (_queueList.Count > 0)
                {
                    lock (_dataLock)
                    {
                        //Distribute the queued items of each isolated group over the available threads.
                        int availableThreads = _threadManager.GetNumAvailableThreads();
                        if (availableThreads > 0)
                        {
                            // Dequeues the items it returns, so each item is started on exactly
                            // one thread.
                            List<List<T>> SplitList = SplitUtils<T>.SplitRemoveUnmixableLists(_queueList, availableThreads, this.MaxElementsPerThread);

                            foreach (List<T> childList in SplitList)
                            {
                                _threadManager.StartNewThread(childList);
                            }
                        }
                    }
                }
                Thread.Sleep(1000);
            }
        }


        /// <summary>
        /// True only when every queue is empty and the manager tracks no running threads.
        /// </summary>
        public override bool WorkDone
        {
            get
            {
                bool QueueListEmpty = true;
                lock (_dataLock)
                {
                    foreach (Queue<T> val in _queueList.Values)
                    {
                        QueueListEmpty = QueueListEmpty && (val.Count == 0);
                    }
                }

                return QueueListEmpty && _threadManager.AllThreadsDone();
            }
        }

        public override bool OnError(Exception ex)
        {
            return _errorDelegate.Invoke(ex);
        }
    }
}
