using System;
using System.Collections.Generic;
using System.Web;

namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Reads the claims of the cloud's access token, a simple web token: URL-encoded
    /// name=value pairs joined by '&amp;', whose names may be claim URIs (only the part after the
    /// last '/' counts). ExpiresOn holds seconds since 1970-01-01 UTC.
    /// </summary>
    public class AuthenticationToken : IComparable<AuthenticationToken>
    {
        private const string ExpiresOnClaim = "ExpiresOn";
        private const string HomeAccountClaim = "HomeAccountID";
        private const string EmailClaim = "emailaddress";

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly Dictionary<string, string> _claims = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AuthenticationToken(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                return;
            }

            foreach (string pair in token.Split('&'))
            {
                int separator = pair.IndexOf('=');
                if (separator <= 0)
                {
                    continue;
                }

                string name = HttpUtility.UrlDecode(pair.Substring(0, separator));
                string value = HttpUtility.UrlDecode(pair.Substring(separator + 1));
                name = name.Substring(name.LastIndexOf('/') + 1);
                _claims[name] = value;
            }
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC; a local time is converted to UTC first.
        /// </summary>
        public static double ConvertToUnixTimestamp(DateTime date, DateTimeKind kind)
        {
            DateTime utc = kind == DateTimeKind.Utc ? DateTime.SpecifyKind(date, DateTimeKind.Utc) : date.ToUniversalTime();
            return Math.Floor((utc - UnixEpoch).TotalSeconds);
        }

        /// <summary>
        /// The expiry in UTC, or DateTime.MinValue when the token has none.
        /// </summary>
        public DateTime GetExpirationDate()
        {
            string value;
            double seconds;
            if (_claims.TryGetValue(ExpiresOnClaim, out value) && double.TryParse(value, out seconds))
            {
                return UnixEpoch.AddSeconds(seconds);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// True when the token carries an expiry that is still in the future.
        /// </summary>
        public bool IsValid()
        {
            return GetExpirationDate() > DateTime.UtcNow;
        }

        public Guid? GetHomeAccount()
        {
            string value;
            Guid account;
            if (_claims.TryGetValue(HomeAccountClaim, out value) && Guid.TryParse(value, out account))
            {
                return account;
            }

            return null;
        }

        /// <summary>
        /// Orders tokens by expiry: the later-expiring token is the newer one.
        /// </summary>
        public int CompareTo(AuthenticationToken other)
        {
            return other == null ? 1 : GetExpirationDate().CompareTo(other.GetExpirationDate());
        }

        public string GetEmailAddress()
        {
            string value;
            return _claims.TryGetValue(EmailClaim, out value) ? value : null;
        }
    }
}
