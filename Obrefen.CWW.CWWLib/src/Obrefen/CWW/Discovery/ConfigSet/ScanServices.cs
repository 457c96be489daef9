// ScanServices: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ScanServices
    {
        public class ScanServicesConfigurations
        {
            public ScanServicesConfigurations() { }

            public ScanServicesConfigurations(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0)
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.ScanServices.LDAPServerConf GetLDAPServerConf(object p0, object p1)
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.ScanServices.POP3ServerConfig GetPOP3ServerConf()
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.ScanServices.SMTPServerConf GetSMTPServerConf()
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.ScanServices.ServerFaxConfiguration GetServerFaxRepository()
            {
                throw new NotImplementedException();
            }
        }

        public class ServerFaxConfiguration
        {
            public string LoginName { get; set; }

            public string PW { get; set; }

            public string ScriptName { get; set; }

            public string ShareName { get; set; }

            public string SystemAddress { get; set; }

            public string SystemName { get; set; }

            public string SystemPath { get; set; }

            public Obrefen.CWW.Discovery.ConfigSet.LoginStatus TestFTP(bool p0)
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.LoginStatus TestHTTP(bool p0, bool p1)
            {
                throw new NotImplementedException();
            }

            public Obrefen.CWW.Discovery.ConfigSet.SMBStatus TestSMB(bool p0)
            {
                throw new NotImplementedException();
            }
        }

        public class SMTPServerConf
        {
            public string LoginName { get; set; }

            public string PW { get; set; }

            public string SystemAddress { get; set; }

            public string SystemName { get; set; }

            public Obrefen.CWW.Discovery.ConfigSet.SMTPStatus VarifyEmailAddress(bool p0, string p1)
            {
                throw new NotImplementedException();
            }
        }

        public class POP3ServerConfig
        {
            public string LoginName { get; set; }

            public string PW { get; set; }

            public string SystemAddress { get; set; }

            public string SystemName { get; set; }

            public Obrefen.CWW.Discovery.ConfigSet.LoginStatus TestIt(bool p0)
            {
                throw new NotImplementedException();
            }
        }

        public class LDAPServerConf
        {
            public string SystemAddress { get; set; }

            public string SystemName { get; set; }

            public Obrefen.CWW.Discovery.ConfigSet.LDAPStatus TestIt(bool p0)
            {
                throw new NotImplementedException();
            }
        }
    }
}
