using System.Collections.Generic;
using System.IO;
using System.Text;
using TraceSoapMessage;
using Xunit;

namespace CWWLibTests
{
    /// <summary>
    /// The SOAP trace extension and the EIP XML validator, on plain strings, without a web service or a device.
    /// </summary>
    public class SoapTraceAndXmlValidatorTests
    {
        [Fact]
        public void IncomingSoapResponseStaysReadableForTheDeserializer()
        {
            const string response = "<Envelope><Body>ok</Body></Envelope>";
            bool enabled = CASoapMessage.Enabled;
            string xmlIn = CASoapMessage.XMLIn;
            try
            {
                CASoapMessage.Enabled = false;
                var trace = new TraceExtension();
                trace.Initialize(null);
                Stream buffer = trace.ChainStream(new MemoryStream(Encoding.UTF8.GetBytes(response)));

                trace.WriteInput(null);

                Assert.Equal(response, CASoapMessage.XMLIn);
                Assert.Equal(0, buffer.Position);
                Assert.Equal(response, new StreamReader(buffer).ReadToEnd());
            }
            finally
            {
                CASoapMessage.Enabled = enabled;
                CASoapMessage.XMLIn = xmlIn;
            }
        }

        [Fact]
        public void AnInvalidMessageStaysInvalidWhenItsTaggedElementIsValid()
        {
            string xsd = Path.GetTempFileName();
            try
            {
                File.WriteAllText(xsd, "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"v\" type=\"xs:int\"/></xs:schema>");
                var validator = new Obrefen.EIPDDK.EIPXMLValidator.EIPXMLValidator();

                // The whole message has an undeclared root; the tagged element holds a valid <v>.
                var result = validator.validateXml("<m><t>&lt;v&gt;5&lt;/v&gt;</t></m>", xsd, new List<string> { "t" });

                Assert.False(result.isValid);
            }
            finally
            {
                File.Delete(xsd);
            }
        }
    }
}
