using System;
using System.Net.Sockets;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// A ThreadWorker whose end and errors are reported to its owner by a per-instance GUID.
    /// </summary>
    public abstract class ThreadManagerWorker<T> : ThreadWorker
    {
        public delegate void EndThreadDelegate(Guid ThreadId);
        public delegate bool ErrorThreadDelegate(Guid ThreadId, Exception ex);

        public EndThreadDelegate OnThreadEnd;
        public ErrorThreadDelegate OnThreadError;

        private T _inputParam;
        public T InputParam
        {
            get { return _inputParam; }
            set { _inputParam = value; }
        }
        private Guid _threadId;
        public Guid ThreadId
        {
            get
            {
                return _threadId;
            }
        }

        public ThreadManagerWorker(T inputParam)
        {
            _inputParam = inputParam;
            // A fresh GUID per worker makes it the key in the manager's table.
            _threadId = Guid.NewGuid();
        }

        public ThreadManagerWorker(T inputParam, ErrorThreadDelegate threadError) :
            this(inputParam)
        {
            this.OnThreadError = threadError;
        }
        public ThreadManagerWorker(T inputParam, EndThreadDelegate threadEnd) : 
            this(inputParam)
        {
            this.OnThreadEnd = threadEnd;
        }
        public ThreadManagerWorker(T inputParam, EndThreadDelegate threadEnd, ErrorThreadDelegate threadError) :
            this(inputParam, threadEnd)
        {
            this.OnThreadError = threadError;
        }

        #region Overrides
        /// <summary>
        /// Throws when no end delegate was assigned, so a worker must be given one before it
        /// finishes.
        /// </summary>
        public override void OnEnd()
        {
            if (OnThreadEnd == null)
            {
                throw new Exception("Unassigned OnThreadEnd delegate");
            }
            this.OnThreadEnd(_threadId);
        }

        /// <summary>
        /// Rethrows unless a delegate exists and returns true; a rethrow from ThreadStart ends that
        /// thread with an unhandled exception.
        /// </summary>
        public override bool OnError(System.Exception ex)
        {
            if (OnThreadError == null)
            {
                throw ex;
            }
            if (!OnThreadError(_threadId, ex))
            {
                throw ex;
            }
            return true;
        }
        #endregion Overrides
    }
}
