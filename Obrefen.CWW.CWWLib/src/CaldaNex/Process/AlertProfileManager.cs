/*
 * Hands out one shared IXDMAlertProfile for the whole process: the first request creates an
 * XDMAlertProfile, and every later call returns that same object.
 */
namespace CaldaNex.Process
{
    /*
     * Alarm profile manager is a singelton class which manages the 
     * Alarm Profile's instance
     */
    public class AlertProfileManager
    {
        private AlertProfileManager()
        {
            // private constructor
        }

        private static IXDMAlertProfile m_AlertProfile = null;
        private static object m_lock = new object();

        /// <summary>
        /// returns the instance of the singelton class
        /// </summary>
        /// <param name="dbString"></param>
        /// <returns></returns>
        public static IXDMAlertProfile GetInstance(string dbString)
        {
            // The lock turns the null check and the creation into one step, so two threads calling
            // at once still get a single instance.
            lock (m_lock)
            {
                if (m_AlertProfile == null)
                {
                    m_AlertProfile = new XDMAlertProfile();
                    return m_AlertProfile;
                }
                return m_AlertProfile;
            }
        }
    }
}
