/*
 * Tightens ASP.NET request validation for form fields, query strings and cookies. After the
 * built-in check passes, IsSafeHtml rejects values containing a script tag or certain
 * percent-encoded script fragments. It also rejects values whose first non-blank character starts
 * a spreadsheet formula: '=' or '@' always, and '+' or '-' unless the value is a number, with '+'
 * also allowing phone-number layouts. Other sources get only the built-in check.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Util;

namespace WelriVex
{
    public class HtmlRequestValidator : System.Web.Util.RequestValidator
    {
        public HtmlRequestValidator()
        {
        }

        protected override bool IsValidRequestString(HttpContext context, string value, RequestValidationSource requestValidationSource, string collectionKey, out int validationFailureIndex)
        {
            // Stays -1 unless a failing check reports a position.
            validationFailureIndex = -1;

            if ((requestValidationSource == RequestValidationSource.Form) ||
                 (requestValidationSource == RequestValidationSource.QueryString) ||
                 (requestValidationSource == RequestValidationSource.Cookies))
            {
                // The built-in check runs first. If it fails, its failure index is kept and
                // IsSafeHtml is never called.
                if (!base.IsValidRequestString(context, value, requestValidationSource, collectionKey, out validationFailureIndex))
                {
                    return false;
                }
                return IsSafeHtml(value, out validationFailureIndex);
            }

            return base.IsValidRequestString(context, value, requestValidationSource, collectionKey, out validationFailureIndex);
        }

        private bool IsSafeHtml(string s, out int outIndex)
        {
            // it seems the culture of this thread changes
            // in .btt processing so we just re-clone a new
            // number format info 
            // to keep it consistent
            NumberFormatInfo numberFormatInfo =
            (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            // Forcing '.' as the decimal separator makes "-3.5" parse as a number whatever the
            // installed culture.
            numberFormatInfo.NumberDecimalSeparator = ".";
            // NumberStyles.Number allows leading and trailing whitespace, a leading sign, a
            // decimal point and group separators.
            NumberStyles styles = NumberStyles.Number;
            bool retVal = true;

            // The order of the lookups is important. A damaging
            // cross-site script looks like this " <script>somethingdamaging()"
            // but a valid entry looks similar "3<4" or "12>10"
            // so if we just check for <script> we will say it is valid
            // but according to our rules we want the first string to 
            // fail request validation so we have to check for
            // before we allow anything out of the ordinary, such as
            // < and >, e.g.

            // Check for  <script>
            outIndex = s.ToUpper().IndexOf("<SCRIPT>");

            // Lookup <SCRIPT> (URL encoded)
            if (outIndex == -1)
            {
                // Each lookup runs only if the earlier ones found nothing, so outIndex ends up as
                // the position of the first pattern found in the upper-cased text.
                outIndex = s.ToUpper().IndexOf("%3CSCRIPT%3E");
            }

            // Lookup alert( 
            if (outIndex == -1)
            {
                outIndex = s.ToUpper().IndexOf("%61%6C%65%72%74%28");
            }

            // Lookup script ( uppercase )
            if (outIndex == -1)
            {
                outIndex = s.ToUpper().IndexOf("%73%63%72%69%70%74");
            }

            // Lookup alert( ( with double encode )
            if (outIndex == -1)
            {
                outIndex = s.ToUpper().IndexOf("%2561%256C%2565%2572%2574%2528");
            }

            // For every later rejection outIndex stays -1, so only the script lookups report a
            // position.
            retVal = (outIndex == -1);

            // Lookup '=' from the beginning of the string, this is
            // to protect against excel macros and validate data prior
            // to being exported.
            if (retVal)
            {
                // Example: "  =SUM(A1)" is rejected, because leading spaces are trimmed before the
                // test.
                retVal = !s.TrimStart().StartsWith("=");
            }

            double testDouble;
            if (retVal)
            {
                if (s.TrimStart().StartsWith("+"))
                {
                    // A leading '+' passes only if the whole value parses as a number, e.g.
                    // "+12.5".
                    retVal = double.TryParse(s, styles, numberFormatInfo, out testDouble);
                }

                //phone numbers with spaces or dashes in between are not caught by the numeric check above
                //so if the string was not accepted, check it against the phone number patterns
                if (!retVal && s.TrimStart().StartsWith("+") && (s.Contains("-") || s.Contains(" ")))
                {
                    // Example: "+1 555 123 4567" matches this pattern. "+1-555-123-4567" does not,
                    // because a dash may not follow the country code here, so it is left for the
                    // next pattern.
                    Regex regPhone = new Regex(@"^\+\d{1,3}\s?\(?\d{3}\)?[-\s]?\d{3,4}[-\s]?\d{4}$");
                    retVal = regPhone.IsMatch(s);
                    //if not matching with regex above then go with +1-000- etc, add the 1 after + in regex as phone number usually accepted in this country
                    if (!retVal)
                    {
                        Regex regPhone1 = new Regex(@"^\+1-\d{3}-\d{3}-\d{4}$");
                        // Accepts only the exact +1-ddd-ddd-dddd layout.
                        retVal = regPhone1.IsMatch(s);
                    }
                }
            }

            if (retVal && s.TrimStart().StartsWith("-"))
            {
                // Reached only if nothing has failed so far; "-3.5" passes and "-cmd" fails.
                retVal = double.TryParse(s, styles, numberFormatInfo, out testDouble);
            }
            // Lookup '@' from the beginning of the string, this is
            // to protect against excel macros and validate data prior
            // to being exported.
            if (retVal)
            {
                retVal = !s.TrimStart().StartsWith("@");
            }
            return retVal;
        }
    }
}
