using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// The device side of the security features: a device's audit log (SchedAuditLogRetrieval) and its
    /// embedded (McAfee) security configuration (SecurityManager, McAfee). The device calls these make
    /// are not among the files (Obrefen.CWW.Discovery.EIP's EIP security service carries no fields for them), so each call
    /// throws NotSupportedException.
    /// </summary>
    public static class SecurityAlert
    {
        public static byte[] GetAuditLog(string ipAddress)
        {
            throw new NotSupportedException("Audit log retrieval from " + ipAddress + ": the device call is not among the files.");
        }

        public static bool GetEmbeddedSecurityConfiguration(string ipAddress, ref EmbedSecurityServiceConfig securityLevel,
            ref EPOServerStatus serverStatus, ref bool connectionEnabled, ref string registeredServer)
        {
            throw new NotSupportedException("Embedded security configuration of " + ipAddress + ": the device call is not among the files.");
        }

        public static bool SetEmbeddedSecurityConfiguration(string ipAddress, EmbedSecurityServiceConfig securityLevel,
            EPOServerStatus serverStatus, bool connectionEnabled, string registeredServer)
        {
            throw new NotSupportedException("Embedded security configuration of " + ipAddress + ": the device call is not among the files.");
        }
    }
}
