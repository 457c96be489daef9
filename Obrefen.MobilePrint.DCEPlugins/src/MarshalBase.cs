using Obrefen.MobilePrint.DCEPlugins.ParserInterfaces;

namespace Obrefen.MobilePrint.DCEPlugins
{
    /// <summary>
    /// This class should be used for classes which are marshalled across AppDomains and do not require a remote lease.
    /// </summary>
    [System.Serializable]
    public class MarshalBase : System.MarshalByRefObject
    {
        /// <summary>
        /// Override to return a null lease. Used to disable remote lease, which causes issues with inactive remoting objects
        /// and premature Garbage Collection.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // null means - lease never expires.
            return null;
        }
    }
}
