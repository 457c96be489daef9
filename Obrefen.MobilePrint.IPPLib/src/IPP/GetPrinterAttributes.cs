using System.Collections.Generic;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    public class GetPrinterAttributes : IPPIFRARequest
    {

        public GetPrinterAttributes(string printerUri, string deviceId)
            : base(printerUri)
        {
        }

        //<summary>Printer state</summary>
        public EnumAttribute PrinterStateAttribute { get; private set; }

        //<summary>Public description of printer</summary>
        public TextAttribute PrinterInfoAttribute { get; private set; }

        //<summary>List of printer state reason keywords</summary>
        public KeywordAttribute PrinterStateReasonsAttribute { get; private set; }

        //<summary>Printer name and version info</summary>
        public TextAttribute PrinterMakeAndModelAttribute { get; private set; }

        //<summary>Description of printer state</summary>
        public TextAttribute PrinterStateMessageAttribute { get; private set; }

        /// <summary>
        /// Build and serialize the request into byte array.
        /// </summary>
        public override byte[] Build()
        {
            // This holds attributes-charset, attributes-natural-language and printer-uri for this
            // request's printer.
            AttributeGroup operationGroup = GetStandardOperationGroup();

            // Get-Printer-Attributes sends only the operation group, so the extra-groups array is
            // empty.
            Message reqMessage = new Message(new Operation("Get-Printer-Attributes"), operationGroup, new AttributeGroup[0]);

            reqMessage.Serialize();

            return reqMessage.Payload;
        }


        /// <summary>
        /// Builds text from the properties set by the last DeserializeResponse call. Each missing
        /// attribute appears as "&lt;PropertyName&gt;=[null]; " and each present one as
        /// "&lt;attribute name&gt;=[value]; ".
        /// </summary>
        public string GetReadableResponse(byte[] response)
        {
            string readable = "";

            if (PrinterStateAttribute != null)
                readable += PrinterStateAttribute.Name + "=[" + PrinterStateAttribute.Value?.ToString() + "]; ";
            else
                readable += "PrinterStateAttribute=[null]; ";

            if (PrinterInfoAttribute != null)
                readable += PrinterInfoAttribute.Name + "=[" + PrinterInfoAttribute.Value?.ToString() + "]; ";
            else
                readable += "PrinterInfoAttribute=[null]; ";

            if (PrinterStateReasonsAttribute != null)
                readable += PrinterStateReasonsAttribute.Name + "=[" + PrinterStateReasonsAttribute.Value?.ToString() + "]; ";
            else
                readable += "PrinterStateReasonsAttribute=[null]; ";

            if (PrinterMakeAndModelAttribute != null)
                readable += PrinterMakeAndModelAttribute.Name + "=[" + PrinterMakeAndModelAttribute.Value?.ToString() + "]; ";
            else
                readable += "PrinterMakeAndModelAttribute=[null]; ";

            if (PrinterStateMessageAttribute != null)
                readable += PrinterStateMessageAttribute.Name + "=[" + PrinterStateMessageAttribute.Value?.ToString() + "]; ";
            else
                readable += "PrinterStateMessageAttribute=[null]; ";

            return readable;
        }

        //<summary>Deserialize the response from the device</summary>
        public override void DeserializeResponse(byte[] response)
        {
            // This override reads only the five printer attributes. It does not run the base
            // status-message parsing, so StatusMessage and DetailedStatusMessage are not set here.
            Message reqMessage = new Message(response);

            // Each template gives the name and tag to look up. The cast that follows assumes
            // GetAttribute returns the template's type: null stays null, and another type throws
            // InvalidCastException.
            IPPAttribute att1 = new EnumAttribute("printer-state", string.Empty, "enum");
            PrinterStateAttribute = (EnumAttribute)reqMessage.GetAttribute(att1);

            IPPAttribute att2 = new TextAttribute("printer-info", string.Empty, "textWithoutLanguage");
            PrinterInfoAttribute = (TextAttribute)reqMessage.GetAttribute(att2);

            // printer-state-reasons is read as a single keyword value.
            IPPAttribute att3 = new KeywordAttribute("printer-state-reasons", string.Empty, "keyword");
            PrinterStateReasonsAttribute = (KeywordAttribute)reqMessage.GetAttribute(att3);

            IPPAttribute att4 = new TextAttribute("printer-make-and-model", string.Empty, "textWithoutLanguage");
            PrinterMakeAndModelAttribute = (TextAttribute)reqMessage.GetAttribute(att4);

            IPPAttribute att5 = new TextAttribute("printer-state-message", string.Empty, "textWithoutLanguage");
            PrinterStateMessageAttribute = (TextAttribute)reqMessage.GetAttribute(att5);
        }

    }
}
