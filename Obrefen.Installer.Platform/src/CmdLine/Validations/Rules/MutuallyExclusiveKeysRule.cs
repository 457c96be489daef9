using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules
{
    /// <summary>
    /// At most one of the keys may carry a non-blank value. A key present with a blank value does
    /// not count, so /a= together with /b=x passes.
    /// </summary>
    public class MutuallyExclusiveKeysRule : IArgValidationRule
    {
        private readonly string[] _keys;
        private readonly string _customErrorMessage;

        public string RuleDescription
        {
            get { return string.Format("Keys {0} are mutually exclusive", string.Join(", ", _keys)); }
        }

        public MutuallyExclusiveKeysRule(string[] keys) : this(keys, null)
        {
        }

        public MutuallyExclusiveKeysRule(string[] keys, string customErrorMessage)
        {
            if (keys == null || keys.Length < 2) throw new ArgumentException("At least two keys must be provided", "keys");
            if (keys.Any(string.IsNullOrWhiteSpace)) throw new ArgumentException("Keys cannot be null or empty", "keys");
            // The keys are copied so the caller cannot change the rule after it is built.
            _keys = keys.ToArray();

            _customErrorMessage = customErrorMessage;
        }

        /// <summary>
        /// Validates this rule.
        /// An ArgValidationResult.Failure result will be returned if this rule's definition is violated
        /// </summary>
        /// <returns>a valid result if no more than one key is set, an invalid result if more than one key is set</returns>
        public ArgValidationResult Validate(IDictionary<string, string> args)
        {
            // Unlike the dependent rules, a null dictionary throws here instead of returning a
            // failure.
            if (args == null) throw new ArgumentNullException("args");

            var foundKeys = _keys.Where(k => args.ContainsKey(k) && !string.IsNullOrWhiteSpace(args[k])).ToList();

            if (foundKeys.Count > 1)
                return ArgValidationResult.Failure(
                    _customErrorMessage ?? string.Format("The arguments '{0}' cannot be used together", string.Join("', '", foundKeys)),
                    foundKeys.ToArray()
                );

            return ArgValidationResult.Success(_keys);
        }
    }
}
