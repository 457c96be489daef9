using System.Net.Sockets;
using System.Threading;
using System.Web;


namespace Obrefen.CWW.CWWLib.EIP
{
    /// <summary>
    /// Singleton wrapper around a proxy thread; Instance uses the static Parameters as they are at
    /// first access.
    /// </summary>
    public class EIPProxyOld
    {
        private EIPProxyParameters m_Parameters = null;
        private Thread m_ProxyThread = null;

        /// <summary>
        /// Must be set before Instance is first read, or the singleton is built with null
        /// parameters.
        /// </summary>
        public static EIPProxyParameters Parameters = null;

        public EIPProxyOld(EIPProxyParameters parameters)
        {
            m_Parameters = parameters;
        }

        public EIPProxyParameters Params
        {
            get { return m_Parameters; }
        }

        private class Nested // required to properly get a singleton
        {
            /// <summary>
            /// An explicit static constructor stops the type being marked beforefieldinit, so the
            /// instance is created only when Instance is first read.
            /// </summary>
            static Nested() { }
            internal static readonly EIPProxyOld instance = new EIPProxyOld(Parameters);
        }

        public static EIPProxyOld Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        private EIPProxyOld() { }

        public bool IsRunning
        {
            get
            {
                if (m_ProxyThread != null)
                    return m_ProxyThread.IsAlive;
                return false;
            }
        }

        /// <summary>
        /// Returns true only if a thread was present and had Abort called on it.
        /// </summary>
        public bool StopProxy()
        {
            bool ret = false;

            if (m_ProxyThread != null)
            {
                m_ProxyThread.Abort();
                m_ProxyThread = null;
                ret = true;
            }

            return ret;
        }
    }
}
