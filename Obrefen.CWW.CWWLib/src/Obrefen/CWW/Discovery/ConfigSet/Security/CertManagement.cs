// CertManagement: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.Security) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.Security
{
    public class CertManagement
    {
        public void AddCert(string p0, byte[] p1, string p2)
        {
            throw new NotImplementedException();
        }

        public void AddRootCertificate(string p0, string p1, out bool p2, out bool p3)
        {
            p2 = default;
            p3 = default;
            throw new NotImplementedException();
        }

        public bool ConfigureCert(object p0, string p1, int p2, string p3, string p4)
        {
            throw new NotImplementedException();
        }

        public object CreateSelfSignedCertificate(Obrefen.CWW.Discovery.ConfigSet.CreateSelfSignedCertificateRequestType p0, object p1, out bool p2)
        {
            p2 = default;
            throw new NotImplementedException();
        }

        public void GetNetworkConfigForStatus(int p0, string p1, out string p2, out bool p3, out System.DateTime? p4, out string p5, out bool p6, out System.DateTime? p7, out bool p8, out bool p9)
        {
            p2 = default;
            p3 = default;
            p4 = default;
            p5 = default;
            p6 = default;
            p7 = default;
            p8 = default;
            p9 = default;
            throw new NotImplementedException();
        }

        public string GetSelfSignedCerrtificateName(object p0, string p1)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.CTCertificateInfoType> ListAllCertificates(string p0, out bool p1)
        {
            p1 = default;
            throw new NotImplementedException();
        }

        public void RemoveCertificate(string p0, object p1, out bool p2)
        {
            p2 = default;
            throw new NotImplementedException();
        }

        public void RemoveCertificate(string p0, object p1, object p2, out bool p3)
        {
            p3 = default;
            throw new NotImplementedException();
        }
    }
}
