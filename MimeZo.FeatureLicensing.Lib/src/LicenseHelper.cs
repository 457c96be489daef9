/*
 * Enumerations for products, licensable features and license fault codes; every fault code is
 * negative except Requested, which is zero.
 */
namespace MimeZo.FeatureLicensing.Lib
{
    public enum Product
    {
        ObrefenDeviceManager = 1,
        ObrefenCentreWareWeb = 2,
    }
    public enum Feature
    {
        InvalidFeature = 0,
        VenafiCertificateManagement = 1,
        SCEPCertificateManagement = 2,
        MSADCSCertificateManagement = 3,
        SecurityMonitoring = 4,

        //To check for all the certs.
        CertificateManagement = 5            //This is special case as we are using this enum to validate all the CertificateManagement features in license class.
    }
    public enum LicenseFaultStatus
    {
        Expired = -1,
        WrongLicenseKey = -2,
        WrongFeature = -3,
        NotLicensed = -4,
        Requested = 0,
    }
}
