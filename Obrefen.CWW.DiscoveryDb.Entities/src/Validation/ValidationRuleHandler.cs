namespace Obrefen.CWW.DiscoveryDb.Entities.Validation {
    using System;

    /// <summary>
    /// Delegate for validation rule implementations to follow
    /// </summary>
    public delegate bool ValidationRuleHandler(object target, ValidationRuleArgs e);
}
