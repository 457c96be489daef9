using System;
using Obrefen.Data.Conversion;
using Xunit;

namespace ObrefenDataConversion.Tests
{
    public class ConversionRulesTests
    {
        [Theory]
        [InlineData("0x01 0x02", "258")]
        [InlineData("0x01 0x00 0x00 0x00 0x00 0x00 0x00 0x00", "72057594037927936")]
        [InlineData("0XFF", "255")]
        [InlineData("", "")]
        public void HexTextReadsHighByteFirstAsUnsigned(string hex, string expected)
        {
            Assert.Equal(expected, Hexadecimal.StringToUInt64String(hex));
        }

        [Theory]
        [InlineData("0xFF 0xFF 0xFF 0xFF", "-1")]
        [InlineData("0x00 0x00 0x01 0x00", "256")]
        public void HexTextReadsAsSignedThirtyTwoBits(string hex, string expected)
        {
            Assert.Equal(expected, Hexadecimal.StringToInt32String(hex));
        }

        [Fact]
        public void MoreThanEightHexBytesAreRefused()
        {
            Assert.Throws<ArithmeticException>(() => Hexadecimal.StringToUInt64String("0x01 0x02 0x03 0x04 0x05 0x06 0x07 0x08 0x09"));
        }

        [Fact]
        public void MoreThanFourHexBytesAreRefusedAsInt32()
        {
            Assert.Throws<ArithmeticException>(() => Hexadecimal.StringToInt32String("0x01 0x02 0x03 0x04 0x05"));
        }

        [Theory]
        [InlineData("0x01  0x02 ", new byte[] { 0x01, 0x02 })]
        [InlineData("0x0A A 0x0b", new byte[] { 0x0A, 0x0B })]
        public void HexFieldsOfOneCharacterAndEmptyFieldsAreSkipped(string hex, byte[] expected)
        {
            Assert.Equal(expected, Hexadecimal.StringToBytes(hex, new[] { ' ' }));
        }

        [Theory]
        [InlineData(0, 2, "0x01 0xAB")]
        [InlineData(1, 1, "0xAB")]
        [InlineData(1, 2, "")]
        [InlineData(2, 1, "")]
        public void ByteRangesOutsideTheArrayGiveEmptyText(long start, long length, string expected)
        {
            Assert.Equal(expected, Hexadecimal.BytesToString(new byte[] { 0x01, 0xAB }, start, length));
        }

        [Theory]
        [InlineData(new byte[] { 0x41, 0x42 }, "AB")]
        [InlineData(new byte[] { 0x41, 0x0A }, "0x41 0x0A")]
        public void NonPrintableBytesTurnTheWholeValueIntoHex(byte[] bytes, string expected)
        {
            Assert.Equal(expected, Strings.GetAsciiString(bytes));
        }

        [Fact]
        public void NonAsciiCharactersAreReplacedBytewise()
        {
            Assert.Equal("a  b", Strings.GetAsciiString("a\u00e9b"));
        }

        [Fact]
        public void BytesSwapInPairsAndOddLengthsAreRefused()
        {
            Assert.Equal(new byte[] { 2, 1, 4, 3 }, Bytes.SwapBytes(new byte[] { 1, 2, 3, 4 }));
            Assert.Equal((ushort)0x3412, Bytes.SwapUInt16(0x1234));
            Assert.Throws<ArgumentException>(() => Bytes.SwapBytes(new byte[] { 1, 2, 3 }));
        }
    }
}
