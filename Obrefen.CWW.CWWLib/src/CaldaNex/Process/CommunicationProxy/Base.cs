using System.Diagnostics;
using System.ServiceModel;

using Obrefen.CWW.CWWLib;

namespace CaldaNex.Process.CommunicationProxy
{
    public class Base
    {
        /// <summary>
        /// One static switch, read from configuration by name, controls trace levels for every
        /// class that derives from Base.
        /// </summary>
        public static TraceSwitch m_traceLevel = new TraceSwitch("CwwTraceSwitch", "Controls trace logging levels for all CWW classes");

        public Base() {}
    }
}
