/*
 * Holds everything known about one IPP request as it moves through parsing, validation, processing
 * and response building. It keeps the header values, the operation and additional attributes, the
 * lists of unsupported attributes, and the status codes set along the way. Derived properties such
 * as JobName, PrinterUri and JobId scan OperationAttributes in order and use the first matching
 * name, returning null, false or -1 when there is none. Each attribute value is stored with its
 * type code split off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Obrefen.Workplace.IPP.CoreIPP
{
    public class IPPRequest
    {
        /// <summary>
        /// Group tag of the unsupported-attributes group in a response (RFC 8010 3.5.1).
        /// </summary>
        public enum DelimiterTag : byte
        {
            UNSUPPORTED_ATTRIBUTES_TAG = 0x05
        }

        /// <summary>
        /// -1 means not yet known; JobId returns a cached id only when it is positive, so a lookup
        /// that finds nothing is repeated on the next read.
        /// </summary>
        private int mJobId = -1;
        public bool AttributeFidelity;
        public List<IPPRequest.IPPAttribute> OperationAttributes = new List<IPPRequest.IPPAttribute>();
        public List<IPPRequest.IPPAttribute> AdditionalAttributes = new List<IPPRequest.IPPAttribute>();
        /// <summary>
        /// The two unsupported lists decide whether response builders emit an
        /// unsupported-attributes group; when both are empty, no group is written.
        /// </summary>
        public List<IPPRequest.IPPAttribute> UnsupportedOperationAttributes = new List<IPPRequest.IPPAttribute>();
        public List<IPPRequest.IPPAttribute> UnsupportedJobAttributes = new List<IPPRequest.IPPAttribute>();

        public byte[] IPPVersion { get; set; }

        public Operation Operation { get; set; }

        public int RequestId { get; set; }

        public int OperationAttrCount { get; set; }

        public string targetPrinterUri { get; set; }

        public PrinterInfo PrinterInfo { get; set; }

        public PrinterStatus PrinterStatus { get; set; }

        public short ParserStatusCode { get; set; }

        /// <summary>
        /// IppRequestProcessor goes on to request processing only when this equals StatusCode.OK.
        /// </summary>
        public short ValidationStatusCode { get; set; }

        public string BonjourPrinterURI { get; set; }

        public Stream IPPRequestStream { get; set; }

        public byte[] IppRawAttributes { get; set; }

        public int SendDocumentItem { get; set; }

        public HttpListenerBasicIdentity UserCredentials { get; set; }

        public string JobSubmittedName { get; set; }

        public string JobName
        {
            get
            {
                string jobName = null;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    if (operationAttribute.Name.Equals("job-name"))
                    {
                        jobName = operationAttribute.Value;
                        break;
                    }
                }
                return jobName;
            }
        }

        public string RequestingUserName
        {
            get
            {
                string userName = null;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    if (operationAttribute.Name.Equals("requesting-user-name"))
                    {
                        userName = operationAttribute.Value;
                        break;
                    }
                }
                return userName;
            }
        }

        public string PrinterUri
        {
            get
            {
                string printerUri = null;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    if (operationAttribute.Name.Equals("printer-uri"))
                    {
                        printerUri = operationAttribute.Value;
                        break;
                    }
                }
                if (printerUri == null && this.Operation == Operation.SendDocument)
                {
                    foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                    {
                        if (operationAttribute.Name.Equals("job-uri"))
                        {
                            printerUri = operationAttribute.Value.Substring(0, operationAttribute.Value.LastIndexOf("/"));
                            break;
                        }
                    }
                }
                return printerUri;
            }
        }

        public int JobId
        {
            get
            {
                // A value set through the setter, or found by an earlier lookup, is returned only
                // if it is positive; zero or negative values fall through to a fresh scan.
                if (this.mJobId > 0)
                    return this.mJobId;
                int result = -1;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    // Whichever of job-id or job-uri comes first in the list decides the result;
                    // int.Parse on job-id has no try block, so non-numeric text throws to the
                    // caller.
                    if (operationAttribute.Name.Equals("job-id"))
                    {
                        result = int.Parse(operationAttribute.Value);
                        break;
                    }
                    if (operationAttribute.Name.Equals("job-uri"))
                    {
                        try
                        {
                            result = int.Parse(operationAttribute.Value.Substring(operationAttribute.Value.LastIndexOf("/") + 1));
                            break;
                        }
                        catch (Exception ex)
                        {
                            ex.HelpLink = "";
                            result = -1;
                            break;
                        }
                    }
                }
                this.mJobId = result;
                return result;
            }
            set => this.mJobId = value;
        }

        /// <summary>
        /// Tells only whether last-document was sent, whatever its value; LastDocument below reads
        /// the value itself.
        /// </summary>
        public bool LastDocumentExists
        {
            get
            {
                bool exists = false;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    if (operationAttribute.Name.Equals("last-document"))
                    {
                        exists = true;
                        break;
                    }
                }
                return exists;
            }
        }

        public bool LastDocument
        {
            get
            {
                bool isLastDocument = false;
                foreach (IPPRequest.IPPAttribute operationAttribute in this.OperationAttributes)
                {
                    if (operationAttribute.Name.Equals("last-document"))
                    {
                        // bool.Parse throws on any text other than true or false; without the
                        // attribute the result is false.
                        isLastDocument = bool.Parse(operationAttribute.Value);
                        break;
                    }
                }
                return isLastDocument;
            }
        }

        public string JobUUID { get; set; }

        public string OriginalJobName { get; set; }

        public class IPPAttribute
        {
            /// <summary>
            /// The raw value carries its attribute type code in its first character. Value keeps
            /// the text from index 2 onward, so the raw string needs at least two characters or
            /// Substring throws.
            /// </summary>
            public IPPAttribute(string name, string value)
            {
                this.Name = name;
                this.Value = value.ToString().Substring(2);
                this.AttrType = (AttributeType)Convert.ToByte(value[0]);
            }

            public string Name { get; set; }

            public string Value { get; set; }

            public AttributeType AttrType { get; set; }
        }
    }
}
