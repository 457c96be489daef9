// GENERATED-SKELETON
// IScanToSrvService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public interface IScanToSrvService
    {
        object Apply();
        object CheckCompliance();
        bool IsAttachmentFileTypeEnabled { get; set; }
        bool IsAttachmentFileTypeEnabledIsReadOnly { get; set; }
        bool IsDeviceNameEnabled { get; set; }
        bool IsDeviceNameEnabledIsReadOnly { get; set; }
        bool IsEmailAddressEnabled { get; set; }
        bool IsEmailAddressEnabledIsReadOnly { get; set; }
        bool IsIpAddressEnabled { get; set; }
        bool IsIpAddressEnabledIsReadOnly { get; set; }
        bool IsLocationEnabled { get; set; }
        bool IsLocationEnabledIsReadOnly { get; set; }
        bool IsMacAddressEnabled { get; set; }
        bool IsMacAddressEnabledIsReadOnly { get; set; }
        bool IsMailSecure { get; set; }
        bool IsMailSecureIsReadOnly { get; set; }
        bool IsNumOfImagesEnabled { get; set; }
        bool IsNumOfImagesEnabledIsReadOnly { get; set; }
        bool IsOnlySendToSelfEnable { get; set; }
        bool IsOnlySendToSelfReadOnly { get; set; }
        bool IsSerialNumberEnabled { get; set; }
        bool IsSerialNumberEnabledIsReadOnly { get; set; }
        bool IsUserNameEnabled { get; set; }
        bool IsUserNameEnabledIsReadOnly { get; set; }
        object S2EMessageBody { get; set; }
        bool S2EMessageBodyIsReadOnly { get; set; }
        object S2ESignature1 { get; set; }
        bool S2ESignature1IsReadOnly { get; set; }
        object S2ESignature2 { get; set; }
        bool S2ESignature2IsReadOnly { get; set; }
        object S2ESignature3 { get; set; }
        bool S2ESignature3IsReadOnly { get; set; }
        object S2ESignature4 { get; set; }
        bool S2ESignature4IsReadOnly { get; set; }
        object S2ESignature5 { get; set; }
        bool S2ESignature5IsReadOnly { get; set; }
        object S2ESignature6 { get; set; }
        bool S2ESignature6IsReadOnly { get; set; }
        object S2ESubjetLine { get; set; }
        bool S2ESubjetLineIsReadOnly { get; set; }
    }
}
