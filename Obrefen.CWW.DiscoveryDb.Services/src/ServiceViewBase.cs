using System.Security.Principal;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [System.CLSCompliant(true)]
    public abstract class ServiceViewBase<Entity> : ServiceViewBaseCore<Entity>
    where Entity : new()
    {
        /// <summary>
        /// Adds nothing beyond ServiceViewBaseCore.
        /// </summary>
        protected ServiceViewBase()
            : base()
        { }
    }
}
