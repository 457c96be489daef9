// ConfigTasksStatus: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class ConfigTasksStatus
    {
        private readonly Obrefen.CWW.CWWLib.IGlobalSettings _ctorArg3_2;

        private readonly int _ctorArg3_1;

        private readonly int _ctorArg3_0;

        public ConfigTasksStatus() { }

        public ConfigTasksStatus(int p0, int p1, Obrefen.CWW.CWWLib.IGlobalSettings p2)
        {
            _ctorArg3_0 = p0;
            _ctorArg3_1 = p1;
            _ctorArg3_2 = p2;
        }

        public int Status { get; set; }
    }
}
