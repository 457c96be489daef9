using System;

namespace Obrefen.CWW.CWWLib.EIP.FollowMeDriver
{
    /// <summary>
    /// Certificate details are read by path together with a password, so every call needs the
    /// password.
    /// </summary>
    public interface CertificateReader
    {
        void ReadCertificate(String certificatePath, String password);

        void ReadCertificate(System.IO.Stream streamCertificate, String password);

        String GetCertificateIssuer(String certificatePath, String password);

        String GetCertificateSubject(String certificatePath, String password);

        String GetCertificateExpringDate(String certificatePath, String password);
    }
}
