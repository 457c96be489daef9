using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web;

namespace Obrefen.CWW
{
	/// <summary>
	/// The SAML 2.0 HTTP-Redirect binding: sends the browser to the identity provider with a deflated,
	/// base64 AuthnRequest in the SAMLRequest query value. XDMWSFederationAuthenticationModule runs it
	/// when a user must sign in; the answer comes back posted to the assertion consumer URL.
	/// </summary>
	internal class Saml2pRedirectBinding : ISaml2pBinding
	{
		void ISaml2pBinding.Execute(Saml2pConfiguration configuration)
		{
			string request = string.Format(
				"<samlp:AuthnRequest xmlns:samlp=\"urn:oasis:names:tc:SAML:2.0:protocol\" xmlns:saml=\"urn:oasis:names:tc:SAML:2.0:assertion\"" +
				" ID=\"_{0}\" Version=\"2.0\" IssueInstant=\"{1}\" Destination=\"{2}\" AssertionConsumerServiceURL=\"{3}\"" +
				" ProtocolBinding=\"urn:oasis:names:tc:SAML:2.0:bindings:HTTP-POST\"><saml:Issuer>{4}</saml:Issuer></samlp:AuthnRequest>",
				Guid.NewGuid().ToString("N"), DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ"),
				HttpUtility.HtmlAttributeEncode(configuration.IdentityProviderUrl),
				HttpUtility.HtmlAttributeEncode(configuration.AssertionConsumerServiceUrl),
				HttpUtility.HtmlEncode(configuration.Issuer));

			MemoryStream deflated = new MemoryStream();
			using (DeflateStream deflate = new DeflateStream(deflated, CompressionMode.Compress))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(request);
				deflate.Write(bytes, 0, bytes.Length);
			}
			string url = configuration.IdentityProviderUrl + (configuration.IdentityProviderUrl.Contains("?") ? "&" : "?") +
				"SAMLRequest=" + HttpUtility.UrlEncode(Convert.ToBase64String(deflated.ToArray()));
			HttpContext.Current.Response.Redirect(url, false);
		}
	}
}
