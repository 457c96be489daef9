// GENERATED-SKELETON
// ConfigTasksStatus: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigTasksStatus
    {
        public ConfigTasksStatus() { }

        public ConfigTasksStatus(int p0, int p1, Obrefen.CWW.CWWLib.IGlobalSettings p2)
        {
            throw new NotImplementedException();
        }

        public int Status { get; set; }
    }
}
