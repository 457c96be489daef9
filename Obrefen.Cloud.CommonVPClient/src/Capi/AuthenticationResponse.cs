using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    /// <summary>
    /// Reply to a login step. Order groups the members, and members with the same Order are
    /// serialized alphabetically.
    /// </summary>
    [DataContract]
    public class AuthenticationResponse
    {
        [DataMember(Name = "IsStep", Order = 1)]
        public bool IsStep { get; set; }

        [DataMember(Name = "Alert", Order = 1)]
        public string Alert { get; set; }

        [DataMember(Name = "Description", Order = 1)]
        public string Description { get; set; }

        [DataMember(Name = "ServiceURL", Order = 1)]
        public string ServiceURL { get; set; }

        [DataMember(Name = "PasswordReset", Order = 1)]
        public UILink PasswordReset { get; set; }

        [DataMember(Name = "UIParamGroups", Order = 1)]
        public List<UIParamGroup> UIParamGroups { get; set; }

        [DataMember(Name = "FinalURL", Order = 1)]
        public string FinalURL { get; set; }

        [DataMember(Name = "AzureActiveDirectoryResponse", Order = 2)]
        public AzureActiveDirectoryResponse AzureActiveDirectoryResponse { get; set; }

        [DataMember(Name = "OktaAuthorizationServer", Order = 5)]
        public OktaAuthorizationServer OktaAuthorizationServer { get; set; }
        [DataMember(Name = "SamlAuthRequest", Order = 6)]
        public SamlAuthRequest SamlAuthRequest { get; set; }

        /// <summary>
        /// True when either Azure AD or Okta authentication is active, so an auth token is awaited
        /// </summary>
        public bool IsOAuth
        {
            get
            {
                return AzureActiveDirectoryResponse != null || OktaAuthorizationServer != null;
            }
        }
        /// <summary>
        /// Returns the first UI parameter named exactly "email", with case counting. It returns
        /// null when there is none or the groups are null.
        /// </summary>
        public string GetEmail()
        {
            string email = null;
            if (UIParamGroups != null)
            {
                foreach(var uiParamGroup in UIParamGroups)
                {
                    if(uiParamGroup.UIParams != null)
                    {
                        foreach(var uiParam in uiParamGroup.UIParams)
                        {
                            if(uiParam.DictionaryName == "email")
                            {
                                email = uiParam.DictionaryValue;
                                return email;
                            }
                        }
                    }
                }
            }
            return email;
        }
    }
}
