// EIPException: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class EIPException : Exception
    {
        public EIPException() { }

        public EIPException(string message) : base(message) { }

        public EIPException(string message, Exception inner) : base(message, inner) { }

        public Obrefen.CWW.Discovery.ConfigSet.CommunicationResponse CommunicationResponse { get; set; }
    }
}
