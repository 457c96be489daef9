using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations
{
    public class ArgValidationResult
    {
        public bool IsValid { get; private set; }
        public string ErrorMessage { get; private set; }
        public IEnumerable<string> AffectedKeys { get; private set; }

        private ArgValidationResult(bool isValid, string errorMessage, IEnumerable<string> affectedKeys)
        {
            IsValid = isValid;
            ErrorMessage = errorMessage;
            // The keys are copied into a list so the result never depends on an array the caller
            // changes later; null becomes empty.
            AffectedKeys = (affectedKeys ?? Enumerable.Empty<string>()).ToList();
        }

        public static ArgValidationResult Success(params string[] affectedKeys)
        {
            return new ArgValidationResult(true, string.Empty, affectedKeys);
        }

        public static ArgValidationResult Failure(string errorMessage, params string[] affectedKeys)
        {
            // A failure must explain itself; a blank message is rejected here.
            if (string.IsNullOrWhiteSpace(errorMessage)) throw new ArgumentException("Error message cannot be null or empty", "errorMessage");
            return new ArgValidationResult(false, errorMessage, affectedKeys);
        }
    }
}
