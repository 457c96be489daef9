namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Base for requests. Subclasses build the request bytes and parse the printer's reply.
    /// </summary>
    public abstract class IPPIFRARequest
    {
        protected readonly string _printerUri;

        /// <summary>
        /// Begin the building of an IFRA compliant request.
        /// </summary>
        /// <param name="printerUri">Printer URI in IPP format</param>
        public IPPIFRARequest(string printerUri)
        {
            this._printerUri = printerUri;
        }

        public abstract byte[] Build();

        /// <summary>
        /// Get operation attribute group based on ISO/IEC 10175 Document Printing
        /// Application(DPA).  Required.
        /// </summary>
        public OperationAttributeGroup GetStandardOperationGroup()
        {
            // The natural language is always "en-US". Each call returns a new group.
            return new OperationAttributeGroup("en-US", _printerUri);
        }

        /// <summary>
        /// Both messages can only be set by DeserializeResponse.
        /// </summary>
        public string StatusMessage { get; private set; }
        public string DetailedStatusMessage { get; private set; }
        public string PrinterUrl
        {
            get
            {
                return _printerUri;
            }
        }

        /// <summary>
        /// A message is set only when the reply has the attribute with a non-null value. Otherwise
        /// the property keeps its earlier value.
        /// </summary>
        public virtual void DeserializeResponse(byte[] response)
        {
            Message msg = new Message(response);
            IPPAttribute attStatusMessage = new TextAttribute("status-message", string.Empty, "textWithoutLanguage");
            IPPAttribute attDetailedStatusMessage = new TextAttribute("detailed-status-message", string.Empty, "textWithoutLanguage");

            attStatusMessage = msg.GetAttribute(attStatusMessage);
            attDetailedStatusMessage = msg.GetAttribute(attDetailedStatusMessage);

            if (attStatusMessage != null && attStatusMessage.Value != null)
            {
                this.StatusMessage = attStatusMessage.Value.ToString();
            }

            if (attDetailedStatusMessage != null && attDetailedStatusMessage.Value != null)
            {
                this.DetailedStatusMessage = attDetailedStatusMessage.Value.ToString();
            }
        }
    }
}
