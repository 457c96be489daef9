/*
 * Produces the binary IPP block that follows the HTTP header in a print request. Without a
 * supplied block, it writes version 1.0, the two-byte operation code, request id 1, the operation
 * group, the job group and the end tag. With a supplied block, it parses it through
 * IppRequestParser, sets printer-uri and requesting-user-name to this request's values, and
 * serializes it again. The constructor always builds operation attributes with an empty document
 * format.
 */
using Obrefen.MobilePrint.IPPLib.IPP;
using System.IO;

namespace Obrefen.MobilePrint.IPPLib
{
    class IPPRequest
    {
        private const byte versionMajor = 0x01;
        private const byte versionMinor = 0x00;
        string printerUri { get; set; }
        string requestingUser { get; set; }
        string jobName { get; set; }
        private readonly OperationAttributes operationAttributes;
        private readonly JobAttributes jobAttributes;
        private readonly Operation operation;

        public IPPRequest( string _requestingUser, string _printerUri, string _jobName, Operation _operation = Operation.PrintJob)
        {
            requestingUser = _requestingUser;
            printerUri = _printerUri;
            jobName = _jobName;
            operation = _operation;
            
            operationAttributes = new OperationAttributes(printerUri, requestingUser, jobName,"" );
            jobAttributes = new JobAttributes();
        }

        public byte[] BuildIppAttributes(byte[] attributes)
        {
            if (attributes == null || attributes.Length==0)
            {
                return BuildIppAttributes();
            }

            IppMessage rm = IppRequestParser.Parse(attributes);
            
            IppRequestParser.SetStringAttribute(rm, "printer-uri", printerUri, IppValueTag.Uri);
            IppRequestParser.SetStringAttribute(rm, "requesting-user-name", requestingUser, IppValueTag.NameWithoutLanguage);

            return IppRequestParser.Serialize(rm);
        }


        public byte[] BuildIppAttributes()
        {
            byte[] result;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms))
            {
                ms.WriteByte(versionMajor);
                ms.WriteByte(versionMinor);
                // The operation enum is written as a two-byte big-endian value. GetShort throws
                // OverflowException for values outside the Int16 range.
                bw.Write(IPPUtils.GetShort((int)operation));
                bw.Write(IPPUtils.InttoBytes(1));  //the client specify that this request's id must be 1                
                operationAttributes.Write(bw);
                jobAttributes.Write(bw);
                // A single end-of-attributes tag closes the block; the document bytes follow it
                // directly in the HTTP body.
                bw.Write((byte)DelimiterTags.EndOfAttributes);

                result = ms.ToArray();
            }

            return result;
            
        }
    }
}
