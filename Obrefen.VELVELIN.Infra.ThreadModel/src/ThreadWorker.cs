using System;
using System.Configuration;
using System.Net.Sockets;
using System.Threading;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Wraps one dedicated thread that runs OnStart then OnEnd; each instance can be started once.
    /// </summary>
    public abstract class ThreadWorker : IThreadStop
    {
        public delegate bool ThreadErrorDelegate(System.Exception ex);
        private Thread _internalThread;

        public abstract void OnStart();
        public abstract bool OnError(Exception ex);
        public abstract void StopGently();
        public virtual bool WorkDone
        {
            get
            {
                return _workDone;
            }
        }
        private bool _workDone = false;

        public ThreadWorker()
        {
            this._internalThread = new System.Threading.Thread(this.ThreadStart);
        }

        public virtual void Start()
        {
            _workDone = false;
            _internalThread.Start();
        }

        /// <summary>
        /// The actual thread to span off the OnStart code
        /// </summary>
        private void ThreadStart()
        {
            // Only the listed exception types go to OnError; any other escapes and skips OnEnd.
            try
            {
                try
                {
                    this.OnStart();
                }
                catch (System.ArgumentException ex)
                {
                    this.OnError(ex);
                }
                catch (ConfigurationErrorsException ex)
                {
                    this.OnError(ex);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    this.OnError(ex);
                }
                catch (System.ObjectDisposedException ex)
                {
                    this.OnError(ex);
                }
                catch (System.Threading.AbandonedMutexException ex)
                {
                    this.OnError(ex);
                }
                catch (System.InvalidOperationException ex)
                {
                    this.OnError(ex);
                }
                catch (System.Security.SecurityException ex)
                {
                    this.OnError(ex);
                }
            }
            finally
            {
                // Set even when OnStart throws, before OnEnd runs.
                _workDone = true;
            }


            try
            {
                this.OnEnd();
            }
            catch (System.NotImplementedException ex)
            {
                this.OnError(ex);
            }
            catch (System.InvalidOperationException ex)
            {
                this.OnError(ex);
            }

        }

        public virtual void OnEnd()
        {
        }

        /// <summary>
        /// Uses Thread.Abort, which .NET Framework supports.
        /// </summary>
        public virtual void StopHard()
        {
            this._internalThread.Abort();
        }
    }
}
