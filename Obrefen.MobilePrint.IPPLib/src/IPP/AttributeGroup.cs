using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// A group serializes as its one-byte begin tag followed by its attributes.
    /// </summary>
    public abstract class AttributeGroup
    {
        protected readonly List<IPPAttribute> Attributes = new List<IPPAttribute>();

        public abstract string Name { get; }                    //attribute group name, i.e. "Operation Attributes"
        public abstract string BeginAttributeGroupTag { get; }  //text name
        public abstract byte BeginAttributeGroupTagValue { get; }
        public abstract byte[] Serialize();
        public abstract void Deserialize();

        public void AddAttribute(IPPAttribute attribute)
        {
            // Attributes are kept in the order added, which becomes their wire order. Duplicates
            // are not checked.
            Attributes.Add(attribute);
        }
    }
}
