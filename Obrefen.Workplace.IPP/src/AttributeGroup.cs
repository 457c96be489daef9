using System.Collections.Generic;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Base for an encoded group of attributes.
    /// </summary>
    public abstract class AttributeGroup
    {
        public abstract string Name { get; }

        public abstract string BeginAttributeGroupTag { get; }

        public abstract byte BeginAttributeGroupTagValue { get; }

        /// <summary>
        /// Subclasses serialize this list in insertion order.
        /// </summary>
        protected readonly List<IPPAttribute> Attributes = new List<IPPAttribute>();

        public abstract byte[] Serialize();
        public abstract void Deserialize();

        public void AddAttribute(IPPAttribute attribute)
        {
            Attributes.Add(attribute);
        }
    }
}
