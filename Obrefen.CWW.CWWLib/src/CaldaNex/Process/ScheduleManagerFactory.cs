#region Using Directives
using System;
using System.Diagnostics;
using Obrefen.Scheduler;
using Obrefen.CWW.CWWLib;
#endregion

namespace CaldaNex.Process
{
    # region ScheduleManagerFactory
    /// <summary>
    /// ScheduleManagerFactory factory
    /// Based on the Common factory method design pattern
    /// </summary>
    public class ScheduleManagerFactory
    {
        /// <summary>
        /// Static variable of Active Instance class
        /// </summary>
		static private IXDMScheduledEvent m_FactoryBuilder = null;
        /// <summary>
        /// Object used to lock.
        /// </summary>
		static private object m_lock = new object();

      
        private ScheduleManagerFactory()
        {
            
        }
     
        public static IXDMScheduledEvent GetInstance()
        {
            lock(m_lock)
			{
                if (m_FactoryBuilder == null)
                {
                    // Only the XDMCWW platform family gets the XDM scheduler; every other family
                    // gets the DSC variant. The choice is made once and cached.
                    if (ApplicationEntitlement.getInstance().PlatformFamily == FamilyType.XDMCWW)
                        m_FactoryBuilder = new XDMBradaViaEvent();
                    else
                        m_FactoryBuilder = new DSCBradaViaEvent();
                    return m_FactoryBuilder;
                }
                return m_FactoryBuilder;
            }
        }
    }//End class
    # endregion
}//End namespace
