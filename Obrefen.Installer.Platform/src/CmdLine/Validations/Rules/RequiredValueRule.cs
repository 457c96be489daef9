using System;
using System.Collections.Generic;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules
{
    /// <summary>
    /// Ensures a required key exists and has a non-blank value in the args dictionary.
    /// </summary>
    public class RequiredValueRule : IArgValidationRule
    {
        private readonly string _requiredKey;
        private readonly string _customErrorMessage;

        public string RuleDescription => $"Key '{_requiredKey}' must exist and have a value";

        /// <param name="requiredKey">The key that must be present and non-blank.</param>
        public RequiredValueRule(string requiredKey) : this(requiredKey, null)
        {
        }

        /// <param name="requiredKey">The key that must be present and non-blank.</param>
        /// <param name="customErrorMessage">Optional custom error message. If null, a default message is used.</param>
        public RequiredValueRule(string requiredKey, string customErrorMessage)
        {
            // A blank key could never be matched meaningfully, so it is rejected when the rule is
            // built rather than at validation time.
            if (string.IsNullOrWhiteSpace(requiredKey))
            {
                throw new ArgumentException("Required key cannot be null or empty", nameof(requiredKey));
            }

            _requiredKey = requiredKey;
            _customErrorMessage = customErrorMessage;
        }

        public ArgValidationResult Validate(IDictionary<string, string> args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            // A missing key always gets this fixed message; the custom message applies only when
            // the key exists with a blank value.
            if (!args.ContainsKey(_requiredKey))
            {
                return ArgValidationResult.Failure($"Key '{_requiredKey}' does not exist");
            }

            // Whitespace-only values count as missing, so " " fails the same way as an empty
            // string.
            if (!args.TryGetValue(_requiredKey, out string value) || string.IsNullOrWhiteSpace(value))
            {
                return ArgValidationResult.Failure(
                    _customErrorMessage ?? $"The argument '{_requiredKey}' is required and must have a non-empty value",
                    _requiredKey);
            }

            return ArgValidationResult.Success(_requiredKey);
        }
    }
}
