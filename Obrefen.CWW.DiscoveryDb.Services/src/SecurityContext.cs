using System;
using System.Configuration;
using System.Security;
using System.Security.Principal;
using System.Threading;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Method authorization of a service. Off unless the appSetting
    /// "DiscoveryDb.EnableMethodAuthorization" is true; when on, the calling principal must be in
    /// the role named after the method ("Insert", "GetByModelID" ...), else the call is refused.
    /// </summary>
    public class SecurityContext<Entity>
    {
        public bool IsAuthorized(string ruleName)
        {
            bool enabled;
            if (!bool.TryParse(ConfigurationManager.AppSettings["DiscoveryDb.EnableMethodAuthorization"], out enabled) || !enabled)
                return true;

            IPrincipal principal = Thread.CurrentPrincipal;
            if (principal != null && principal.Identity != null && principal.Identity.IsAuthenticated && principal.IsInRole(ruleName))
                return true;
            throw new SecurityException(string.Format("Not authorized to call {0} on {1}.", ruleName, typeof(Entity).Name));
        }
    }
}
