using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Tokens;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class OpenIdCodeChallengeVerifier
    {
        private string _challenge;
        private string _verifier;

        public string Challenge { get { return _challenge; } }
        public string Verifier { get { return _verifier; } }

        public OpenIdCodeChallengeVerifier()
        {
        }

        public void Generate()
        {
            // Two GUIDs of 36 characters each make a 72-character verifier, inside PKCE's 43–128
            // range.
            var verifier = string.Format("{0}{1}", Guid.NewGuid(), Guid.NewGuid());
            var sha256 = new SHA256Managed();
            var hash256Bytes = sha256.ComputeHash(Encoding.UTF8.GetBytes(verifier));
            // Base64url of a 32-byte SHA-256 hash without padding is 43 characters, which is the
            // S256 challenge form.
            _challenge = Base64UrlEncoder.Encode(hash256Bytes);
            _verifier = verifier;
        }
    }
}
