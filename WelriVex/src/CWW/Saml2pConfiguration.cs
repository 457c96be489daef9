using System;

namespace Obrefen.CWW
{
	/// <summary>
	/// The SAML 2.0 protocol settings a sign-in binding (ISaml2pBinding) sends the user to the identity
	/// provider with; XDMWSFederationAuthenticationModule takes them from GetConfiguration.
	/// </summary>
	internal class Saml2pConfiguration
	{
		/// <summary>The settings of this web application.</summary>
		public static Saml2pConfiguration GetConfiguration()
		{
			// the identity provider and this application's names, from the federation settings in web.config
			System.IdentityModel.Services.Configuration.WsFederationConfiguration wsFed = System.IdentityModel.Services.FederatedAuthentication.FederationConfiguration.WsFederationConfiguration;
			Saml2pConfiguration configuration = new Saml2pConfiguration();
			configuration.IdentityProviderUrl = wsFed.Issuer;
			configuration.Issuer = wsFed.Realm;
			configuration.AssertionConsumerServiceUrl = String.IsNullOrEmpty(wsFed.Reply) ? wsFed.Realm : wsFed.Reply;
			return configuration;
		}

		/// <summary>The identity provider's sign-in URL.</summary>
		public string IdentityProviderUrl;
		/// <summary>This application's name at the identity provider.</summary>
		public string Issuer;
		/// <summary>Where the identity provider posts its SAML response.</summary>
		public string AssertionConsumerServiceUrl;
	}
}
