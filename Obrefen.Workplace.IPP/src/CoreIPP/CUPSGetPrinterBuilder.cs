/*
 * Writes a printer attributes group for every printer the service manager lists, skipping any
 * whose identity name is exactly "CUPS", by running PrinterAttributesBuilder once per printer.
 */
using System.IO;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    internal class CUPSGetPrinterBuilder : AttributesBuilderBase
    {
        private IPPRequest m_IppRequest;
        private IPPServiceManager m_ServiceManager;

        public CUPSGetPrinterBuilder(IPPRequest ippRequest, IPPServiceManager serviceManager)
        {
            this.m_IppRequest = ippRequest;
            this.m_ServiceManager = serviceManager;
        }

        public override void Write(BinaryWriter bw)
        {
            foreach (PrinterInfo printerInfo in this.m_ServiceManager.GetPrinterInfoList())
            {
                if (!printerInfo.Identity.Name.Equals("CUPS"))
                {
                    // The shared request's PrinterInfo is overwritten before each builder is made,
                    // so after Write it still points at the last printer written.
                    this.m_IppRequest.PrinterInfo = printerInfo;
                    new PrinterAttributesBuilder(this.m_IppRequest).Write(bw);
                }
            }
        }
    }
}
