using System;
using System.Text.RegularExpressions;

namespace Obrefen.Installer.Platform.Parameters.PropertyBank
{
    /// <summary>
    /// Provides extension methods for IPropertyBank instances.
    /// </summary>
    public static class PropertyBankExtensions
    {
        /// <summary>
        /// Resolves string parameter from the property bank.
        /// Example: parameterString = "The path is C:\Drive[Drive]\"
        ///          Drive = 100;
        ///          then the result will be "The path is C:\Drive100\"
        /// </summary>
        /// <param name="bank">The property bank containing parameters.</param>
        /// <param name="stringWithProperties">The string with parameters and text</param>
        /// <returns>The string with parameters resolved, if possible, otherwise the original string.</returns>
        public static string ResolveStringWithProperty<TValue>(this IPropertyBank<string, TValue> bank, string stringWithProperties)
        {
            try
            {
                // Lazy .+? makes "[A][B]" give two matches rather than one; Singleline lets a name
                // span line breaks.
                var regularExpressionMatcher = new Regex(@"\[.+?\]", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline);
                // Matches come from the original text, and replacing one placeholder does not move
                // the others.
                for (var match = regularExpressionMatcher.Match(stringWithProperties); match.Success; match = match.NextMatch())
                {
                    // Every bracket is stripped, so "[[A]" gives key "A", yet the Replace looks
                    // for "[A]".
                    string key = match.Groups[0].Value.Replace("[", "").Replace("]", "");
                    try
                    {
                        TValue value = bank.GetValue(key);
                        // Replaces every occurrence, so a repeated placeholder resolves in one
                        // pass. A null value throws and leaves the placeholder.
                        stringWithProperties = stringWithProperties.Replace("[" + key + "]", value.ToString());
                    }
                    catch
                    {
                        // Do nothing since we choose to keep the placeholder if we can't get it resolved
                    }
                }
            }
            catch (Exception)
            {
                // Do nothing since we choose to keep the placeholder if we can't get it resolved
            }

            return stringWithProperties;
        }
    }
}
