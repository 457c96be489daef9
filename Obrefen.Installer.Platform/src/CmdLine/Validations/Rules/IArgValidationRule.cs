using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules
{
    /// <summary>
    /// One check over the parsed command-line arguments, run by ArgValidationRuleSet.
    /// </summary>
    public interface IArgValidationRule
    {
        string RuleDescription { get; }

        ArgValidationResult Validate(IDictionary<string, string> args);
    }
}
