namespace Obrefen.CWW.Discovery.WebProxyService.FXShobu {
    [System.Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(UserSetRequest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.fujifilm.com/fb/2021/01/ssm/management/user")]
    public class User {
        
        private string userIDField;
        
        private string displayNameField;
        
        private string cardIDField;
        
        private string indexField;
        
        private object itemField;
        
        private string[] rolesField;
        
        private string iCCardIDField;
        
        private string[] subUserIDsField;
        
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public string CardID {
            get {
                return this.cardIDField;
            }
            set {
                this.cardIDField = value;
            }
        }
        
        public string Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EncryptedPassword", typeof(EncryptedString))]
        [System.Xml.Serialization.XmlElementAttribute("Password", typeof(string))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Role", Namespace="http://www.fujifilm.com/fb/2021/02/ssm/management/user", IsNullable=false)]
        public string[] Roles {
            get {
                return this.rolesField;
            }
            set {
                this.rolesField = value;
            }
        }
        
        public string ICCardID {
            get {
                return this.iCCardIDField;
            }
            set {
                this.iCCardIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SubUserID", Namespace="http://www.fujifilm.com/fb/2021/04/ssm/management/user", IsNullable=false)]
        public string[] SubUserIDs {
            get {
                return this.subUserIDsField;
            }
            set {
                this.subUserIDsField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3928.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.fujifilm.com/fb/2021/01/ssm/management/user")]
    public class UserSetRequest : User {
        
        private string newUserIDField;
        
        public string NewUserID {
            get {
                return this.newUserIDField;
            }
            set {
                this.newUserIDField = value;
            }
        }
    }
}
