using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Obrefen.Logging.Core
{
    /// <summary>
    /// Hides PII in two ways: exact parts the caller lists, or regular expression matches. With a
    /// salt, each part becomes the first 16 characters of Base64(SHA-256(salt + part)). Without a
    /// salt, each part becomes "&lt;redacted&gt;". Every public method swallows its own failures
    /// and returns the input unchanged, so a failed scrub never throws at the caller.
    /// </summary>
    public class PiiScrubber
    {
        private const string REDACTED = "<redacted>";
        /// <summary>
        /// SHA-256 yields 32 bytes, which is 44 Base64 characters. Only the first 16 characters (96
        /// bits) are kept.
        /// </summary>
        private const int NUM_HASH_CHARS_TO_LOG = 16;

        /// <summary>
        /// A null, empty or whitespace salt switches every scrub to full redaction.
        /// </summary>
        public string SaltForHashing { get; set; }
        public IEnumerable<string> RegexForPii { get; set; }

        /// <summary>
        /// Check if input is redacted.
        /// </summary>
        public static bool IsRedacted(string input)
        {
            // Ordinal, case-sensitive comparison. A hashed part can never equal this value,
            // because Base64 output has no '<' or '>'.
            return string.Equals(input, REDACTED);
        }

        /// <summary>
        /// Replace part with hash + salt.
        /// If no part is found, result will be unchanged.
        /// If no salt is configured, string will be replaced with <redacted>.
        /// </summary>
        public string ScrubPii(string pii)
        {
            try
            {
                // Null and whitespace values come back as they are, not as "<redacted>".
                if (string.IsNullOrWhiteSpace(pii))
                {
                    return pii;
                }

                return ScrubPart(pii);
            }
            catch
            {
                // Shoudln't fail but just in case we need to return input.
                return pii;
            }
        }

        /// <summary>
        /// Replaces all PII parts with hash + salt.
        /// If no PII parts are found, result will be unchanged.
        /// If no salt is  configured, PII parts will be replaced with <redacted>.
        /// </summary>
        public string ScrubPii(string input, IEnumerable<string> pii)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(input))
                {
                    return input;
                }

                // Need to store offending parts, so we don't lose reference after changing 'input'
                var offendingPiiInString = GetPiiInString(input, pii);
                // Parts that do not occur verbatim in input are dropped before replacing.
                return ScrubParts(input, offendingPiiInString);
            }
            catch
            {
                // Shoudln't fail but just in case we need to return input.
                return input;
            }
        }

        /// <summary>
        /// Replaces all PII Regex matches parts with hash + salt.
        /// If no PII parts are found, result will be unchanged.
        /// If no salt is  configured, PII parts will be replaced with <redacted>.
        /// </summary>
        public string ScrubPiiRegex(string input)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(input))
                {
                    return input;
                }

                // Need to store offending parts, so we don't lose reference after changing 'input'
                var offendingRegexMatchesInString = GetPiiRegexMatches(input);
                return ScrubParts(input, offendingRegexMatchesInString);
            }
            catch
            {
                // Shoudln't fail but just in case we need to return input.
                return input;
            }
        }

        /// <summary>
        /// Replaces PII parts in Message and it's inner messages with hash + salt.
        /// If no PII parts are found, Message remains unchanged.
        /// If no salt is configured, PII parts in Message and it's inner messages will be replaced with <redacted>.
        /// </summary>
        public Exception ScrubPii(Exception exception, IEnumerable<string> pii)
        {
            try
            {
                if (exception == null)
                {
                    return null;
                }

                if (ExceptionHasPii(exception, pii))
                {
                    // The whole ToString() text, which includes inner exceptions and the stack
                    // trace, is scrubbed and carried by a new exception. The original exception
                    // object and its type are not passed on. Detection looks only at the Message
                    // of each exception in the InnerException chain. If no message holds a listed
                    // part, the original exception is returned untouched.
                    return new PiiException(ScrubPii(exception.ToString(), pii) ?? string.Empty);
                }
            }
            catch
            {
                // Shoudln't fail but just in case we need to return exception.
            }

            return exception;
        }

        public Exception ScrubPiiRegex(Exception exception)
        {
            try
            {
                if (exception == null)
                {
                    return null;
                }

                if (ExceptionHasPiiRegex(exception))
                {
                    return new PiiException(ScrubPiiRegex(exception.ToString()) ?? string.Empty);
                }
            }
            catch
            {
                // Shoudln't fail but just in case we need to return exception.
            }

            return exception;
        }

        private IEnumerable<string> GetPiiRegexMatches(string input)
        {
            // Limit applies to each regex call. A timeout throws RegexMatchTimeoutException, which
            // the surrounding catch swallows, so that step finds nothing.
            var timeout = TimeSpan.FromSeconds(2);
            var offendingPii = new List<string>();
            if (string.IsNullOrWhiteSpace(input))
            {
                return offendingPii;
            }

            var cleanString = input;
            try
            {
                // These are special cases manually added to remove
                // PII as directed in PAIC but are not having an identified pattern to their PII.
                cleanString = Regex.Replace(cleanString, "email=", "email:", RegexOptions.IgnoreCase, timeout);
                cleanString = Regex.Replace(cleanString, "emailaddress=", "emailaddress:", RegexOptions.IgnoreCase, timeout);
                cleanString = Regex.Replace(cleanString, "name=", "name:", RegexOptions.IgnoreCase, timeout);
            }
            catch (RegexMatchTimeoutException)
            {
            }
            // Built-in patterns run only when no custom list is set.
            if (RegexForPii == null)
            {
                try
                {
                    // EMAIL PII
                    if (cleanString.IndexOf('@') > 0 || cleanString.IndexOf("%40") > 0)
                    {
                        // The '@' or "%40" check is a cheap test that skips the regex. A string
                        // whose only '@' is at index 0 skips email detection.
                        foreach (Match match in Regex.Matches(cleanString, @"[a-zA-Z0-9.!#$%&'*+\/=?^_`{|}~-]+(@|\%40)[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?(?:\.[a-zA-Z0-9](?:[a-zA-Z0-9-]{0,61}[a-zA-Z0-9])?)*", RegexOptions.None, timeout))
                        {
                            offendingPii.Add(match.Value);
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // IPv4 address PII
                    if (IsCharCountFound(cleanString, '.', 3))
                    {
                        if (cleanString.IndexOf("version", StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            foreach (Match match in Regex.Matches(cleanString, @"((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b", RegexOptions.None, timeout))
                            {
                                offendingPii.Add(match.Value);
                            }
                        }
                        else
                        {
                            foreach (Match match in Regex.Matches(cleanString, @"(?<!Version[\x20\x22\x3A\x3D]{1,3})((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b", RegexOptions.IgnoreCase, timeout))
                            {
                                offendingPii.Add(match.Value);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // MAC ADDRESS PII
                    if (IsCharCountFound(cleanString, ':', 5))
                    {
                        // Needs at least five colons, and only the colon-separated six-pair form
                        // is matched. Hyphen-separated addresses are not detected.
                        foreach (Match match in Regex.Matches(cleanString, @"([0-9A-Fa-f]{2}[:]){5}([0-9A-Fa-f]{2})", RegexOptions.None, timeout))
                        offendingPii.Add(match.Value);
                    }
                }
                catch
                {
                }
            }
            else
            {
                foreach (var regex in RegexForPii)
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(regex))
                        {
                            continue;
                        }

                        var regexMatches = Regex.Matches(cleanString, regex, RegexOptions.None, timeout);
                        foreach (Match match in regexMatches)
                        {
                            offendingPii.Add(match.Value);
                        }
                    }
                    catch{}
                }
            }

            // Duplicates are removed so that each value is replaced once.
            return offendingPii.Distinct();
        }

        private List<string> GetPiiInString(string input, IEnumerable<string> pii)
        {
            if (string.IsNullOrWhiteSpace(input) || pii == null || !pii.Any())
            {
                return new List<string>();
            }
            var uniquePii = pii.Distinct();
            // Contains is ordinal and case-sensitive, so a listed value must appear exactly as
            // given. Whitespace-only entries are ignored.
            return uniquePii.Where(p => !string.IsNullOrWhiteSpace(p) && input.Contains(p)).ToList();
        }

        private bool ExceptionHasPii(Exception exception, IEnumerable<string> pii)
        {
            // A null exception yields an empty list here, which ends the recursion at the bottom
            // of the InnerException chain.
            if((GetPiiInString(exception?.Message, pii)?.Any() ?? false))
            {
                return true;
            }

            return exception != null && ExceptionHasPii(exception.InnerException, pii);
        }

        private bool ExceptionHasPiiRegex(Exception exception)
        {
            if ((GetPiiRegexMatches(exception?.Message)?.Any() ?? false))
            {
                return true;
            }

            return (exception != null && ExceptionHasPiiRegex(exception.InnerException));
        }

        private string ScrubParts(string input, IEnumerable<string> partsToScrub)
        {
            if (string.IsNullOrWhiteSpace(input) || partsToScrub == null ||!partsToScrub.Any())
            {
                return input;
            }

            var result = string.Copy(input);
            foreach (var partToScrub in partsToScrub.OrderByDescending(p => p.Length))
            {
                try
                {
                    result = result.Replace(partToScrub, ScrubPart(partToScrub));
                }
                catch
                {
                }
            }

            return result;
        }

        private string ScrubPart(string part)
        {
            // Potential failure scenario: if SaltForHashing is null, we can't salt, so we redact part
            // instead. We can't attach information of partial nature such as ***-***-1234 to PII, so
            // we will just return fully redaced part to be safe.
            if (string.IsNullOrWhiteSpace(part))
            {
                return part;
            }

            // No partial masking is attempted; the whole part is redacted.
            if (string.IsNullOrWhiteSpace(SaltForHashing))
            {
                return REDACTED;
            }

            using (var algorithm = SHA256.Create())
            {
                // The same salt and part always give the same token, so repeated values can be
                // correlated across entries without being shown. Changing the salt changes every
                // token.
                var saltedPii = SaltForHashing + part;
                var piiBytes = Encoding.UTF8.GetBytes(saltedPii);

                var hash = algorithm.ComputeHash(piiBytes);
                var base64String = Convert.ToBase64String(hash);

                // Always true, since the output is always 44 characters long.
                if (base64String.Length > NUM_HASH_CHARS_TO_LOG)
                {
                    base64String = base64String.Substring(0, NUM_HASH_CHARS_TO_LOG);
                }

                return base64String;
            }
        }

        public static bool IsCharCountFound(string text, char c, int count)
        {
            if (text == null)
            {
                return false;
            }

            if (text.Length == 0)
            {
                return false;
            }

            if (count == 0)
            {
                return false;
            }
            
            int iterations = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i].Equals(c))
                {
                    iterations++;
                    if (iterations >= count)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
