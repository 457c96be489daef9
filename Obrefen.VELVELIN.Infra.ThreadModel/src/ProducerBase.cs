using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Base for producers whose output is collected under a lock and drained by GetLatestProduced.
    /// </summary>
    public abstract class ProducerBase<T> : ThreadWorker
    {
        public delegate void ProducerNewDataDelegate();
        public ProducerNewDataDelegate SignalNewData = null;

        private Object _dataLock = new Object();
        private volatile bool _hasNewData = false;
        protected ICollection<T> ProducedQueue = null;
        private volatile bool _done = false;

        public virtual bool DoneProducing
        {
            get
            {
                return _done;
            }
        }

        public ProducerBase()
        {
            ProducedQueue = new List<T>();
        }

        /// <summary>
        /// Only thread safe option.  Stores new data.  If there is a listener, signals listener that there is new data.
        /// </summary>
        /// <param name="newItems"></param>
        protected void StoreNewData(ICollection<T> newItems)
        {
            // An empty collection neither sets the new-data flag nor signals the listener.
            if (newItems.Count > 0)
            {
                lock (_dataLock)
                {
                    foreach (var item in newItems)
                    {
                        ProducedQueue.Add(item);
                    }
                    _hasNewData = true;
                    // The listener runs while the lock is held, on the producing thread; a
                    // listener that drains here through GetLatestProduced re-enters the same lock
                    // on that thread.
                    if (SignalNewData != null)
                    {
                        SignalNewData();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one item under the lock, sets the new-data flag and signals any listener.
        /// </summary>
        protected void StoreNewData(T newItem)
        {
            lock (_dataLock)
            {
                ProducedQueue.Add(newItem);
                _hasNewData = true;
                if (SignalNewData != null)
                {
                    SignalNewData();
                }
            }
        }

        /// <summary>
        /// This grabs the newly stored data in a thread-safe manner.  Upon getting data
        /// the data is removed from the store.
        /// </summary>
        /// <returns></returns>
        public ICollection<T> GetLatestProduced()
        {
            // Copying then clearing under one lock hands each item to exactly one caller.
            List<T> prodCopy = new List<T>();
            lock (_dataLock)
            {
                prodCopy.AddRange(ProducedQueue);
                ProducedQueue.Clear();
                _hasNewData = false;
            }
            return prodCopy;
        }

        /// <summary>
        /// Allows caller to quickly check if a call to GetLatestProduced is a waste or not.
        /// This value is NOT Thread safe.
        /// </summary>
        /// <returns></returns>
        public bool HasNewData()
        {
            return _hasNewData;
        }

        /// <summary>
        /// All overriding functions should signal that the producer is finished
        /// using the 'SetDoneProducing' function.
        /// </summary>
        public abstract void StartProducing();

        /// <summary>
        /// Flags completion through a volatile field so other threads see it.
        /// </summary>
        protected void SetDoneProducing()
        {
            _done = true;
        }
    }
}
