namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>
    /// Base for certificate-management classes; it passes the global settings to Base and exposes
    /// them through GS.
    /// </summary>
    public class CertificateManagementBase : Base
    {
        public CertificateManagementBase():
            base(GlobalSettings.getInstance())
        {
        }

        protected static GlobalSettings GS
        {
            get { return GlobalSettings.getInstance(); }
        }
    }
}
