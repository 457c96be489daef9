// CertificateManager: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class CertificateManager
    {
        public class SignRequest
        {
            public string DNSName { get; set; }

            public string IPAddress { get; set; }

            public string MACAddress { get; set; }

            public int PrinterID { get; set; }

            public int TaskDetailID { get; set; }

            public int ValidationServerUsername { get; set; }

            public string cdt_adminaccessid { get; set; }
        }

        public static void AddCertificate(int p0, int p1)
        {
            throw new NotImplementedException();
        }

        public static void CerrtificateStatusAudit(int p0, int p1, Obrefen.CWW.CWWLib.CertPolicyType p2)
        {
            throw new NotImplementedException();
        }

        public static Obrefen.CWW.CWWLib.CertificateDeploymentType GetCerificateDeploymentType(int p0)
        {
            throw new NotImplementedException();
        }

        public static string GetCertificateAuthority(int p0, out bool p1, out int p2)
        {
            p1 = default;
            p2 = default;
            throw new NotImplementedException();
        }

        public static int GetCertificateProvider(int p0, out bool p1)
        {
            p1 = default;
            throw new NotImplementedException();
        }

        public Obrefen.CWW.CWWLib.CertificateManagement.CertDeploymentTask GetDeploymentTaskByID(int p0)
        {
            throw new NotImplementedException();
        }

        public static bool GetNetworkConfigForStatus(int p0, string p1, out string p2, out bool p3, out System.DateTime? p4, out string p5, out bool p6, out System.DateTime? p7, out bool p8)
        {
            p2 = default;
            p3 = default;
            p4 = default;
            p5 = default;
            p6 = default;
            p7 = default;
            p8 = default;
            throw new NotImplementedException();
        }

        public static string GetPolicyTypeString(int p0)
        {
            throw new NotImplementedException();
        }

        public System.Data.IDataReader GetTaskProgress(int p0, int p1, string p2)
        {
            throw new NotImplementedException();
        }

        public static void InstallRootCertificate(int p0, object p1, string p2, object p3, out bool p4)
        {
            p4 = default;
            throw new NotImplementedException();
        }

        public static bool IsVersalink(int p0)
        {
            throw new NotImplementedException();
        }
    }
}
