using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Default
{
    /// <summary>
    /// IFeatureInstallationBase  
    /// </summary>
    public interface IFeatureInstallationBase
    {

        /// <summary>
        /// Check if it is a new created item
        /// </summary>
        [DataMember]
        bool IsNew { get; set; }


        /// <summary>
        /// Internal identifier of this installation feature set. It is not offered as an editable
        /// setting.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.Internal)]
        Guid FeatureInstallationID { get; set; }


        /// <summary>
        /// Switch for allowing print file updates.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.EnableSetting)]
        [DescriptorInfo(IndexType.ParameterBool, "XrxApp_FeatureInstallation_AllowPrintFileUpdate  ", "XrxApp_FeatureInstallation_AllowPrintFileUpdate  ", "StringAllowPrintFileUpdateDescription", SimpleType.BoolOnOff)]
        bool AllowPrintFileUpdateEnabled { get; set; }

        /// <summary>
        /// Index into the PrintUpdates choices. It is applied together with
        /// AllowPrintFileUpdateEnabled.
        /// </summary>
        [DataMember]
        [XmlAttribute]
        [ConfigurationParameter(ParameterType.ConfigurationValue)]
        [DescriptorInfo(IndexType.EnumAllowPrintFileUpdate, "XrxApp_FeatureInstallation_AllowPrintFileUpdateValue  ", "XrxApp_FeatureInstallation_AllowPrintFileUpdateValue  ", "StringAllowPrintFileUpdateValueDescription", SimpleType.PrintUpdates, 0)]
        int AllowPrintFileUpdateValue { get; set; }

    }
}
