using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Entities.MobilePrinting
{
    /// <summary>
    /// Only Unspecified has an explicit value; each later member counts up by one from the one
    /// before it.
    /// </summary>
    [DataContract]
	public enum ColorModeEnum
	{
        /// <summary>
        /// Unspecified is 0, so it is the default for an unset colour mode.
        /// </summary>
        [EnumMember]
        Unspecified =0,
        [EnumMember]
        Color1,
        [EnumMember]
        Colors2,
        [EnumMember]
        Colors3,
        [EnumMember]
        Colors4,
        [EnumMember]
        Few_colors,
        [EnumMember]
        Auto,
        /// <summary>
        /// Inserting a member shifts every later number, for example Monochrome from 9, which would
        /// misread stored or sent values.
        /// </summary>
        [EnumMember]
        For_low_price_mode,
        [EnumMember]
        Mixed,
        [EnumMember]
        Monochrome,
        [EnumMember]
        Other

    }
}
