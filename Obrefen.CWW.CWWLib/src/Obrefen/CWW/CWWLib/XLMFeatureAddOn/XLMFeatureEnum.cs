namespace Obrefen.CWW.CWWLib.XLMFeatureAddOn
{
    public enum XLMFeatureEnum
    {
        /// <summary>
        /// InvalidFeature is 0, so default(XLMFeatureEnum) is invalid; CertificateManagement is 5.
        /// </summary>
        InvalidFeature = 0,
        VenafiCertificateManagement,
        SCEPCertificateManagement,
        MSADCSCertificateManagement,
        SecurityMonitoring,
        CertificateManagement
    }
}
