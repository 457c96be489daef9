/*
 * Encrypts and decrypts byte arrays with DES-family ciphers in CBC mode, using the .NET DES
 * provider to encrypt and BouncyCastle's DesEdeEngine to decrypt. The two methods are not mirror
 * images. DecryptData needs a key of at least 16 bytes, XORs the given IV with the key's second
 * half, and removes no padding. EncryptData takes an 8-byte key, uses the IV as given and adds
 * PKCS7 padding.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;

namespace Obrefen.Security.Cryptography
{
    public static class DesProvider
    {
        public static byte[] DecryptData(byte[] data, byte[] desKey, byte[] desInitializationVector)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            if (desKey == null)
            {
                throw new System.ArgumentNullException("desKey");
            }

            if (desInitializationVector == null)
            {
                throw new System.ArgumentNullException("desInitializationVector");
            }

            // Keys shorter than 16 bytes throw, and longer ones are cut to their first 16 bytes.
            if (desKey.Length < 16)
            {
                throw new System.ArgumentException("desKey");
            }

            if (desInitializationVector.Length != 8)
            {
                throw new System.ArgumentException("PerformDesDecryption:desIV aka salt is null or its not 8 bytes long.", "desKey");
            }

            // No padding is stripped later, so the input must already be whole 8-byte blocks.
            if (data.Length % 8 != 0)
            {
                throw new System.ArgumentException("data is not in the multiple of 8", "data");
            }

            byte[] key = new byte[16];
            if (desKey.Length > 16)
            {
                Array.Copy(desKey, key, 16);
            }
            else
            {
                // A key of exactly 16 bytes is used as the caller's own array.
                key = desKey;
            }

            byte[] desIV = new byte[8];
            // The working IV is bytes 8 to 15 of the key XORed with the given IV: key[8]=0x10 and
            // IV[0]=0x01 give desIV[0]=0x11.
            for (int i = 0; i < 8; i++)
            {
                desIV[i] = (byte)(key[i + 8] ^ desInitializationVector[i]);
            }
            

            IBlockCipher engine = new DesEdeEngine();
            // A 16-byte key makes DesEdeEngine run two-key Triple DES, and BufferedBlockCipher
            // applies no padding scheme.
            BufferedBlockCipher bufCbcCipher = new BufferedBlockCipher(new CbcBlockCipher(engine));
            bufCbcCipher.Init(false, new ParametersWithIV(new KeyParameter(key), desIV));

            int outSize = bufCbcCipher.GetOutputSize(data.Length);
            byte[] outBytes = new byte[outSize];
            int currentSize = bufCbcCipher.ProcessBytes(data, 0, data.Length, outBytes, 0);
            // The size is measured again after ProcessBytes because the cipher may still hold
            // input it has not written out; if the new size is larger, the output so far is copied
            // into a bigger array.
            int finalOutSize = bufCbcCipher.GetOutputSize(data.Length);
            if (outSize < finalOutSize)
            {
                byte[] tmp = new byte[finalOutSize];
                for (int i = 0; i < outBytes.Length; i++)
                {
                    tmp[i] = outBytes[i];
                }
                outBytes = tmp;
            }
            // DoFinal writes whatever remains, starting after the currentSize bytes already
            // produced.
            bufCbcCipher.DoFinal(outBytes, currentSize);

            return outBytes;
        }

        public static byte[] EncryptData(byte[] data, byte[] desKey, byte[] desInitializationVector)
        {
            if (data == null)
            {
                throw new System.ArgumentNullException("data");
            }

            if (desKey == null)
            {
                throw new System.ArgumentNullException("desKey");
            }

            if (desInitializationVector == null)
            {
                throw new System.ArgumentNullException("desInitializationVector");
            }

            // Exactly 8 bytes, a single-DES key, unlike the 16 or more bytes that DecryptData
            // requires.
            if (desKey.Length != 8)
            {
                throw new System.ArgumentException("desKey");
            }

            if (desInitializationVector.Length != 8)
            {
                throw new System.ArgumentException("desInitializationVector.Length","desInitializationVector");
            }

            MemoryStream ms = new MemoryStream();
            DESCryptoServiceProvider triple = new DESCryptoServiceProvider();
            // CBC with the provider's default PKCS7 padding, so 5 bytes of input become 8 and 8
            // bytes become 16.
            triple.Mode = CipherMode.CBC;
            CryptoStream cs = new CryptoStream(ms, triple.CreateEncryptor(desKey, desInitializationVector), CryptoStreamMode.Write);
            cs.Write(data, 0, data.Length);
            // FlushFinalBlock writes the padded last block; reading ms before this call would miss
            // those bytes.
            cs.FlushFinalBlock();
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            ms.Close();
            triple.Clear();
            return encryptedData;
        }
    }
}
