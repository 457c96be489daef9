using System;
using Obrefen.CWW.Discovery.ConfigSet;
using CaldaNex.Utilities;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Security.Cryptography;

using MimeZo.Services.API.Client;


using System.Web.Services.Protocols;

using Newtonsoft.Json;

using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
   /// <summary>
   /// Settings contract for the device print protocols. Most settings come as an Enabled/Value
   /// pair. The Enabled flag says whether the setting is part of the set, and Value holds what is
   /// applied when it is.
   /// </summary>
   public interface IPrintBase
   {
      #region ENUMERATIONS
      #endregion

      #region DATA PROPERTIES

      /// <summary>
      /// Not marked as an XML attribute, so it travels in data contracts but is written as an
      /// element, not an attribute, if this interface's attributes are honored by the XML
      /// serializer.
      /// </summary>
      [DataMember]
      bool IsNew { get; set; }

      /// <summary>
      /// Identifies this print settings record. Guid.Empty is the default before one is assigned.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      Guid PrintID { get; set; }

      /// <summary>
      /// Line printer (LPR) group. The port, connection limit, PDL switching, hold and banner pairs
      /// below each carry their own Enabled flag, independent of this one.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPREnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPRValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPRPortEnabled { get; set; }

      /// <summary>
      /// Port number as an int. No range check is made here, so limits on valid ports are left to
      /// whatever consumes the value.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int LPRPortValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPRMaxConnectionsEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int LPRMaxConnectionsValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPRPDLSwitchingEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool LPRPDLSwitchingValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PlaceTemporaryHoldonWhichJobsEnabled { get; set; }

      /// <summary>
      /// Stored as an int code, not a bool, so it selects among several job choices rather than
      /// switching a feature on or off.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int PlaceTemporaryHoldonWhichJobsValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PDLBannerPageEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PDLBannerPageValue { get; set; }


      /// <summary>
      /// Raw IP (IP direct) group. P1, P2 and P3 repeat the same port, BiDi, PDL switching,
      /// connection and end-of-job timeout pairs for three separate ports. A change to one port's
      /// fields should be mirrored in the other two.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1PortEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP1PortValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1BiDiEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1BiDiValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1PDLSwitchingEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1PDLSwitchingValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1MaxConnectionsEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP1MaxConnectionsValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP1EOJTimeoutEnabled { get; set; }

      /// <summary>
      /// Timeout held as a plain int. The unit is not fixed by this contract.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP1EOJTimeoutValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2PortEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP2PortValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2BiDiEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2BiDiValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2PDLSwitchingEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2PDLSwitchingValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2MaxConnectionsEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP2MaxConnectionsValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP2EOJTimeoutEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP2EOJTimeoutValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3PortEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP3PortValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3BiDiEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3BiDiValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3PDLSwitchingEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3PDLSwitchingValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3MaxConnectionsEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP3MaxConnectionsValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPDirectP3EOJTimeoutEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int IPDirectP3EOJTimeoutValue { get; set; }

      /// <summary>
      /// Internet printing (IPP) group.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPPEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPPValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPPIdentifyPrinterEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IPPIdentifyPrinterValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool RemoteIPPFaxOutLogDisplayEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool RemoteIPPFaxOutLogDisplayValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool FTPEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool FTPValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool SFTPFillingEnabled { get; set; }

      /// <summary>
      /// Typed by the sftpfilling enum rather than int, so serialized values must match that enum's
      /// members.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      sftpfilling SFTPFillingValue { get; set; }


      
      /// <summary>
      /// Link to a web-services discovery record. IPrintWSDBase declares a WSDID of the same type,
      /// so this is the key shared with those settings.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      Guid WSDID { get; set; }




      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IsPrintFromUSBEnabled { get; set; }

      /// <summary>
      /// Value half of the IsPrintFromUSBEnabled pair. Despite its name, IsPrintFromUSBEnabled is
      /// the inclusion flag and this property holds the actual on/off setting.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool IsPrintFromUSBEnabledValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool USBConnectionModeEnabled { get; set; }

      /// <summary>
      /// Connection mode as an int code, not a bool.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int USBConnectionModeValue { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PrintTimeOutEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int PrintTimeOutValue { get; set; }
      

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PoweredDuringSleepModeEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool PoweredDuringSleepModeValue { get; set; }
      #endregion

      #region FOR SECURED PRINT

      /// <summary>
      /// Secure print group. Each Value is an int code, not a bool, so it picks an option rather
      /// than toggling one.
      /// </summary>
      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool RequireAuthenticationEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int RequireAuthenticationValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool ValidationLocationEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int ValidationLocationValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool AuthenticationTypeEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int AuthenticationTypeValue { get; set; }


      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      bool DefaultServerEnabled { get; set; }

      [DataMember]
      [System.Xml.Serialization.XmlAttribute]
      int DefaultServerValue { get; set; }
      #endregion
   }
}
