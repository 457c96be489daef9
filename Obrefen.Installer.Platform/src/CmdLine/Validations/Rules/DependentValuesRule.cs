using System;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules
{
    /// <summary>
    /// Like DependentKeysRule, but when both keys are present each must also have a non-blank
    /// value. Key matching follows the dictionary's own comparer.
    /// </summary>
    public class DependentValuesRule : IArgValidationRule
    {
        private readonly string _firstKey;
        private readonly string _secondKey;
        private readonly string _customErrorMessage;

        public string RuleDescription
        {
            get
            {
                return "If one argument is present, the other argument must also be present and have a value.";
            }
        }

        public DependentValuesRule(string firstKey, string secondKey) : this(firstKey, secondKey, null)
        { }


        public DependentValuesRule(string firstKey, string secondKey, string customErrorMessage)
        {

            if (string.IsNullOrWhiteSpace(firstKey))
            {
                throw new ArgumentNullException("firstKey", "Cannot create a DependentValuesRule without a 'firstKey' value.");
            }
            _firstKey = firstKey;

            if (string.IsNullOrWhiteSpace(secondKey))
            {
                throw new ArgumentNullException("secondKey", "Cannot create a DependentValuesRule without a 'secondKey' value.");
            }
            _secondKey = secondKey;

            _customErrorMessage = customErrorMessage;
        }

        public ArgValidationResult Validate(IDictionary<string, string> args)
        {
            if (args == null) { return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Cannot perform DependentValuesRule validation on a NULL dictionary."), _firstKey, _secondKey); }

            // Neither key being present is valid; only a partial pair fails.
            if ((!args.ContainsKey(_firstKey)) && (!args.ContainsKey(_secondKey)))
            {
                return ArgValidationResult.Success(_firstKey, _secondKey);
            }

            if (args.ContainsKey(_firstKey) && !args.ContainsKey(_secondKey))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Dependent Argument Values validation violation: If argument '" + _firstKey + "' is specified, then argument '" + _secondKey + "' must also be specified."), _firstKey, _secondKey);
            }

            if (args.ContainsKey(_secondKey) && !args.ContainsKey(_firstKey))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Dependent Argument Values validation violation: If argument '" + _secondKey + "' is specified, then argument '" + _firstKey + "' must also be specified."), _firstKey, _secondKey);
            }

            // Both keys are known to exist at this point, so the indexers cannot throw. A blank
            // first value is reported before the second value is checked, and each value failure
            // names only its own key.
            if (String.IsNullOrWhiteSpace(args[_firstKey]))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Dependent Argument Values validation violation: Argument '" + _firstKey + "' must have a value"), _firstKey);
            }

            if (String.IsNullOrWhiteSpace(args[_secondKey]))
            {
                return ArgValidationResult.Failure((!string.IsNullOrWhiteSpace(_customErrorMessage) ? _customErrorMessage : "Dependent Argument Values validation violation: Argument '" + _secondKey + "' must have a value"), _secondKey);
            }

            return ArgValidationResult.Success(_firstKey, _secondKey);
        }
    }
}
