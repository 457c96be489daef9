/*
 * Declares redirect validation settings as an on/off flag, an enumerable of allowed URIs, and
 * nested same-host redirect settings.
 */
using System.Collections.Generic;

namespace NWebsec.Core.HttpHeaders.Configuration
{
    public interface IRedirectValidationConfiguration
    {
        bool Enabled { get; set; }
        IEnumerable<string> AllowedUris { get; set; }
        ISameHostRedirectConfiguration SameHostRedirectConfiguration { get; set; }
    }
}
