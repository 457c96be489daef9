using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Obrefen.Security.Cryptography;
using Xunit;

namespace Obrefen.Security.Tests
{
    public class CryptTests
    {
        [Fact]
        public void EncryptThenDecrypt_GivesBackTheText()
        {
            var crypt = new Crypt();

            string cipher = crypt.EncryptString("Printer admin p@ss \u00e9");

            Assert.NotEqual("Printer admin p@ss \u00e9", cipher);
            Convert.FromBase64String(cipher);
            Assert.Equal("Printer admin p@ss \u00e9", crypt.DecryptString(cipher));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void NullOrEmptyText_PassesThroughUnchanged(string text)
        {
            var crypt = new Crypt();
            Assert.Equal(text, crypt.EncryptString(text));
            Assert.Equal(text, crypt.DecryptString(text));
        }

        [Theory]
        [InlineData("abc\0def")]
        [InlineData("abc\u0001def")]
        [InlineData("abc\uFFFEdef")]
        public void DecryptString_RejectsTextThatCannotBeCipherText(string cipher)
        {
            Assert.Throws<ArgumentException>(() => new Crypt().DecryptString(cipher));
        }
    }

    public class DesProviderTests
    {
        private static readonly byte[] Key = Enumerable.Range(1, 16).Select(i => (byte)(i * 7)).ToArray();
        private static readonly byte[] Salt = { 9, 8, 7, 6, 5, 4, 3, 2 };

        [Fact]
        public void DecryptData_UsesTripleDesWithTheSaltXoredIntoTheKeysSecondHalf()
        {
            byte[] plain = Encoding.ASCII.GetBytes("0123456789ABCDEF");
            byte[] iv = Enumerable.Range(0, 8).Select(i => (byte)(Key[i + 8] ^ Salt[i])).ToArray();
            byte[] cipher;
            using (var des = new TripleDESCryptoServiceProvider { Mode = CipherMode.CBC, Padding = PaddingMode.None })
            {
                cipher = des.CreateEncryptor(Key, iv).TransformFinalBlock(plain, 0, plain.Length);
            }

            Assert.Equal(plain, DesProvider.DecryptData(cipher, Key.Concat(new byte[] { 1, 2, 3 }).ToArray(), Salt));
        }

        [Fact]
        public void EncryptData_IsSingleDesCbcWithPadding()
        {
            byte[] key = Key.Take(8).ToArray();
            byte[] plain = Encoding.ASCII.GetBytes("job accounting");

            byte[] cipher = DesProvider.EncryptData(plain, key, Salt);

            Assert.Equal(16, cipher.Length);
            using (var des = new DESCryptoServiceProvider { Mode = CipherMode.CBC })
            {
                Assert.Equal(plain, des.CreateDecryptor(key, Salt).TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        [Theory]
        [InlineData(16, 8, 12)]
        [InlineData(15, 8, 16)]
        [InlineData(16, 7, 16)]
        public void DecryptData_RejectsBadSizes(int keyLength, int saltLength, int dataLength)
        {
            Assert.ThrowsAny<ArgumentException>(() => DesProvider.DecryptData(new byte[dataLength], new byte[keyLength], new byte[saltLength]));
        }
    }
}
