/*
 * Holds one IPP attribute: a name fixed at construction, a value tag that can be changed later,
 * and a list of untyped values. The list starts empty, and callers fill it and cast its entries
 * themselves.
 */
using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Attribute wrapper
    /// </summary>
    public class IppAttribute
    {
        /// <summary>
        /// Name of the attribute
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Value tag
        /// </summary>
        public IppValueTag ValueTag { get; set; }

        /// <summary>
        /// Generic values list
        /// <para>Use ValueAsType to cast values.</para>
        /// </summary>
        public List<object> Values { get; } = new List<object>();

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="name">name of the attribute</param>        
        /// <param name="valueTag">valueTag</param>
        public IppAttribute(string name, IppValueTag valueTag)
        {
            Name = name;
            ValueTag = valueTag;
        }
    }
}
