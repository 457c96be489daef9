// DocManagement: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class DocManagement
    {
        public string DefaultValue { get; set; }

        public System.Guid DocManagementID { get; set; }

        public System.Guid EntityID { get; set; }

        public string FieldLabel { get; set; }

        public string FieldName { get; set; }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.DocManagement> GetByEntityID(System.Guid p0, Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p1)
        {
            throw new NotImplementedException();
        }

        public static System.Collections.Generic.List<Obrefen.CWW.Discovery.ConfigSet.DocManagement> GetByPolicyID(Obrefen.CWW.Discovery.ConfigSet.CommunicationSystem p0, int p1)
        {
            throw new NotImplementedException();
        }

        public void Save()
        {
            throw new NotImplementedException();
        }
    }
}
