using System;
using System.IdentityModel.Services;
using System.Security;
using System.Security.Claims;
using System.Web;
using System.IdentityModel.Tokens;
using System.Security.Cryptography;
using System.Xml.Schema;
using MimeZo.SecurityProvider;
using System.Linq;
using System.Configuration;
using System.Collections.ObjectModel;
using MimeZo.Logging;

namespace Obrefen.CWW
{
    public class XDMWSFederationAuthenticationModule : WSFederationAuthenticationModule
    {
        /// <summary>
        /// This method uses SSO module to check the SAML response in the response and authenticate the user
        /// </summary>
        protected override void OnAuthenticateRequest(object sender, EventArgs args)
        {
            try
            {
                // The base module runs first so that an existing session cookie can restore the
                // user. The posted SAML response is only read when no principal was established
                // that way.
                base.OnAuthenticateRequest(sender, args);

                if (HttpContext.Current.User == null)
                {
                    // The form field is empty on requests that did not post a SAML response, and
                    // nothing further happens for them.
                    string samlResponse  = HttpContext.Current.Request.Form["SAMLResponse"];
                    if (!String.IsNullOrWhiteSpace(samlResponse))
                    {
                        SAMLTokenHelper.LogMessage("SAML Response length :" + samlResponse.Length);
                        // The response is checked before it is parsed. A failed check throws an
                        // ArgumentException, which the first catch block logs and rethrows.
                        if (SecurityCommon.ValidateRequestData((samlResponse), SecurityCommon.ObjectDataType.StreamString))
                        {
                            ReadOnlyCollection<ClaimsIdentity> identities = SAMLTokenHelper.ProcessToken(samlResponse);

                            SAMLTokenHelper.LogMessage("token processed");

                            //Updated the user info
                            ClaimsPrincipal principal = new ClaimsPrincipal(identities);

                            SessionAuthenticationModule sam = FederatedAuthentication.SessionAuthenticationModule;
                            
                            int sessionTimeout = Obrefen.CWW.CWWLib.GlobalSettings.getInstance().gs_sessionTimeOut;
                            // The session runs from now until the configured timeout plus five
                            // seconds, both in UTC. For example, a 20-minute timeout gives a token
                            // valid for 20 minutes 5 seconds.
                            SessionSecurityToken sst = sam.CreateSessionSecurityToken(principal, string.Empty,
                                                              DateTime.Now.ToUniversalTime(),
                                                              System.DateTime.Now.AddMinutes(sessionTimeout).AddSeconds(5).ToUniversalTime(),
                                                              false);

                            //update the context
                            SetPrincipalAndWriteSessionToken(sst, true);
                        }
                        else
                        {
                            throw new ArgumentException("Detected invalid SAML response");
                        }
                    }
                }
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError(argEx.Message + ":" + argEx.StackTrace);
                // Each catch block logs the message and stack trace and then rethrows, so the
                // request still fails. Exception types not listed here pass through without being
                // logged.
                throw argEx;
            }
            catch (FormatException formatEx)
            {
                ErrorLog.getInstance().logError(formatEx.Message + ":" + formatEx.StackTrace);
                throw formatEx;
            }
            catch (SecurityTokenException secEx)
            {
                ErrorLog.getInstance().logError(secEx.Message + ":" + secEx.StackTrace);
                throw secEx;
            }
            catch (ConfigurationErrorsException configEx)
            {
                ErrorLog.getInstance().logError(configEx.Message + ":" + configEx.StackTrace);
                throw configEx;
            }
            catch (InvalidOperationException ioEx)
            {
                ErrorLog.getInstance().logError(ioEx.Message + ":" + ioEx.StackTrace);
                throw ioEx;
            }
            catch (XmlSchemaException xmlSchemaEx)
            {
                ErrorLog.getInstance().logError(xmlSchemaEx.Message + ":" + xmlSchemaEx.StackTrace);
                throw xmlSchemaEx;
            }
            catch (CryptographicException cryptoEx)
            {
                ErrorLog.getInstance().logError(cryptoEx.Message + ":" + cryptoEx.StackTrace);
                throw cryptoEx;
            }
        }

        protected override void OnPostAuthenticateRequest(object sender, EventArgs e)
        {
            base.OnPostAuthenticateRequest(sender, e);

            if (HttpContext.Current.User != null && HttpContext.Current.User.Identity is ClaimsIdentity &&
                HttpContext.Current.User.Identity.IsAuthenticated)
            {
                ClaimsIdentity ci = (ClaimsIdentity)HttpContext.Current.User.Identity;

                // Conversion only happens when the identity has no claim of its RoleClaimType yet.
                // Each plain "role" claim is copied in two forms: as it is, and prefixed with the
                // server name. For example, "Admin" on server PRN1 gives "Admin" and "PRN1\Admin".
                if (ci.Claims.Where(x => x.Type == ci.RoleClaimType).Count() == 0)
                {
                    SAMLTokenHelper.LogMessage("Converting claims");
                    foreach (Claim c in ci.Claims)
                    {
                        SAMLTokenHelper.LogMessage($"Claims type:{c.Type} ; Claim value:{c.Value}");
                        if (c.Type == "role")
                        {
                            ci.AddClaim(new Claim(ci.RoleClaimType, c.Value));
                            string machineName = HttpContext.Current.Server.MachineName;
                            ci.AddClaim(new Claim(ci.RoleClaimType, machineName + "\\" + c.Value));
                        }
                    }

                    // The identity-provider claim is set to the user's own name and is added only
                    // together with the converted roles.
                    ci.AddClaim(new Claim(@"http://schemas.microsoft.com/accesscontrolservice/2010/07/claims/identityprovider", HttpContext.Current.User.Identity.Name));
                }
            }
        }

        protected override void OnAuthorizationFailed(AuthorizationFailedEventArgs e)
        {
            base.OnAuthorizationFailed(e);
            // Cookie set by another application
            if (HttpContext.Current.User != null && HttpContext.Current.User.Identity is ClaimsIdentity &&
                HttpContext.Current.User.Identity.IsAuthenticated)
            {
                // Only authenticated users are sent to the logon-failed page; others keep the base
                // behaviour. Passing false leaves the response running instead of ending the
                // request here.
                if (HttpContext.Current.Response != null)
                {
                    /* Redirect the response to CWW logon failed page */
                    HttpContext.Current.Response.Redirect("~/cwwLogonFailed.aspx", false);
                }
            }
        }

        /// <summary>
        /// The arguments are not used. The redirect binding builds the request entirely from the
        /// SAML configuration.
        /// </summary>
        public override void RedirectToIdentityProvider(string uniqueId, string returnUrl, bool persist)
        {
            try
            {
                Saml2pRedirectBinding binding = new Saml2pRedirectBinding();
                Saml2pConfiguration configuration = Saml2pConfiguration.GetConfiguration();
                ((ISaml2pBinding)binding).Execute(configuration);
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                ErrorLog.getInstance().logError(InvalidOpEx.Message + ":" + InvalidOpEx.StackTrace);
                throw InvalidOpEx;
            }
            catch (ConfigurationException configEx)
            {
                ErrorLog.getInstance().logError(configEx.Message + ":" + configEx.StackTrace);
                throw configEx;
            }
            catch (TypeInitializationException typeinitEx)
            {
                ErrorLog.getInstance().logError(typeinitEx.Message + ":" + typeinitEx.StackTrace);
                throw typeinitEx;
            }
            catch (ArgumentException argEx)
            {
                ErrorLog.getInstance().logError(argEx.Message + ":" + argEx.StackTrace);
                throw argEx;
            }
        }
    }
}
