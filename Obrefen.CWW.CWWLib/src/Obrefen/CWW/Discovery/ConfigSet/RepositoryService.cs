// RepositoryService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class RepositoryService
    {
        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService DefaultRepository { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleRepService EmbeddedFaxRuleRepository1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleRepService EmbeddedFaxRuleRepository2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleRepService EmbeddedFaxRuleRepository3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleRepService EmbeddedFaxRuleRepository4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.EmbeddedFaxRuleRepService EmbeddedFaxRuleRepository5 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService Repository1 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService Repository2 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService Repository3 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService Repository4 { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.RemoteDocRepService Repository5 { get; set; }
    }
}
