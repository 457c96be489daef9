using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Only Letter has an explicit value; each later member counts up by one from the one before
    /// it.
    /// </summary>
    [DataContract]
	public enum MediaSizes : int
    {
        /// <summary>
        /// Inserting or reordering a member shifts every later number. Stored or sent integers
        /// would then map to other sizes.
        /// </summary>
        [EnumMember]
        Letter = 0,
        [EnumMember]
        Legal,
        [EnumMember]
        Ledger,
        [EnumMember]
        Executive,
        [EnumMember]
        Quarto,
        [EnumMember]
        Folio,
        [EnumMember]
        Statement,
        [EnumMember]
        Envelope,
        /// <summary>
        /// A0 to A10 are 8 to 18, B0 to B10 are 19 to 29, and C0 to C10 are 30 to 40.
        /// </summary>
        [EnumMember]
        A0,
        [EnumMember]
        A1,
        [EnumMember]
        A2,
        [EnumMember]
        A3,
        [EnumMember]
        A4,
        [EnumMember]
        A5,
        [EnumMember]
        A6,
        [EnumMember]
        A7,
        [EnumMember]
        A8,
        [EnumMember]
        A9,
        [EnumMember]
        A10,
        [EnumMember]
        B0,
        [EnumMember]
        B1,
        [EnumMember]
        B2,
        [EnumMember]
        B3,
        [EnumMember]
        B4,
        [EnumMember]
        B5,
        [EnumMember]
        B6,
        [EnumMember]
        B7,
        [EnumMember]
        B8,
        [EnumMember]
        B9,
        [EnumMember]
        B10,
        [EnumMember]
        C0,
        [EnumMember]
        C1,
        [EnumMember]
        C2,
        [EnumMember]
        C3,
        [EnumMember]
        C4,
        [EnumMember]
        C5,
        [EnumMember]
        C6,
        [EnumMember]
        C7,
        [EnumMember]
        C8,
        [EnumMember]
        C9,
        [EnumMember]
        C10,
        /// <summary>
        /// Other is last, at 41. A new size added after it keeps the existing numbers unchanged.
        /// </summary>
        [EnumMember]
        Other
    }

}
