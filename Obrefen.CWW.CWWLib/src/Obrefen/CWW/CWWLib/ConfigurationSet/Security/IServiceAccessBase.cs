using System;
using System.Xml.Serialization;
using Obrefen.CWW.Discovery.ConfigSet;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
{
    /// <summary>
    /// Service permission contract with no serialization attributes; its Values are strings and it
    /// carries no IsNew flag.
    /// </summary>
    public interface IServiceAccessBase
    {
        /// <summary>
        /// Matches IAuthenticationBase.ServiceAccessID.
        /// </summary>
        Guid ServiceAccessID { get; set; }
        bool CopyEnabled { get; set; }
       string CopyValue { get; set; }
        bool NetworkScanningEnabled { get; set; }
       string NetworkScanningValue { get; set; }
        bool EmailEnabled { get; set; }
       string EmailValue { get; set; }
        bool InternetFaxEnabled { get; set; }
       string InternetFaxValue { get; set; }
        bool EmbeddedFaxEnabled { get; set; }
       string EmbeddedFaxValue { get; set; }
        bool SaveJobReprintEnabled { get; set; }
       string SaveJobReprintValue { get; set; }
        bool ReprintSavedJobEnabled { get; set; }
       string ReprintSavedJobValue { get; set; }
        bool CustomServicesEnabled { get; set; }
       string CustomServicesValue { get; set; }
        bool IDCardCopyEnabled { get; set; }
       string IDCardCopyValue { get; set; }
    }
}
