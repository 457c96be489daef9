namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Posts the installed devices and certificate thumbprints; the answer lists the certificates
    /// to install or remove.
    /// </summary>
    public class DeviceCertificateRequest : BasicRequest
    {
        public DeviceCertificateRequest(VirtualPrintClientCertificates certificates)
            : base("POST", "device/certificates/", false, new JsonSerializer())
        {
            Content = certificates;
        }
    }
}
