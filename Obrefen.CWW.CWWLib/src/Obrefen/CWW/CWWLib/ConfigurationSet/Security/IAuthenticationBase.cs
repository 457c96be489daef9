using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;
using System.Runtime.Serialization;
namespace  Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Contract for the user authentication and service permission section of a configuration set;
    /// each setting is an Enabled flag paired with a Value, and the flag marks whether the value is
    /// part of the set.
    /// </summary>
    public interface IAuthenticationBase
    {
        /// <summary>
        /// Carried only by the data contract, with no XML attribute, so XmlSerializer writes it as
        /// a child element rather than as an attribute.
        /// </summary>
        [DataMemberAttribute]

        bool IsNew  { get;  set;  }

        /// <summary>
        /// XmlAttribute applies only to simple types, which is why every member below is a bool,
        /// int, string, Guid or enum.
        /// </summary>
        [DataMemberAttribute]

        [XmlAttribute]
        System.Guid AuthenticationID
        {
            get;
            set;
        }

        [DataMemberAttribute]
        [XmlAttribute]
        bool DeviceInterfaceAuthEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int DeviceInterfaceAuthValue { get; set; }
       
        [DataMemberAttribute]
        [XmlAttribute]
        bool WebInterfaceAuthEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int WebInterfaceAuthValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuthorizationEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int AuthorizationValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool PersonalizationEnabled { get; set; }

        /// <summary>
        /// A bool here, unlike most Value members of this interface, which are int.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        bool PersonalizationValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool USBCardReaderDetectionEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool USBCardReaderDetectionValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool AuthTypeEnabled { get; set; }

        /// <summary>
        /// AuthType has no matching Value member; the pair is AuthTypeEnabled and AuthType.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        int AuthType { get; set; }

        /// <summary>
        /// NumOfServers sits beside one primary and eight alternate server IDs, so up to nine
        /// server slots exist.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        int NumOfServers { get; set; }

        /// <summary>
        /// Unused server slots hold a Guid value in the same way as used ones; this contract has no
        /// nullable form for them.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid PrimaryServerID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer1ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer2ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer3ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer4ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer5ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer6ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer7ID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid AlternateServer8ID { get; set; }

        /// <summary>
        /// Each service below mirrors a member of IServiceAccessBase, but these Values are int
        /// where that interface uses string.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        bool CopyEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int CopyValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool NetworkScanningEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int NetworkScanningValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool EmailEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int EmailValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool InternetFaxEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int InternetFaxValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool EmbeddedFaxEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int EmbeddedFaxValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SaveJobReprintEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int SaveJobReprintValue { get; set; }

        /// <summary>
        /// Named ReprintSavedJobs here, while IServiceAccessBase uses ReprintSavedJob; a mapping
        /// between the two must match them by hand.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        bool ReprintSavedJobsEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ReprintSavedJobsValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool CustomServicesEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int CustomServicesValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool IDCardCopyEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int IDCardCopyValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ServicesPathwayEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ServicesPathwayValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool JobStatusPathwayEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int JobStatusPathwayValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool MachineStatusPathwayEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int MachineStatusPathwayValue { get; set; }

        /// <summary>
        /// Links to IServiceAccessBase.ServiceAccessID.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid ServiceAccessID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        System.Guid UserPermissionsID { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ColorCopyEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int ColorCopyValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool LocalUIToolsAndCWISPropsEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int LocalUIToolsAndCWISPropsValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool SecurityPresetEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        int SecurityPresetValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool WindowsTitleEnabled { get; set; }

        /// <summary>
        /// String values are written as XML attributes, so line breaks inside them are normalised
        /// by XML attribute handling.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        string WindowsTitleValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool InstructionalTextEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        string InstructionalTextValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ALWorkFlowsSettingsEnabled { get; set; }

        /// <summary>
        /// TRiState1 is an enum, so XmlSerializer writes it as the member name; renaming a member
        /// breaks stored sets.
        /// </summary>
        [DataMemberAttribute]
        [XmlAttribute]
        TRiState1 ALWorkFlowsSettingsValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ALSuggestionsForUserEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        TRiState1 ALSuggestionsForUserValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ALWalkupScreenEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        TRiState1 ALWalkupScreenValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ALOriginalsDetectedEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        TRiState1 ALOriginalsDetectedValue { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        bool ALEmailAndScanDefaultEnabled { get; set; }

        [DataMemberAttribute]
        [XmlAttribute]
        TRiState1 ALEmailAndScanDefaultValue { get; set; }
    }
}
