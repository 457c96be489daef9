// InterpreterTableService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class InterpreterTableService
    {
        public Obrefen.CWW.Discovery.ConfigSet.OrientationType InterpreterOrientationDefault { get; set; }

        public bool InterpreterOrientationDefaultIsReadOnly { get; set; }

        public bool InterpreterOrientationDefaultIsSupported { get; set; }

        public bool IsSupported { get; set; }
    }
}
