// JbaDeviceSettings: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet.JobAccounting) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet.JobAccounting
{
    public class JbaDeviceSettings
    {
        public enum JbaDeviceTypeEnum
        {
            NotJba,
            jbaLong,
            jbaShort
        }

        public bool AuthorizationFailurePolicyAcceptJob { get; set; }

        public bool AuthorizationOffBox { get; set; }

        public string AuthorizationServer { get; set; }

        public bool IsPrintAuthorizationBypassSupported()
        {
            throw new NotImplementedException();
        }

        public object NotJba { get; set; }

        public bool PrintAuthorizationBypass { get; set; }

        public void RemoveAccountingSettings()
        {
            throw new NotImplementedException();
        }

        public void RemoveOffBoxSettings()
        {
            throw new NotImplementedException();
        }

        public void RemoveOffBoxValidationSettings()
        {
            throw new NotImplementedException();
        }

        public void RemoveValidationScopeSettings()
        {
            throw new NotImplementedException();
        }

        public void RemoveValidationSettings()
        {
            throw new NotImplementedException();
        }

        public System.Collections.Hashtable deviceAttributesList { get; set; } = new System.Collections.Hashtable();

        public Obrefen.CWW.Discovery.ConfigSet.JobAccounting.JbaDeviceSettings.JbaDeviceTypeEnum jbaDeviceType { get; set; }

        public object jbaLong { get; set; }

        public object jbaShort { get; set; }

        public System.Collections.ArrayList jobAttributesList { get; set; } = new System.Collections.ArrayList();
    }
}
