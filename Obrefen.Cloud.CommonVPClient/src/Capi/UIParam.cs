using System.Runtime.Serialization;

namespace Obrefen.Cloud.CommonVPClient.Capi
{
    [DataContract()]
    public class UIParam
    {
        /// <summary>
        /// Keys used in DictionaryName, for example "id_token" or "saml_response".
        /// </summary>
        public class DictionarNames
        {
            public const string Email = "email";

            public const string IdToken = "id_token";

            public const string AccessToken = "access_token";

            public const string UserName = "username";

            public const string Password = "password";

            public const string SamlResponse = "saml_response";             

            public const string NonInteractive = "non_interactive";
        }

        [DataMember]
        public string DictionaryName { get; set; }

        [DataMember]
        public string DictionaryValue { get; set; }

        [DataMember]
        public string Label { get; set; }

        [DataMember]
        public string PlaceHolder { get; set; }

        [DataMember]
        public int KeyboardType { get; set; }

        [DataMember]
        public bool IsSecure { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool IsRequired { get; set; }

        [DataMember]
        public bool IsVisible { get; set; } 
    }
}
