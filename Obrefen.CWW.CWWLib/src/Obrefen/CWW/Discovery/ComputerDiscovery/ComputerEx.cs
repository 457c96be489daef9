// ComputerEx: part of the device configuration library (Obrefen.CWW.Discovery.ComputerDiscovery) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ComputerDiscovery
{
    public class ComputerEx
    {
        public class Service
        {
            public string Description { get; set; }

            public string LogOn { get; set; }

            public string Name { get; set; }

            public string StartUpType { get; set; }

            public string Status { get; set; }

            public bool XdmRequiredService { get; set; }
        }

        public string CPUType { get; set; }

        public int HDiskFreeMB { get; set; }

        public int HDiskTotalMB { get; set; }

        public string OsArchitectureType { get; set; }

        public string OsTypeString { get; set; }

        public int PhysMemFreeMB { get; set; }

        public int PhysMemTotalMB { get; set; }

        public Obrefen.CWW.Discovery.ComputerDiscovery.ComputerEx.Service[] Services { get; set; }
    }
}
