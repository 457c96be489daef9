namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>Defines the required members of a scan to email object.</summary>
    public interface IScanToEmailBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>The ScanToEmailID property.</summary>
        [DataMember] Guid ScanToEmailID { get; set; }

        /// <summary>The ImageSettingID property.</summary>
        [DataMember] Guid ImageSettingID { get; set; }

        /// <summary>The EmailSettingID property.</summary>
        [DataMember] Guid EmailSettingID { get; set; }

        /// <summary>The edit from field enabled.</summary>
        [DataMember]
        bool EditFromFieldEnabled { get; set; }

        /// <summary>The edit from field value.</summary>
        [DataMember]
        int EditFromFieldValue { get; set; }

        /// <summary>The guest can edit from field.</summary>
        [DataMember]
        bool GuestCanEditFromFieldEnabled { get; set; }

        /// <summary>The guest can edit from field.</summary>
        [DataMember]
        bool GuestCanEditFromFieldValue { get; set; }

        /// <summary>The edit from field auth not req.</summary>
        [DataMember]
        bool EditFromFieldAuthNotReqEnabled { get; set; }

        /// <summary>The edit from field auth not req.</summary>
        [DataMember]
        bool EditFromFieldAuthNotReqValue { get; set; }

        /// <summary>The from address enabled.</summary>
        [DataMember]
        bool FromAddressEnabled { get; set; }

        /// <summary>The from address value.</summary>
        [DataMember]
        string FromAddressValue { get; set; }

        /// <summary>The display name enabled.</summary>
        [DataMember]
        bool DisplayNameEnabled { get; set; }

        /// <summary>The display name value.</summary>
        [DataMember]
        string DisplayNameValue { get; set; }

        /// <summary>The copy to sender enabled.</summary>
        [DataMember]
        bool CopyToSenderEnabled { get; set; }

        /// <summary>The copy to sender value.</summary>
        [DataMember]
        bool CopyToSenderValue { get; set; }

        /// <summary>The document format enabled.</summary>
        [DataMember]
        bool DocumentFormatEnabled { get; set; }

        /// <summary>The document format value.</summary>
        [DataMember]
        int DocumentFormatValue { get; set; }

        /// <summary>The clear to field enabled.</summary>
        [DataMember]
        bool ClearToFieldEnabled { get; set; }

        /// <summary>The clear to field value.</summary>
        [DataMember]
        int ClearToFieldValue { get; set; }

        /// <summary>The domain filter enabled.</summary>
        [DataMember]
        bool DomainFilterEnabled { get; set; }

        /// <summary>The domain filter value.</summary>
        [DataMember]
        int DomainFilterValue { get; set; }

        /// <summary>The domain list enabled.</summary>
        [DataMember]
        bool DomainListEnabled { get; set; }

        /// <summary>The domain list value.</summary>
        [DataMember]
        string DomainListValue { get; set; }

        /// <summary>Gets or sets the prevent manual entry enabled.</summary>
        [DataMember]
        bool PreventManualEntryEnabled { get; set; }

        /// <summary>Gets or sets the prevent manual entry value.</summary>
        [DataMember]
        bool PreventManualEntryValue { get; set; }

        /// <summary>Gets or sets enabling email filtering.</summary>
        [DataMember]
        bool EmailFilteringEnabled { get; set; }

        /// <summary>Gets or sets enable email filtering value.</summary>
        [DataMember]
        bool EmailFilteringValue { get; set; }

        /// <summary>
        /// Gets or sets whether the email encryption setting is included. It pairs with
        /// EmailEncryptionValue, following the Enabled/Value pattern used across these contracts.
        /// </summary>
        [DataMember]
        bool EmailEncryptionEnabled { get; set; }

        /// <summary>
        /// Gets or sets the email encryption value. Its integer meaning is not defined here, and it
        /// is read alongside EmailEncryptionEnabled.
        /// </summary>
        [DataMember]
        int EmailEncryptionValue { get; set; }

        /// <summary>
        /// Gets or sets whether the default email encryption setting is included. It pairs with
        /// EmailEncryptionDefaultValue.
        /// </summary>
        [DataMember]
        bool EmailEncryptionDefaultEnabled { get; set; }

        /// <summary>
        /// Gets or sets the default email encryption value. It is an integer code whose meaning is
        /// not defined in this contract.
        /// </summary>
        [DataMember]
        int EmailEncryptionDefaultValue { get; set; }

        /// <summary>
        /// Gets or sets whether the encryption algorithm setting is included. Its value counterpart
        /// is EmailEncryptionValueAlgorithmValue, whose name does not mirror this flag's name, so
        /// search for both when renaming.
        /// </summary>
        [DataMember]
        bool EmailEncryptionalgorithmEnabled { get; set; }

        /// <summary>
        /// Gets or sets the encryption algorithm value paired with EmailEncryptionalgorithmEnabled.
        /// Renaming either member changes the data contract member name.
        /// </summary>
        [DataMember]
        int EmailEncryptionValueAlgorithmValue { get; set; }
    }
}
