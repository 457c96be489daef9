using System;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Returns a URL that is relative to applicationPath.
    /// </summary>
    public interface XMedConfigurationToolBuilder
    {
        String BuildExecutableTool(String ipAddress, String applicationPath);
    }
}
