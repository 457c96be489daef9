/*
 * Pairs a group tag, fixed at construction, with an ordered list of IppAttribute entries. The list
 * starts empty and callers fill it, but the list reference itself cannot be replaced.
 */
using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Attribute Group 
    /// </summary>
    public class IppAttributeGroup
    {
        /// <summary>
        /// Group tag
        /// </summary>
        public IppGroupTag GroupTag { get; }

        /// <summary>
        /// Associated attributes
        /// </summary>
        public List<IppAttribute> Attributes { get; } = new List<IppAttribute>();

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="tag">group tag</param>        
        public IppAttributeGroup(IppGroupTag tag)
        {
            GroupTag = tag;
        }
    }
}
