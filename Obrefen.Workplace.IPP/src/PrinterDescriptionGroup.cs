using System.Collections.Generic;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Attribute group opened by the printer-attributes tag; it starts empty and is filled through
    /// AddAttribute.
    /// </summary>
    public class PrinterDescriptionGroup : AttributeGroup
    {
        public override string Name => "Printer Description";
        public override string BeginAttributeGroupTag => "printer-attributes-tag";
        public override byte BeginAttributeGroupTagValue => (byte)Tags.Lookup(BeginAttributeGroupTag).Key;

        public PrinterDescriptionGroup()
        {
        }

        /// <summary>
        /// Layout is the tag byte, then the attributes in insertion order.
        /// </summary>
        public override byte[] Serialize()
        {
            List<byte> bytes = new List<byte>();
            bytes.Add(BeginAttributeGroupTagValue);
            Attributes.ForEach(a => bytes.AddRange(a.Serialize()));
            return bytes.ToArray();
        }

        public override void Deserialize()
        {
        }
    }
}
