// RepositoryIndexType: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum RepositoryIndexType
    {
        Default,
        Repository1,
        Repository2,
        Repository3,
        Repository4,
        Repository5,
        EmbeddedFaxRuleSheetRepository1,
        EmbeddedFaxRuleSheetRepository2,
        EmbeddedFaxRuleSheetRepository3,
        EmbeddedFaxRuleSheetRepository4
    }
}
