using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations
{
    public class ArgValidationSummary
    {
        private readonly IList<ArgValidationResult> _results;

        /// <summary>
        /// True when the summary holds no results, so an empty rule set always validates.
        /// </summary>
        public bool IsValid
        {
            get { return _results.All(r => r.IsValid); }
        }

        public IEnumerable<ArgValidationResult> Failures
        {
            get { return _results.Where(r => !r.IsValid); }
        }

        public IEnumerable<ArgValidationResult> Successes
        {
            get { return _results.Where(r => r.IsValid); }
        }


        public ArgValidationSummary(IEnumerable<ArgValidationResult> results)
        {
            if (results == null) throw new ArgumentNullException("results");
            // The results are copied so later changes to the caller's list do not alter the
            // summary.
            _results = new List<ArgValidationResult>(results);
        }
    }
}
