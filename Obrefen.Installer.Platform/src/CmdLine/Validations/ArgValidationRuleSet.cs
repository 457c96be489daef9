using System;
using System.Collections.Generic;
using System.Linq;
using Obrefen.Installer.Platform.Core.CmdLine.Validations.Rules;

namespace Obrefen.Installer.Platform.Core.CmdLine.Validations
{
    public class ArgValidationRuleSet
    {
        private readonly List<IArgValidationRule> _rules;

        public ArgValidationRuleSet()
        {
            _rules = new List<IArgValidationRule>();
        }

        public ArgValidationRuleSet(IEnumerable<IArgValidationRule> rules)
        {
            // The rules are copied, so later changes to the source sequence do not affect this
            // set. A null sequence throws.
            _rules = rules.ToList();
        }

        public ArgValidationRuleSet AddRule(IArgValidationRule rule)
        {
            if (rule == null) throw new ArgumentNullException("rule");
            _rules.Add(rule);
            return this;
        }

        public ArgValidationRuleSet AddRules(IEnumerable<IArgValidationRule> rules)
        {
            if (rules == null) throw new ArgumentNullException("rules");
            // The sequence is materialised once, so a lazy source is enumerated only a single
            // time.
            var rulesArray = rules as IArgValidationRule[] ?? rules.ToArray();
            
            if (rulesArray.Any())
                _rules.AddRange(rulesArray);

            return this;
        }

        /// <summary>
        /// Any exception thrown by a rule, including a null args, becomes a single failure summary
        /// carrying the exception message, and the method returns false. True only means validation
        /// ran, not that the arguments passed.
        /// </summary>
        public bool TryValidate(IDictionary<string, string> args, out ArgValidationSummary validationResults)
        {
            try
            {
                validationResults = Validate(args);
                return true;
            }
            catch (Exception ex)
            {
                validationResults = new ArgValidationSummary(new List<ArgValidationResult>() { ArgValidationResult.Failure(ex.Message) });
                return false;
            }
        }

        public bool TryValidateFailFast(IDictionary<string, string> args, out ArgValidationSummary validationResults)
        {
            try
            {
                validationResults = ValidateFailFast(args);
                return true;
            }
            catch (Exception ex)
            {
                validationResults = new ArgValidationSummary(new List<ArgValidationResult>() { ArgValidationResult.Failure(ex.Message) });
                return false;
            }
        }

        public ArgValidationSummary Validate(IDictionary<string, string> args)
        {
            if (args == null) throw new ArgumentNullException("args");

            // Runs every rule in the order they were added, so the summary holds one result per
            // rule.
            return new ArgValidationSummary(_rules.Select(rule => rule.Validate(args)).ToList());
        }

        /// <summary>
        /// Stops after the first failing rule; that failure is the last result in the summary, and
        /// later rules never run.
        /// </summary>
        public ArgValidationSummary ValidateFailFast(IDictionary<string, string> args)
        {
            if (args == null) throw new ArgumentNullException("args");

            var results = new List<ArgValidationResult>();

            foreach (var rule in _rules)
            {
                var result = rule.Validate(args);
                results.Add(result);

                if (!result.IsValid)
                    break;
            }

            return new ArgValidationSummary(results);
        }
    }
}
