/*
 * Writes no attributes of its own: it emits only the unsupported-attributes group, and only when
 * the request has unsupported job or operation attributes.
 */
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    internal class EmptyAttributesBuilder : AttributesBuilderBase
    {
        private IPPRequest m_IPPRequest;

        public EmptyAttributesBuilder(IPPRequest ippRequest) => this.m_IPPRequest = ippRequest;

        public override void Write(BinaryWriter bw)
        {
            if (this.m_IPPRequest.UnsupportedJobAttributes.Count <= 0 && this.m_IPPRequest.UnsupportedOperationAttributes.Count <= 0)
                return;
            this.WriteUnsupportedAttributeGroup(this.m_IPPRequest, bw);
        }
    }
}
