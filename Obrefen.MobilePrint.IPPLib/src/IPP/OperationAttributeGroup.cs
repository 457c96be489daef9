using System.Collections.Generic;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    public class OperationAttributeGroup : AttributeGroup
    {
        private byte[] _response;

        public override string Name
        {
            get { return "Operation Attributes"; }
        }

        public override string BeginAttributeGroupTag
        {
            get { return "operation-attributes-tag"; }
        }

        public override byte BeginAttributeGroupTagValue
        {
            // The tag number from the Tags table is cast to a single byte.
            get { return (byte) Tags.Lookup(BeginAttributeGroupTag).Key; }
        }

        public OperationAttributeGroup(string naturalLanguage, string printUri)
        {
            // IPP requires attributes-charset first and attributes-natural-language second, so
            // these Adds must stay in this order.
            Attributes.Add(new TextAttribute("attributes-charset", "utf-8", "charset"));
            Attributes.Add(new TextAttribute("attributes-natural-language", naturalLanguage, "naturalLanguage"));
            Attributes.Add(new TextAttribute("printer-uri", printUri, "uri"));
                        
        }

        /// <summary>
        /// This constructor adds no attributes, so Serialize emits only the group tag byte.
        /// </summary>
        public OperationAttributeGroup(byte[] response)
        {
            _response = response;
        }
                
        public override byte[] Serialize()
        {
            List<byte> bytes = new List<byte>();
           
            bytes.Add(this.BeginAttributeGroupTagValue);
            
            //now add each attribute
            this.Attributes.ToList().ForEach(a =>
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
