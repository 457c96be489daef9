using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Location, contact and phone settings for a device, each paired with an Enabled flag.
    /// </summary>
    public interface IPrinterInfoBase
    {
        [DataMember]
        Boolean IsNew { get; set; }

        [DataMember, XmlAttribute]
        Guid PrinterInfoID { get; set; }

        [DataMember, XmlAttribute]
        Boolean PrinterLocationEnabled { get; set; }

        [DataMember, XmlAttribute]
        String PrinterLocationValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean SystemContactEnabled { get; set; }

        [DataMember, XmlAttribute]
        String SystemContactValue { get; set; }

        /// <summary>
        /// Int32 despite the Enabled suffix; the Boolean IsSecurePrintAccountingEnabled below is a
        /// separate member, and the two are not linked here.
        /// </summary>
        [DataMember, XmlAttribute]
        Int32 SecurePrintAccountingEnabled { get; set; }

        [DataMember, XmlAttribute]
        Boolean IsSecurePrintAccountingEnabled { get; set; }

        [DataMember, XmlAttribute]
        Boolean CustomerSupportPhoneNumberEnabled { get; set; }

        [DataMember, XmlAttribute]
        String CustomerSupportPhoneNumberValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean ServicePhoneNumberEnabled { get; set; }

        [DataMember, XmlAttribute]
        String ServicePhoneNumberValue { get; set; }

        [DataMember, XmlAttribute]
        Boolean SuppliesPhoneNumberEnabled { get; set; }

        [DataMember, XmlAttribute]
        String SuppliesPhoneNumberValue { get; set; }
    }
}
