using Obrefen.DotNetServiced.NonComPlus;
using Obrefen.DotNetServiced.ComPlus;

namespace Obrefen.DotNetServiced
{
    /// <summary>
    /// ServiceFactory for Create services
    /// </summary>
    public class ServiceFactory
    {
        /// <summary>
        /// Lazy singleton with no locking. Two threads calling Initialize together may create two
        /// instances, which is harmless because the class holds no state.
        /// </summary>
        private static ServiceFactory m_init;

        private ServiceFactory()
        {
        }

        /// <summary>
        /// Initialize for Service factory
        /// </summary>
        /// <returns>ServiceFactory object</returns>
        public static ServiceFactory Initialize()
        {
            // Created on first use and then returned for the rest of the process.
            if (m_init == null)
            {
                m_init = new ServiceFactory();
            }
            return m_init;
        }

        /// <summary>
        /// Service Factory
        /// </summary>
        /// <param name="services">Current CWWLog Services</param>
        /// <param name="logType">Log type</param>
        /// <returns>Returns the COM+ or Non Com Plus CWWLog Services for the log type</returns>
        public ICWWLog serviceFactory(ICWWLog services, int logType)
        {
            // logType is cast to the in-process CWWLog.LogType enum, not to the LogType enum
            // declared in this namespace. The numeric values passed in must match that enum.
            switch ((Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType)logType)
            {
                // Log types handled in COM+ mode. An existing services object is kept even if it
                // is the other kind, so a mismatched second call does not switch implementations.
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.XDM:
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.SchedulerCOM:
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.GenericLogCom:
                    if (services == null)
                    {
                        services = new Obrefen.DotNetServiced.ComPlus.CWWLog();
                    }
                    break;
                // Log types handled in-process, again only when no implementation exists yet.
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.SchedulerNonCOM:
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.GenericLogNonCom:
                case Obrefen.DotNetServiced.NonComPlus.CWWLog.LogType.DSC:
                    if (services == null)
                    {
                        services = new Obrefen.DotNetServiced.NonComPlus.CWWLog();
                    }
                    break;
            }
            // If logType matches no case, the input comes back unchanged, which may be null.
            return services;
        }

    }
}
