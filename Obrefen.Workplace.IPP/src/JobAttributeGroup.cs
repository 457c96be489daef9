using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Attribute group opened by the job-attributes tag; the stored response is never parsed.
    /// </summary>
    public class JobAttributeGroup : AttributeGroup
    {
        private byte[] _response;

        public override string Name => "Job Description";
        public override string BeginAttributeGroupTag => "job-attributes-tag";
        public override byte BeginAttributeGroupTagValue => (byte)Tags.Lookup(BeginAttributeGroupTag).Key;

        public JobAttributeGroup()
        {
        }

        public JobAttributeGroup(byte[] response)
        {
            _response = response;
        }

        /// <summary>
        /// Layout is the group tag byte followed by each attribute's bytes in insertion order.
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
