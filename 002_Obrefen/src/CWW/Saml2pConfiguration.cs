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
			return new Saml2pConfiguration();
		}
	}
}
