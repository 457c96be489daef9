namespace Obrefen.CWW.CWWLib.ConfigurationSet.ScanService
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Newtonsoft.Json;

    /// <summary>Defines the required members for a scan to file setting object.</summary>
    public interface IScanToFileBase
    {
        /// <summary>The isnew property.</summary>
        [DataMember]
        bool IsNew { get; set; }

        /// <summary>Gets or sets the ScanToFileID.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ScanToFileID { get; set; }

        /// <summary>Gets or sets the RepoCnt.</summary>
        [DataMember]
        [XmlAttribute]
        int RepoCnt { get; set; }

        /// <summary>Gets or sets the default repository id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid DefaultRepoID { get; set; }

        /// <summary>Gets or sets the repo id1.</summary>
        [DataMember]
        [XmlAttribute]
        Guid RepoID1 { get; set; }

        /// <summary>Gets or sets the repo id2.</summary>
        [DataMember]
        [XmlAttribute]
        Guid RepoID2 { get; set; }

        /// <summary>Gets or sets the repo id3.</summary>
        [DataMember]
        [XmlAttribute]
        Guid RepoID3 { get; set; }

        /// <summary>Gets or sets the repo id4.</summary>
        [DataMember]
        [XmlAttribute]
        Guid RepoID4 { get; set; }

        /// <summary>Gets or sets the repo id5.</summary>
        [DataMember]
        [XmlAttribute]
        Guid RepoID5 { get; set; }

        /// <summary>Gets or sets the template pool id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid TemplatePoolID { get; set; }

        /// <summary>Gets or sets the login source enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool LoginSourceEnabled { get; set; }

        /// <summary>Gets or sets the login source value.</summary>
        [DataMember]
        [XmlAttribute]
        int LoginSourceValue { get; set; }

        /// <summary>Gets or sets the job log user name enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool JobLogUserNameEnabled { get; set; }

        /// <summary>Gets or sets the job log user name value.</summary>
        [DataMember]
        [XmlAttribute]
        bool JobLogUserNameValue { get; set; }

        /// <summary>Gets or sets the job log domain enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool JobLogDomainEnabled { get; set; }

        /// <summary>Gets or sets the job log domain value.</summary>
        [DataMember]
        [XmlAttribute]
        bool JobLogDomainValue { get; set; }

        /// <summary>Gets or sets the job confirmation sheet enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool JobConfirmationSheetEnabled { get; set; }

        /// <summary>Gets or sets the job confirmation sheet value.</summary>
        [DataMember]
        [XmlAttribute]
        int JobConfirmationSheetValue { get; set; }

        /// <summary>Gets or sets the ValidationServerCnt.</summary>
        [DataMember]
        [XmlAttribute]
        int ValidationServerCnt { get; set; }

        /// <summary>Gets or sets the default validation server id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid DefaultValidationServerID { get; set; }

        /// <summary>Gets or sets the validation server1 id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ValidationServer1ID { get; set; }

        /// <summary>Gets or sets the validation server2 id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ValidationServer2ID { get; set; }

        /// <summary>Gets or sets the validation server3 id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ValidationServer3ID { get; set; }

        /// <summary>Gets or sets the validation server4 id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ValidationServer4ID { get; set; }

        /// <summary>Gets or sets the validation server5 id.</summary>
        [DataMember]
        [XmlAttribute]
        Guid ValidationServer5ID { get; set; }

        /// <summary>Gets or sets the default template display enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool DefaultTemplateDisplayEnabled { get; set; }

        /// <summary>Gets or sets the default template display value.</summary>
        [DataMember]
        [XmlAttribute]
        int DefaultTemplateDisplayValue { get; set; }

        /// <summary>Gets or sets the default template selection enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool DefaultTemplateSelectionEnabled { get; set; }

        /// <summary>Gets or sets the default template selection value.</summary>
        [DataMember]
        [XmlAttribute]
        int DefaultTemplateSelectionValue { get; set; }

        /// <summary>Gets or sets the allow manual entry of dest enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool AllowManualEntryOfDestEnabled { get; set; }

        /// <summary>Gets or sets the allow manual entry of dest value.</summary>
        [DataMember]
        [XmlAttribute]
        bool AllowManualEntryOfDestValue { get; set; }

        /// <summary>Gets or sets the arithmetic encoding enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool ArithmeticEncodingEnabled { get; set; }

        /// <summary>Gets or sets the arithmetic encoding value.</summary>
        [DataMember]
        [XmlAttribute]
        bool ArithmeticEncodingValue { get; set; }

        /// <summary>Gets or sets the huffman encoding enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool HuffmanEncodingEnabled { get; set; }

        /// <summary>Gets or sets the huffman encoding value.</summary>
        [DataMember]
        [XmlAttribute]
        bool HuffmanEncodingValue { get; set; }

        /// <summary>Gets or sets the MRC compression enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool MRCCompressionEnabled { get; set; }

        /// <summary>Gets or sets the MRC compression value.</summary>
        [DataMember]
        [XmlAttribute]
        bool MRCCompressionValue { get; set; }

        /// <summary>Gets or sets the MRC compression format enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool MRCCompressionFormatEnabled { get; set; }

        /// <summary>Gets or sets the MRC compression format value.</summary>
        [DataMember]
        [XmlAttribute]
        int MRCCompressionFormatValue { get; set; }

        /// <summary>Gets or sets the JBIG2 arithmetic encoding enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool JBIG2ArithmeticEncodingEnabled { get; set; }

        /// <summary>Gets or sets the JBIG2 arithmetic encoding value.</summary>
        [DataMember]
        [XmlAttribute]
        bool JBIG2ArithmeticEncodingValue { get; set; }

        /// <summary>Gets or sets the JBIG2 huffman encoding enabled.</summary>
        [DataMember]
        [XmlAttribute]
        bool JBIG2HuffmanEncodingEnabled { get; set; }

        /// <summary>Gets or sets the JBIG2 huffman encoding value.</summary>
        [DataMember]
        [XmlAttribute]
        bool JBIG2HuffmanEncodingValue { get; set; }
    }
}
