using System;

namespace Obrefen.VELVELIN.Discovery
{
    /// <summary>
    /// The discovery service interface the ElreTra service hosts; remoting clients reach it
    /// through the channels and well-known entries of the service's configuration file.
    /// </summary>
    public class CelreTraInterface : MarshalByRefObject
    {
        private volatile bool m_running;

        public CelreTraInterface()
        {
            m_running = true;
        }

        /// <summary>The service object lives as long as the service does.</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>Tells a caller the service is up; false once it has been shut down.</summary>
        public bool AreYouThere()
        {
            Log.Info("Discovery service interface " + (m_running ? "ready" : "shut down"), this);
            return m_running;
        }

        /// <summary>Shuts the interface down when the service stops.</summary>
        public void AppShutdown()
        {
            m_running = false;
            Log.Info("Discovery service interface shut down", this);
        }
    }
}
