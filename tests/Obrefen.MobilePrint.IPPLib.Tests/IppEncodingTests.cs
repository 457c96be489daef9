using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Obrefen.MobilePrint.IPPLib.IPP;
using Xunit;

namespace Obrefen.MobilePrint.IPPLib.Tests
{
    public class IppEncodingTests
    {
        private static readonly byte[] Header = { 1, 1, 0, 2, 0, 0, 0, 9 };

        /// <summary>
        /// One attribute on the wire: tag, name length, name, value length, value.
        /// </summary>
        private static byte[] Attr(byte tag, string name, byte[] value)
        {
            byte[] n = Encoding.UTF8.GetBytes(name);
            return new[] { tag, (byte)(n.Length >> 8), (byte)n.Length }.Concat(n)
                .Concat(new[] { (byte)(value.Length >> 8), (byte)value.Length }).Concat(value).ToArray();
        }

        private static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

        private static byte[] Request(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }

        private static byte[] OperationGroup()
        {
            return Request(new byte[] { 0x01 },
                Attr(0x47, "attributes-charset", Text("utf-8")),
                Attr(0x48, "attributes-natural-language", Text("en")),
                Attr(0x45, "printer-uri", Text("ipp://old.invalid/ipp")));
        }

        public static IEnumerable<object[]> WellFormedRequests()
        {
            // A keyword with a second value (empty name) and the document after the end tag.
            yield return new object[] { Request(Header, OperationGroup(), new byte[] { 0x02 },
                Attr(0x44, "finishings-col", Text("staple")), Attr(0x44, "", Text("punch")),
                new byte[] { 0x03 }, Text("%PDF-1.4")) };
            // Integer, boolean and a collection with a member.
            yield return new object[] { Request(Header, OperationGroup(), new byte[] { 0x02 },
                Attr(0x21, "copies", new byte[] { 0, 0, 0, 2 }), Attr(0x22, "ipp-attribute-fidelity", new byte[] { 1 }),
                Attr(0x34, "media-col", new byte[0]), Attr(0x4A, "", Text("media-type")), Attr(0x44, "", Text("stationery")),
                Attr(0x37, "", new byte[0]), new byte[] { 0x03 }) };
        }

        [Theory]
        [MemberData(nameof(WellFormedRequests))]
        public void ParseThenSerialize_GivesBackTheSameBytes(byte[] request)
        {
            Assert.Equal(request, IppRequestParser.Serialize(IppRequestParser.Parse(request)));
        }

        [Fact]
        public void SetStringAttribute_ReplacesAnOperationAttributeOrAddsIt()
        {
            IppMessage message = IppRequestParser.Parse(Request(Header, OperationGroup(), new byte[] { 0x03 }));

            IppRequestParser.SetStringAttribute(message, "printer-uri", "ipp://127.0.0.1:631/ipp", IppValueTag.Uri);
            IppRequestParser.SetStringAttribute(message, "requesting-user-name", "alice", IppValueTag.NameWithoutLanguage);

            Assert.Equal(Request(Header, new byte[] { 0x01 },
                    Attr(0x47, "attributes-charset", Text("utf-8")),
                    Attr(0x48, "attributes-natural-language", Text("en")),
                    Attr(0x45, "printer-uri", Text("ipp://127.0.0.1:631/ipp")),
                    Attr(0x42, "requesting-user-name", Text("alice")),
                    new byte[] { 0x03 }),
                IppRequestParser.Serialize(message));
        }

        [Theory]
        // No end-of-attributes tag.
        [InlineData(new byte[] { 1, 1, 0, 2, 0, 0, 0, 9, 0x01 })]
        // A value length that runs past the end.
        [InlineData(new byte[] { 1, 1, 0, 2, 0, 0, 0, 9, 0x01, 0x47, 0, 1, 0x61, 0, 9, 0x75, 0x03 })]
        // An attribute before any group tag.
        [InlineData(new byte[] { 1, 1, 0, 2, 0, 0, 0, 9, 0x47, 0, 1, 0x61, 0, 1, 0x75, 0x03 })]
        // An additional value with no attribute before it.
        [InlineData(new byte[] { 1, 1, 0, 2, 0, 0, 0, 9, 0x01, 0x47, 0, 0, 0, 1, 0x75, 0x03 })]
        // A collection without its end tag.
        [InlineData(new byte[] { 1, 1, 0, 2, 0, 0, 0, 9, 0x02, 0x34, 0, 1, 0x61, 0, 0, 0x03 })]
        public void Parse_RejectsMalformedRequests(byte[] request)
        {
            Assert.Throws<InvalidDataException>(() => IppRequestParser.Parse(request));
        }

        [Fact]
        public void Message_ReadsTheStatusAndTheNamedAttributeOfAResponse()
        {
            byte[] response = Request(new byte[] { 1, 1, 0x04, 0x0A, 0, 0, 0, 9 }, new byte[] { 0x01 },
                Attr(0x41, "status-message", Text("document-format-not-supported")), new byte[] { 0x03 });

            var message = new Message(response);
            var status = message.GetAttribute(new TextAttribute("status-message", string.Empty, "textWithoutLanguage"));

            Assert.Equal((short)0x040A, (short)message.StatusCode.Value);
            Assert.Equal("document-format-not-supported", status.Value);
        }
    }
}
