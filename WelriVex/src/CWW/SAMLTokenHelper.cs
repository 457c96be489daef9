using System;
using System.Collections.ObjectModel;
using System.IdentityModel.Services;
using System.IdentityModel.Tokens;
using System.IO;
using System.Security.Claims;
using System.Text;
using System.Xml;
using MimeZo.Logging;

namespace Obrefen.CWW
{
	/// <summary>
	/// Reads the SAML 2.0 response an identity provider posts back (form field SAMLResponse) for
	/// XDMWSFederationAuthenticationModule: takes its assertion and validates it with the token handlers
	/// of the application's identity configuration, giving the signed-in user's identities.
	/// </summary>
	internal static class SAMLTokenHelper
	{
		private const string AssertionNamespace = "urn:oasis:names:tc:SAML:2.0:assertion";

		/// <summary>Writes a sign-in step to the application log.</summary>
		public static void LogMessage(string message)
		{
			ErrorLog.getInstance().logInfo("SAML: " + message);
		}

		/// <summary>The identities of the base64 SAML response's assertion, once its signature and conditions check out.</summary>
		public static ReadOnlyCollection<ClaimsIdentity> ProcessToken(string samlResponse)
		{
			XmlDocument doc = new XmlDocument();
			doc.PreserveWhitespace = true;
			doc.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(samlResponse)));
			XmlNodeList assertions = doc.GetElementsByTagName("Assertion", AssertionNamespace);
			if (assertions.Count == 0)
				throw new InvalidOperationException("The SAML response holds no assertion");

			SecurityTokenHandlerCollection handlers = FederatedAuthentication.FederationConfiguration.IdentityConfiguration.SecurityTokenHandlers;
			using (XmlReader reader = XmlReader.Create(new StringReader(assertions[0].OuterXml)))
			{
				SecurityToken token = handlers.ReadToken(reader);
				return handlers.ValidateToken(token);
			}
		}
	}
}
