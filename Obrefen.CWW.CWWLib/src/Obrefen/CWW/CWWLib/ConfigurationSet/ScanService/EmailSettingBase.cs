using System;
using Obrefen.CWW.Discovery.ConfigSet;
using CaldaNex.Utilities;
using System.ServiceModel;
using System.Runtime.Serialization;

using System.Data;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
   #region IEmailSettingBase
   /// <summary>
   /// Scan-to-email settings record. It uses the same Enabled/Value pairs as the protocol settings,
   /// keyed by EmailSettingID and belonging to EntityID.
   /// </summary>
   public interface IEmailSettingBase
   {
       #region DATA PROPERTIES

        /// <summary>
        /// Carries no XmlAttribute, so under the XML serializer it would be written as an element,
        /// not an attribute.
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EmailSettingID { get; set; }

        [DataMember]
        [XmlAttribute]
        Guid EntityID { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SubjectTextEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SubjectTextValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool BodyTextEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string BodyTextValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool UsernameEnabled { get; set; }

        /// <summary>
        /// Username through MacAddress are bool values. Each says whether that item is switched on,
        /// and none holds the text itself.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool UsernameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EmailAddressEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EmailAddressValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool NumberOfImagesEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool NumberOfImagesValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool AttachmentFileTypeEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool AttachmentFileTypeValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DeviceNameEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DeviceNameValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DeviceLocationEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DeviceLocationValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SerialNumberEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SerialNumberValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool IPAddressEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool IPAddressValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool MacAddressEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool MacAddressValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText1Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText1Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool JobConfirmationSheetEnabled { get; set; }

        /// <summary>
        /// Int option code, not a bool.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        int JobConfirmationSheetValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EnableEmailSecurityEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool EnableEmailSecurityValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool DocumentFormatEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int DocumentFormatValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool TextCompressionEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool TextCompressionValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SearchableOptionsEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int SearchableOptionsValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SearchableLanguageUseEnabled { get; set; }

        /// <summary>
        /// Language use keeps three values under one Enabled flag. SetAtDevice sits alongside
        /// explicit language and country strings, rather than a single Value.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool SearchableLanguageUseSetAtDevice { get; set; }

        [DataMember]
        [XmlAttribute]
        string SearchableLanguageUseLanguage { get; set; }

        [DataMember]
        [XmlAttribute]
        string SearchableLanguageUseCountry { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText2Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText2Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText3Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText3Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText4Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText4Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText5Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText5Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool SignatureText6Enabled { get; set; }

        [DataMember]
        [XmlAttribute]
        string SignatureText6Value { get; set; }

        [DataMember]
        [XmlAttribute]
        bool OnlySendToSelfEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        bool OnlySendToSelfValue { get; set; }

        [DataMember]
        [XmlAttribute]
        bool CodewordProtectionEnabled { get; set; }

        [DataMember]
        [XmlAttribute]
        int CodewordProtectionValue { get; set; }



        /// <summary>
        /// "Minimun" is the name used on the wire. Renaming the property would change the
        /// serialized member name.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        bool MinimunLengthEnabled { get; set; }


        [DataMember]
        [XmlAttribute]
        int MinimunLengthValue { get; set; }

       #endregion
   }
   #endregion

   /// <summary>
   /// NotSet is -1, so the default value 0 is ScanToEmail, not NotSet. Records without a type must
   /// set NotSet explicitly.
   /// </summary>
   public enum EmailSettingType
   {
      /// <summary>
      /// Use when record doesn't refer to a specific enumeration
      /// </summary>
      NotSet = -1,

      ScanToEmail = 0,

      InternetFax = 1,

      // the names the email settings control uses for the two forms
      ScanToEmailFormSetting = ScanToEmail,
      InternetFaxFormSetting = InternetFax,
   }

   /// <summary>
   /// Values are explicit and likely stored or exchanged, so existing numbers must not be
   /// reassigned. New kinds take the next free value.
   /// </summary>
   public enum FileShareType
   {
      /// <summary>
      /// Scan To File Repository (Advanced Point &amp; Print)
      /// </summary>
      ScanToFileRepository = 0,

      /// <summary>
      /// Scan To File Template Pool (Advanced Point &amp; Print)
      /// </summary>
      ScanToFileTemplatePool = 1,

      /// <summary>
      /// Scan To File Validation Server (Advanced Point &amp; Print)
      /// </summary>
      ScanToFileValidationServer = 2,

      /// <summary>
      /// Fax Server (Fax)
      /// </summary>
      FaxServer = 3,

      /// <summary>
      /// Scan Template Distribution (Job Template &amp; Template Pool)
      /// </summary>
      ScanTemplateDistribution = 4,

      /// <summary>
      /// Scan Template Template Pool (Job Template &amp; Template Pool)
      /// </summary>
      ScanTemplateTemplatePool = 5,
      /// <summary>
      /// Scan Embedded Fax Rule (Embedded Fax Rule)
      /// </summary>
      EmbeddedFaxRule = 6,
      /// <summary>
      /// The scan template distribution destinations under the name the distribution control uses
      /// </summary>
      DistributionNumber = ScanTemplateDistribution,
      /// <summary>
      /// The names the file share control uses: the repository (shortcut), the validation server
      /// (CIFS), the template pool (workflow), the fax server, a distribution destination
      /// (off-device workflow) and the scan template pool
      /// </summary>
      ScanToShortcut = ScanToFileRepository, ScanToCIFS = ScanToFileValidationServer, ScanWorkFlow = ScanToFileTemplatePool,
      ScanToFaxServer = FaxServer, ScanOffDeviceWorkflow = ScanTemplateDistribution, ScanTemplate = ScanTemplateTemplatePool,
   }
}
