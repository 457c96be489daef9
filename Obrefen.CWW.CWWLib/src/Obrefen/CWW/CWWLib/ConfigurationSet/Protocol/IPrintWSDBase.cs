using System;
using Obrefen.CWW.Discovery.ConfigSet;
using CaldaNex.Utilities;
using System.ServiceModel;
using System.Security.Cryptography;

using MimeZo.Services.API.Client;


using System.Web.Services.Protocols;

using Newtonsoft.Json;

using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Protocol
{
    #region IPrintWSDBase

   /// <summary>
   /// Web-services discovery (WSD) settings. It uses the same Enabled/Value pairing as the print
   /// settings. Unlike IPrintBase it carries no DataMember or XmlAttribute markers.
   /// </summary>
   public interface IPrintWSDBase
   {
      #region ENUMERATIONS
      #endregion

      #region DATA PROPERTIES

      /// <summary>
      /// Shared key with IPrintBase.WSDID.
      /// </summary>
      Guid WSDID { get; set; }

      bool WSDEnabled { get; set; }

      bool WSDValue { get; set; }

      bool DiscoEnabled { get; set; }

      bool DiscoValue { get; set; }

      bool DiscoPortEnabled { get; set; }

      int DiscoPortValue { get; set; }

      bool DiscoMulticastEnabled { get; set; }

      bool DiscoMulticastValue { get; set; }

      /// <summary>
      /// Print, transfer and scan ports each have their own Enabled flag, so any one of them can be
      /// left out of the set on its own.
      /// </summary>
      bool PrintEnabled { get; set; }

      bool PrintValue { get; set; }

      bool PrintPortEnabled { get; set; }

      int PrintPortValue { get; set; }

      bool TransferPortEnabled { get; set; }

      int TransferPortValue { get; set; }

      bool ScanPortEnabled { get; set; }

      int ScanPortValue { get; set; }
      #endregion
   }
   #endregion



   /// <summary>
   /// Alert (trap) registration actions. Numbering starts at 1, so default(TrapAction), which is 0,
   /// matches no named member. ClearSelected through ClearAll take 2 to 4 implicitly, so inserting
   /// a member shifts every value after it.
   /// </summary>
   public enum TrapAction
   {
      RegisterServer = 1,

      ClearSelected,

      ClearServer,

      ClearAll

   }
}
