// Data types of the SDI schema (http://www.obrefen.com/sdi/100/): the device log export records, the
// parameter and package bases, and the site settings types, with the members their callers use.
namespace Obrefen.GALDELOR.RemoteDeviceManagement {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public abstract class ParametersType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public abstract class PackageType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public abstract class CommandType {
        public string id { get; set; }
        public string version { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class CustomerIdentificationType {
        public System.Nullable<bool> IsEnabled { get; set; }
        public string uid { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public string NetworkUserName { get; set; }
        public string AccountingUserName { get; set; }
        public string Description { get; set; }
        public string Email { get; set; }
        public string PhonePrimary { get; set; }
        public string PhoneMobile { get; set; }
        public string PhoneFax { get; set; }
        public string PhonePager { get; set; }
        public string StreetAddress1 { get; set; }
        public string StreetAddress2 { get; set; }
        public string StreetAddress3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
        public string ChargebackPIN { get; set; }
        public LdapChargebackFieldMapping[] ChargebackFields { get; set; }
        public ChargebackRestrictionsType ChargebackRestrictions { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class CustomerChargebackDataContainer {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class SupportedCommandType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class DeviceManagementAutoUpdateOptionsType {
        public System.DateTime lastCheck { get; set; }
        public bool lastCheckSpecified { get; set; }
        public System.DateTime lastUpdated { get; set; }
        public bool lastUpdatedSpecified { get; set; }
        public System.DateTime nextCheck { get; set; }
        public bool nextCheckSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryType {
        public string LogEntryID { get; set; }
        public int LogEntryTypeID { get; set; }
        public int LogEntryPriorityID { get; set; }
        public int LogEntrySourceID { get; set; }
        public int LogEntryCategoryID { get; set; }
        public int LogEntrySubCategoryID { get; set; }
        public int LogEntrySubSubCategoryID { get; set; }
        public string LogEntryLiteralName { get; set; }
        public System.DateTime Created { get; set; }
        public string Username { get; set; }
        public string SourceAddress { get; set; }
        public string Description { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryCategoryType {
        public int LogEntryCategoryID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryPriorityType {
        public int LogEntryPriorityID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntrySourceType {
        public int LogEntrySourceID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntrySubCategoryType {
        public int LogEntrySubCategoryID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntrySubSubCategoryType {
        public int LogEntrySubSubCategoryID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryTypeType {
        public int LogEntryTypeID { get; set; }
        public string EnumName { get; set; }
        public string LocalizationEnumName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeType {
        public System.Guid LogEntryDetailChangeID { get; set; }
        public System.Guid LogEntryID { get; set; }
        public string NameFormatStringLocalizationEnum { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeNameType {
        public System.Guid LogEntryDetailChangeNameID { get; set; }
        public System.Guid LogEntryDetailChangeID { get; set; }
        public int ValueType { get; set; }
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeNewValueType {
        public System.Guid LogEntryDetailChangeNewValueID { get; set; }
        public System.Guid LogEntryDetailChangeID { get; set; }
        public string FormatString { get; set; }
        public int FormatStringType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeNewValuePartType {
        public System.Guid LogEntryDetailChangeNewValuePartID { get; set; }
        public System.Guid LogEntryDetailChangeNewValueID { get; set; }
        public string Value { get; set; }
        public int ValueType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeOldValueType {
        public System.Guid LogEntryDetailChangeOldValueID { get; set; }
        public System.Guid LogEntryDetailChangeID { get; set; }
        public string FormatString { get; set; }
        public int FormatStringType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailChangeOldValuePartType {
        public System.Guid LogEntryDetailChangeOldValuePartID { get; set; }
        public System.Guid LogEntryDetailChangeOldValueID { get; set; }
        public string Value { get; set; }
        public int ValueType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailMessageType {
        public System.Guid LogEntryDetailMessageID { get; set; }
        public System.Guid LogEntryID { get; set; }
        public string Message { get; set; }
        public string MessageFormatStringLocalizationEnum { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LogEntryDetailOperationType {
        public System.Guid LogEntryDetailOperationID { get; set; }
        public System.Guid LogEntryID { get; set; }
        public string StatusLocalizationEnum { get; set; }
        public System.DateTime Started { get; set; }
        public System.DateTime Stopped { get; set; }
        public string Message { get; set; }
        public string MessageFormatStringLocalizationEnum { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.obrefen.com/sdi/100/")]
    public class LdapChargebackFieldMapping {
        public string ChargebackCodeFieldID { get; set; }
        public string LdapField { get; set; }
    }

}
