using System;
using System.Collections.Generic;
using System.IO;
using Obrefen.Infra;
using Obrefen.Infra.Snmp;
using X690;
using Xunit;

namespace Obrefen.Infra.Snmp.Tests
{
    public class BerAndOidTests
    {
        private static byte[] Encode(Universal u)
        {
            MemoryStream ms = new MemoryStream();
            u.Send(ms);
            return ms.ToArray();
        }

        private static byte[] Hex(string hex)
        {
            return Array.ConvertAll(hex.Split(' '), h => Convert.ToByte(h, 16));
        }

        // X.690 8.3: two's complement in the fewest octets; a leading octet that only repeats
        // the sign is dropped, and a positive value with the top bit set keeps a 00 octet.
        [Theory]
        [InlineData(0, "02 01 00")]
        [InlineData(127, "02 01 7F")]
        [InlineData(128, "02 02 00 80")]
        [InlineData(256, "02 02 01 00")]
        [InlineData(-1, "02 01 FF")]
        [InlineData(-129, "02 02 FF 7F")]
        [InlineData(int.MaxValue, "02 04 7F FF FF FF")]
        public void IntegerEncodesMinimalAndDecodesBack(int value, string expected)
        {
            byte[] bytes = Encode(new Universal(value));

            Assert.Equal(Hex(expected), bytes);
            Universal decoded = new SnmpBER(new MemoryStream(bytes));
            Assert.Equal((byte)UniversalType.Integer, decoded.type.ToByte());
            Assert.Equal(value, (int)decoded.Value);
        }

        // X.690 8.19: the first two arcs share one subidentifier, and arcs from 128 up take
        // several base-128 octets with the high bit set on all but the last.
        [Theory]
        [InlineData("1.3.6.1.2.1.1.1.0", "06 08 2B 06 01 02 01 01 01 00")]
        [InlineData("1.3.6.1.4.1.99999.1", "06 09 2B 06 01 04 01 86 8D 1F 01")]
        [InlineData("2.999.3", "06 03 88 37 03")]
        public void OidEncodesAndDecodesBackToTheSameText(string oid, string expected)
        {
            byte[] bytes = Encode(new Universal(OidCollection.ConvertOidStringIntoIntArray(oid)));

            Assert.Equal(Hex(expected), bytes);
            Assert.Equal(oid, new SnmpBER(new MemoryStream(bytes)).ToString());
        }

        [Fact]
        public void LongContentTakesTheLongLengthFormAndSequencesNest()
        {
            string text = new string('x', 200);
            Universal seq = new Universal(new Universal[] { new Universal(text), new Universal(5) });
            byte[] bytes = Encode(seq);

            // sequence of 3 + 200 (octet string, length 81 C8) + 3 (integer) = 206 = 0xCE
            Assert.Equal(Hex("30 81 CE 04 81 C8"), new ArraySegment<byte>(bytes, 0, 6));
            SnmpBER decoded = new SnmpBER(new MemoryStream(bytes));
            Assert.Equal((ulong)bytes.Length, decoded.totalLength);
            Assert.Equal(text, decoded[0].ToString());
            Assert.Equal(5, (int)decoded[1].Value);
        }

        [Fact]
        public void ContentShorterThanItsLengthIsRejected()
        {
            Assert.ThrowsAny<Exception>(() => new SnmpBER(new MemoryStream(Hex("04 05 41 42"))));
        }

        // A v1 request is built as version, community and PDU; a response carrying the SNMP
        // application types decodes into the collection with their value types.
        [Fact]
        public void RequestEncodesAndResponseDecodesIntoTheCollection()
        {
            IOidCollection request = OidCollection.OidCollectionFactory();
            request.SnmpVersion = SNMPVERSION.snmpV1;
            request.CommunityName = "public";
            request.RequestType = PDUTYPE.SnmpGet;
            request.SequenceNumber = 77;
            request.Add("1.3.6.1.2.1.1.3.0", (int)SNMPVALUE.snmpNull, null);

            SnmpBER sent = new SnmpBER(new MemoryStream(request.EnCodeOidCollection()));
            Assert.Equal(0, (int)sent[0].Value);
            Assert.Equal("public", sent[1].ToString());
            Assert.Equal((byte)SnmpType.GetRequestPDU, sent[2].type.ToByte());
            Assert.Equal(77, (int)sent[2][0].Value);
            Assert.Equal("1.3.6.1.2.1.1.3.0", sent[2][3][0][0].ToString());

            // GetResponse: id 77, no error, sysUpTime = TimeTicks 0x00FFFFFFFF, ipAdEntAddr = 127.0.0.1
            byte[] response = Encode(new SnmpBER(SnmpType.Sequence, new Universal[] {
                new Universal(0), new Universal("public"),
                new SnmpBER(SnmpType.GetResponsePDU, new Universal[] {
                    new Universal(77), new Universal(0), new Universal(0),
                    new Universal(new Universal[] {
                        new Universal(new Universal[] {
                            new Universal(OidCollection.ConvertOidStringIntoIntArray("1.3.6.1.2.1.1.3.0")),
                            new SnmpBER(new MemoryStream(Hex("43 05 00 FF FF FF FF"))) }),
                        new Universal(new Universal[] {
                            new Universal(OidCollection.ConvertOidStringIntoIntArray("1.3.6.1.2.1.4.20.1.1.127.0.0.1")),
                            new SnmpBER(new byte[] { 127, 0, 0, 1 }) }) }) }) }));

            IOidCollection reply = OidCollection.OidCollectionFactory();
            List<string> decoded = reply.DecodeOidCollection(response, response.Length, request, false);

            Assert.Equal(2, decoded.Count);
            Assert.Equal(PDUTYPE.SnmpGetResponse, reply.RequestType);
            int type = 0;
            Assert.Equal((ulong)uint.MaxValue, reply.GetItem("1.3.6.1.2.1.1.3.0", ref type));
            Assert.Equal((int)SNMPVALUE.unsignedLong, type);
            Assert.Equal("127.0.0.1", reply.GetItem("1.3.6.1.2.1.4.20.1.1.127.0.0.1", ref type));
            Assert.Equal((int)SNMPVALUE.ipAddress, type);
        }

        [Theory]
        [InlineData("1.3.6.1", new uint[] { 1, 3, 6, 1 })]
        [InlineData("1:3:6:1", new uint[] { 1, 3, 6, 1 })]
        [InlineData("1.3.ff", new uint[] { 1, 3, 255 })]
        public void OidTextIsReadAsDecimalOrHexArcs(string text, uint[] expected)
        {
            Assert.Equal(expected, OidCollection.ConvertOidStringIntoIntArray(text));
        }

        [Theory]
        [InlineData("1.3.x")]
        [InlineData("1..3")]
        public void OidTextWithABadArcIsRejected(string text)
        {
            Assert.Throws<SnmpCollException>(() => OidCollection.ConvertOidStringIntoIntArray(text));
        }

        [Fact]
        public void LexigraphicalSortComparesArcsAsNumbers()
        {
            IOidCollection coll = OidCollection.OidCollectionFactory(OidCollection.OidSorting.Lexigraphical);
            coll.Add("1.3.6.1.10", (int)SNMPVALUE.integer, 1);
            coll.Add("1.3.6.1.2.1", (int)SNMPVALUE.integer, 2);
            coll.Add("1.3.6.1.2", (int)SNMPVALUE.integer, 3);

            Assert.Equal(new[] { "1.3.6.1.2", "1.3.6.1.2.1", "1.3.6.1.10" },
                new[] { coll.get_Key(0), coll.get_Key(1), coll.get_Key(2) });
        }
    }
}
