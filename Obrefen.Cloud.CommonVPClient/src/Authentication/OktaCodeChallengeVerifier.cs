using System;
using System.Security.Cryptography;
using System.Text;

namespace Obrefen.Cloud.CommonVPClient.Authentication
{
    public class OktaCodeChallengeVerifier
    {
        private string _challenge;
        private string _verifier;

        public string Challenge
        {
            get
            {
                return _challenge;
            }
        }

        public string Verifier
        {
            get
            {
                return _verifier;
            }
        }
        public OktaCodeChallengeVerifier()
        {
        }

        /// <summary>
        /// Builds a PKCE pair: the verifier is two GUIDs in text form, and the challenge is the
        /// base64url SHA-256 of its UTF-8 bytes, matching the S256 method used in the request.
        /// </summary>
        public void Generate()
        {
            var code = $"{Guid.NewGuid()}{Guid.NewGuid()}";

            var codeChallenge = new SHA256Managed();

            var codeVerifyHashed = codeChallenge.ComputeHash(Encoding.UTF8.GetBytes(code));

            _challenge = Microsoft.IdentityModel.Tokens.Base64UrlEncoder.Encode(codeVerifyHashed);

            _verifier = code;
        }
    }
}
