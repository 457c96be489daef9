using System;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Installs a certificate under the given installation path.
    /// </summary>
    public interface CertificateSetter
    {
        void SetCertificate(String installationPath, String password);
    }
}
