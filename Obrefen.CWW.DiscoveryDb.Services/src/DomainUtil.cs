using System;
using System.Diagnostics;
using System.Text;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>Error handling and messages shared by the services.</summary>
    public static class DomainUtil
    {
        /// <summary>
        /// Handles an exception of the services layer under the named policy: the exception is
        /// traced and the caller is told to rethrow it, so no failure is lost.
        /// </summary>
        public static bool HandleException(Exception exception, string exceptionPolicyName)
        {
            Trace.TraceError("{0}: {1}", exceptionPolicyName, exception);
            return true;
        }

        /// <summary>The validation errors of each invalid entity of the list, one a line.</summary>
        public static string GetErrorsFromList<Entity>(TList<Entity> entityCollection) where Entity : IEntity, new()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Entity entity in entityCollection)
            {
                if (!entity.IsValid)
                {
                    if (sb.Length > 0) sb.Append(Environment.NewLine);
                    sb.Append(entity.Error);
                }
            }
            return sb.ToString();
        }
    }
}
