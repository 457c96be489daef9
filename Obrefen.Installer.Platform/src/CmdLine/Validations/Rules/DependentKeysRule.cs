using System;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules
{
    /// <summary>
    /// Both keys must be present together or both absent; only the presence of the keys is checked,
    /// not their values.
    /// </summary>
    public class DependentKeysRule : IArgValidationRule
    {
        private readonly string _firstKey;
        private readonly string _secondKey;
        private readonly string _customErrorMessage;

        public string RuleDescription
        {
            get
            {
                // string.Format receives an already concatenated string, so braces in a key name
                // make it throw a FormatException.
                return string.Format("If argument '" + _firstKey + "' is specified, argument '" + _secondKey + "' must also be specified");
            }
        }

        public DependentKeysRule(string firstKey, string secondKey) : this(firstKey, secondKey, null)
        {
        }

        public DependentKeysRule(string firstKey, string secondKey, string customErrorMessage)
        {
            if (string.IsNullOrWhiteSpace(firstKey) || string.IsNullOrWhiteSpace(secondKey))
                throw new ArgumentException("Both key names must be specified to create a Dependent Key rule");

            _firstKey = firstKey;
            _secondKey = secondKey;
            _customErrorMessage = customErrorMessage;
        }

        public ArgValidationResult Validate(IDictionary<string, string> args)
        {
            // A null dictionary is reported as a failure here rather than thrown, unlike
            // MutuallyExclusiveKeysRule.
            if (args == null) { return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Dependent Key violation: Cannot validate a NULL dictionary."), _firstKey, _secondKey); }

            if (args.ContainsKey(_firstKey) && !args.ContainsKey(_secondKey))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : RuleDescription), _firstKey, _secondKey);
            }

            if (args.ContainsKey(_secondKey) && !args.ContainsKey(_firstKey))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : RuleDescription), _firstKey, _secondKey);
            }

            return ArgValidationResult.Success(_firstKey, _secondKey);
        }
    }
}
