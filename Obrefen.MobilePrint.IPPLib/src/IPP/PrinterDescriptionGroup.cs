using System.Collections.Generic;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// This group starts empty and is filled only through AddAttribute.
    /// </summary>
    public class PrinterDescriptionGroup : AttributeGroup
    {
        public override string Name
        {
            get { return "Printer Description"; }
        }

        public override string BeginAttributeGroupTag
        {
            get { return "printer-attributes-tag"; }
        }

        public override byte BeginAttributeGroupTagValue
        {
            get { return (byte)Tags.Lookup(BeginAttributeGroupTag).Key; }
        }

        public PrinterDescriptionGroup()
        { }

        public override byte[] Serialize()
        {
            List<byte> bytes = new List<byte>();

            // One tag byte leads the group, so an empty group serializes to exactly one byte.
            bytes.Add(this.BeginAttributeGroupTagValue);
            //now add each attribute
            this.Attributes.ForEach(a =>
            {
                bytes.AddRange(a.Serialize());
            });

            return bytes.ToArray();
        }

        public override void Deserialize()
        {
        }

    }
}
