using System.Threading;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    /// <summary>
    /// Launch Tasks on the dedicated UI thread.
    /// </summary>
    public class WebUILauncher
    {
        readonly System.Action _action;

        /// <summary>
        /// Constructor for WebUILauncher
        /// </summary>
        /// <param name="action">Action to launch</param>
        public WebUILauncher(System.Action action)
        {
            _action = action;
        }

        /// <summary>
        /// launch the action on an STA thread
        /// </summary>
        public void Launch()
        {
            // WinForms controls need an STA thread. From MTA, the action runs on a new STA thread
            // and the caller blocks until it ends. As a background thread, it does not keep the
            // process alive.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.MTA)
            {
                // WinForm UI is STA.
                // So if current thread is MTA, need to launch a STA and wait it.
                Thread thread = new Thread(_action.Invoke);
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
            else
            {
                // STA or Unknown apartment: the action runs inline on the calling thread.
                _action();
            }
        }
    }
}
