using System;
using System.Collections.Generic;
using System.Linq;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// IPP message: built from parts and serialized, or wrapped around received bytes for attribute
    /// lookup.
    /// </summary>
    public class Message
    {
        public VersionNumber VersionNumber { get; private set; }

        public Operation Operation { get; private set; }

        public StatusCode StatusCode { get; private set; }

        public byte[] StatusCodeBytes { get; private set; }

        public RequestId RequestId { get; private set; }

        public AttributeGroup OperationGroup { get; private set; }

        public AttributeGroup[] Groups { get; private set; }

        public byte[] Payload { get; private set; }

        private int _attributeIndex = 0;

        public Message(Operation operation, AttributeGroup operationGroup, AttributeGroup[] groups, byte[] statusCode = null, RequestId requestId = null)
        {
            this.Operation = operation;
            this.OperationGroup = operationGroup;
            this.Groups = groups;
            // Outgoing messages always carry IPP version 2.0.
            this.VersionNumber = new VersionNumber(2, 0);
            
            if(statusCode == null)
            {
                // Default status bytes 0x0001 are written only when serialized as a response.
                StatusCodeBytes = new byte[] { 0x00, 0x01 };
            }
            else
            {
                StatusCodeBytes = statusCode;
            }

            if (requestId == null)
            {
                requestId = new RequestId();
            }

            this.RequestId = requestId;
        }

        /// <summary>
        /// Serializes once; later calls return early, so a different isResponse has no effect after
        /// the first call. Order: version, status or operation, request id, operation group, other
        /// groups, end tag.
        /// </summary>
        public void Serialize(bool isResponse = false)
        {
            if (Payload != null)
            {
                return;
            }

            var serialized = new List<byte>();
            serialized.AddRange(this.VersionNumber.Serialize());
            if (isResponse)
            {
                serialized.AddRange(StatusCodeBytes);
            }
            else
            {
                serialized.AddRange(this.Operation.Serialize());
            }
            serialized.AddRange(this.RequestId.Serialize());
            serialized.AddRange(this.OperationGroup.Serialize());

            this.Groups.ToList().ForEach(g =>
            {
                serialized.AddRange(g.Serialize());
            });

            //Key	Name of Enumeration	Description
            //0x03	end-of-attributes-tag	End of the "message header" and "attribute" sections.  No values follow this tag.
            serialized.Add(this.GetEndAttribute());

            this.Payload = serialized.ToArray();

        }

        private byte GetEndAttribute()
        {
            return (byte)(Tags.Lookup("end-of-attributes-tag").Key & 0XFF);
        }

        public Message(byte[] response)
        {
            this.Payload = response;
        }

        /// <summary>
        /// Finds the attribute's start pattern from starrtIndex and deserializes from there; null
        /// when absent or when there is no payload.
        /// </summary>
        private IPPAttribute GetAttribute(int starrtIndex, IPPAttribute attributeToSearch)
        {
            IPPAttribute attribute = null;

            if (this.Payload == null)
            {
                return attribute;
            }

            if (Payload == null)
            {
                return attribute;
            }

            var byteArraySearch = new ByteArrayPatternSearch(attributeToSearch.StartWith(), this.Payload);

            var index = byteArraySearch.IndexOf(starrtIndex);

            if (index == -1)
            {
                return attribute;
            }

            // Next search starts one byte past this match, so GetNextAttribute walks successive
            // occurrences.
            this._attributeIndex = index + 1;

            attribute = attributeToSearch.Clone();

            attribute.Deserialize(Payload.Skip(index).ToArray());

            return attribute;
        }

        public IPPAttribute GetAttribute(IPPAttribute attributeToSearch)
        {
            return GetAttribute(0, attributeToSearch);
        }

        /// <summary>
        /// Continues from the last match of any attribute, not just this one.
        /// </summary>
        public IPPAttribute GetNextAttribute(IPPAttribute attributeToSearch)
        {
            return GetAttribute(_attributeIndex, attributeToSearch);
        }
    }
}
