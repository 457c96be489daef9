using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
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

        public override byte[] Serialize()
        {
            var bytes = new List<byte>();

            // The group's opening tag byte must come before its attributes, which are then written
            // in list order, each adding its own serialized bytes.
            bytes.Add(BeginAttributeGroupTagValue);
            Attributes.ForEach(a => bytes.AddRange(a.Serialize()));

            return bytes.ToArray();
        }

        public override void Deserialize()
        {
            // Reading this group back always throws.
            throw new System.NotSupportedException();
        }
    }
}
