using System.Collections.Generic;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Covers both directions. The first constructor builds a request to serialize. The byte[]
    /// constructor parses a reply and keeps it in Payload for attribute searches.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Payload position just after the last match. GetNextAttribute resumes from here.
        /// </summary>
        private int _attributeIndex;

        public VersionNumber VersionNumber { get;private set; }
        public Operation Operation { get;private set; }
        public StatusCode StatusCode { get; private set; }
        public RequestId RequestId { get;private set; }
        public AttributeGroup OperationGroup { get; private set; }
        public AttributeGroup[] Groups { get; private set; }
        public byte[] Payload { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public Message(Operation operation, AttributeGroup operationGroup, AttributeGroup[] groups)
        {
            this.Operation = operation;
            this.OperationGroup = operationGroup;
            this.Groups = groups;
            // Requests are always sent with version 1.1 and a random request id.
            this.VersionNumber = new VersionNumber(1, 1);
            this.RequestId = new RequestId();
        }

        /// <summary>
        /// Serializes the contents of the Message, so that it can be printed.
        /// </summary>
        public void Serialize()
        {
            //Already serialized before
            if (this.Payload != null)
            {
                // Payload is computed once. Later changes to Operation or the groups are not
                // reflected in it.
                return;
            }

            // Order is version (2 bytes), operation (2), request id (4), operation group, other
            // groups, then the end tag. Groups must not be null.
            var serialized = new List<byte>();

            //NOTE: This section is sensitive and it should follow the sequence
            //1 Serialize Major and Minor version of IPP
            serialized.AddRange(this.VersionNumber.Serialize());
            //2 Serialize Operation
            serialized.AddRange(this.Operation.Serialize());
            //3 Serialize Operation ID
            serialized.AddRange(this.RequestId.Serialize());
            //4 Serialize Operation group
            serialized.AddRange(this.OperationGroup.Serialize());

            this.Groups.ToList().ForEach(g =>
                {
                    //5. Serialize Printer group
                    serialized.AddRange(g.Serialize());
                }
                );

            //6. Add end tag
            serialized.Add(this.GetEndAttribute());
            this.Payload = serialized.ToArray();
        }

        /// <summary>
        /// Gets the byte of the end-of-attributes tag
        /// </summary>
        private byte GetEndAttribute()
        {
            return (byte)(Tags.Lookup("end-of-attributes-tag").Key & 0xFF);
        }

        public Message(byte[] response)
        {
            this.Payload = response;

            // Each field is read only when the reply is long enough to contain it, so a short
            // reply leaves the later properties null.
            if (response.Length > 1)
            {
                this.VersionNumber = new VersionNumber((int)response[0], (int)response[1]);
            }

            if (response.Length > 3)
            {
                this.StatusCode = new StatusCode(response);
            }

            if (response.Length > 7)
            {
                this.RequestId = new RequestId(response);
            }

            // The operation group starts at byte 8, after version, status and request id.
            if (response.Length > 8)
            {
                this.OperationGroup = new OperationAttributeGroup(response);
            }
        }

        /// <summary>
        /// Get attribute from the received message using the name and searching from start index specified
        /// </summary>
        /// <param name="startIndex">Index respresenting where the search should be start from in the payload</param>
        /// <param name="attributeToSearch">Attribute to search with the matching criterian on the attribute name only</param>
        private IPPAttribute GetAttribute(int startIndex, IPPAttribute attributeToSearch)
        {
            IPPAttribute rc = null;

            if (this.Payload == null)
            {
                return rc;
            }

            // The search matches the tag, name length and name bytes, so both the tag and the name
            // have to agree.
            var search = new ByteArrayPatternSearch(attributeToSearch.StartWith(), Payload);

            var index = search.IndexOf(startIndex);

            if (index == -1)
            {
                return rc;
            }

            // Advancing by one past the match start is enough to stop the same attribute from
            // matching again.
            _attributeIndex = index + 1;
            rc = attributeToSearch.Clone();
            // The clone receives the payload from the match onwards. Deserialize then reads the
            // value that follows the name.
            rc.Deserialize(Payload.Skip(index).ToArray());

            return rc;
        }

        /// <summary>
        /// Get the Attribute from the message based on search attribute. 
        /// This method if first time called will return the matching attribute. 
        /// If needed to get next attribute with the same name then call GetNextAttribute method. 
        /// Note, this method always searches the attribute from start of payload.
        /// </summary>
        /// <param name="attributeToSearch">name of the attribute to search, instance of IPPAttribute is required, the value is no more required.</param>
        public IPPAttribute GetAttribute(IPPAttribute attributeToSearch)
        {
            // Resets the search to the start of the payload, which also resets where
            // GetNextAttribute continues from.
            return this.GetAttribute(0, attributeToSearch);
        }

        /// <summary>
        /// Get next attribute after last search. 
        /// Call GetAttribute first and then call this method as many time as needed.
        /// </summary>
        /// <param name="attributeToSearch">name of the attribute to search, instance of IPPAttribute is required, the value is no more required.</param>
        /// <returns>Next matching attribute will be returned.</returns>
        public IPPAttribute GetNextAttribute(IPPAttribute attributeToSearch)
        {
            // Before any successful GetAttribute call this starts at 0. After a failed search it
            // keeps the previous position.
            return this.GetAttribute(_attributeIndex, attributeToSearch);
        }
    }
}
