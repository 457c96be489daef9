using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Linq;
using CertAuthorityServer;
using MimeZo.CertManagement.Entity;
using MimeZo.CertManagement.Provider.Factory;
using MimeZo.CertManagement.Provider.Factory.Base;
using Xunit;

namespace MimeZo.CertManagement.Provider.Factory.Tests
{
    public class ProviderFactoryTests
    {
        private static VenafiUUMSignRequest SignRequest(CaServer ca, string subject)
        {
            return new VenafiUUMSignRequest
            {
                URL = ca.BaseUrl,
                Request = new CertificateSignRequest
                {
                    certRequest = new certRequest { subject = subject, organization = "Loopback", country = "US", keyBitSize = "2048", policyDN = "\\VED\\Policy\\Devices" }
                }
            };
        }

        private static VenafiUUMAuthRequest AuthRequest(CaServer ca, string secret)
        {
            return new VenafiUUMAuthRequest { url = ca.BaseUrl + "/token", grantType = "client_credentials", clientId = "cww", clientScret = secret };
        }

        [Fact]
        public void VenafiUUM_factory_authenticates_and_requests_a_certificate_from_the_CA()
        {
            using (var ca = new CaServer(0, new Dictionary<string, string> { { "cww", "s3cret" } }))
            {
                ca.Start();
                BaseProviderFactory factory = new ProviderFactory().CreateFactory(provider.VenafiUUM);

                IResponse response = factory.GetSignedCertificate(AuthRequest(ca, "s3cret"), SignRequest(ca, "printer-01.example.test"));

                Assert.Equal(responsestatus.Success, response.AuthResponse.AuthResponseStatus);
                var sign = (VenafiUUMSignResponse)response.RequestResponse;
                Assert.Equal(responsestatus.Success, sign.RequestStatus);
                Assert.Equal(200, sign.Response.responseCode);
                Assert.Equal("\\VED\\Policy\\Devices\\printer-01.example.test", sign.Response.wsAttributes.Single(a => a.name == "certificateDN").values.Single());
            }
        }

        [Fact]
        public void VenafiUUM_certificate_is_downloaded_after_its_request()
        {
            using (var ca = new CaServer(0, new Dictionary<string, string> { { "cww", "s3cret" } }))
            {
                ca.Start();
                BaseProviderFactory factory = new ProviderFactory().CreateFactory(provider.VenafiUUM);
                IResponse signed = factory.GetSignedCertificate(AuthRequest(ca, "s3cret"), SignRequest(ca, "printer-03.example.test"));
                string dn = ((VenafiUUMSignResponse)signed.RequestResponse).Response.wsAttributes.Single().values.Single();

                // The provider waits ten seconds before it asks for the certificate.
                IResponse downloaded = factory.DownloadCertificate(new VenafiUUMDownloadRequest
                {
                    URL = ca.BaseUrl,
                    Request = new CertificateDownloadRequest { retrieveCert = new retrieveCert { certificateDN = dn, format = "Base64" } }
                });

                var download = (VenafiUUMDownloadResponse)downloaded.DownloadRequestResponse;
                Assert.Equal(responsestatus.Success, download.DownloadRequestStatus);
                var cert = new X509Certificate2(Convert.FromBase64String(download.Response.wsAttributes.Single().values.Single()));
                Assert.Equal("printer-03.example.test", cert.GetNameInfo(X509NameType.SimpleName, false));
                Assert.Contains("CN=Stand-in CA", cert.Issuer);
            }
        }

        [Fact]
        public void MSNDES_factory_answers_with_its_response()
        {
            BaseProviderFactory factory = new ProviderFactory().CreateFactory(provider.MSNDES);

            IResponse response = factory.GetSignedCertificate(new MSNDESAuthRequest(), new MSNDESSignRequest());

            Assert.IsType<MSNDESResponse>(response);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(3)]
        public void Unknown_provider_gives_no_factory(int value)
        {
            Assert.Null(new ProviderFactory().CreateFactory((provider)value));
        }

        [Fact]
        public void VenafiUUM_with_a_wrong_secret_fails_authentication_and_requests_nothing()
        {
            using (var ca = new CaServer(0, new Dictionary<string, string> { { "cww", "s3cret" } }))
            {
                ca.Start();
                IResponse response = new ProviderFactory().CreateFactory(provider.VenafiUUM)
                    .GetSignedCertificate(AuthRequest(ca, "wrong"), SignRequest(ca, "printer-02.example.test"));

                Assert.Equal(responsestatus.Failed, response.AuthResponse.AuthResponseStatus);
                Assert.Null(response.RequestResponse);
            }
        }
    }
}
