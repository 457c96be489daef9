using System.Collections.Generic;
using System.Linq;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Opens the operation-attributes group. The charset and natural-language attributes are added
    /// first so they lead the encoded group.
    /// </summary>
    public class OperationAttributeGroup : AttributeGroup
    {
        private byte[] _response;

        public override string Name => "Operation Attributes";
        public override string BeginAttributeGroupTag => "operation-attributes-tag";
        public override byte BeginAttributeGroupTagValue => (byte)Tags.Lookup(BeginAttributeGroupTag).Key;

        public OperationAttributeGroup(string naturalLanguage, string printUri, string outputDeviceId)
        {
            Attributes.Add(new TextAttribute("attributes-charset", "utf-8", "charset"));
            Attributes.Add(new TextAttribute("attributes-natural-language", naturalLanguage, "naturalLanguage"));
            Attributes.Add(new TextAttribute("printer-uri", printUri, "uri"));
            // The device id is wrapped as a urn:uuid URI, e.g. "abc" becomes "urn:uuid:abc".
            Attributes.Add(new TextAttribute("output-device-uuid", $"urn:uuid:{outputDeviceId}", "uri"));
        }

        /// <summary>
        /// Keeps the response only; Deserialize does nothing with it, and no attributes are added.
        /// </summary>
        public OperationAttributeGroup(byte[] response)
        {
            _response = response;
        }

        public override byte[] Serialize()
        {
            List<byte> bytes = new List<byte>();
            bytes.Add(BeginAttributeGroupTagValue);
            // ToList copies the list, so attributes added during serialization are not included.
            Attributes.ToList().ForEach(a => bytes.AddRange(a.Serialize()));
            return bytes.ToArray();
        }

        public override void Deserialize()
        {
        }
    }
}
