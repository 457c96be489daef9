// Stand-in for the ObrefenBCrypt library, a wrapper over the Windows CNG (bcrypt.dll)
// symmetric cipher API, which is not there under Mono. Only the members Infra.Snmp calls:
// AES in CFB-128 mode, done with the managed Rijndael implementation.
using System;
using System.Security.Cryptography;

namespace ObrefenBCrypt
{
    public enum TpmAlgId : ushort
    {
        AES = 0x0006,
        CFB = 0x0043
    }

    /// <summary>Algorithm, key size in bits and mode of a symmetric key.</summary>
    public class SymDefObject
    {
        public TpmAlgId Algorithm;
        public ushort KeyBits;
        public TpmAlgId Mode;

        public SymDefObject(TpmAlgId algorithm, ushort keyBits, TpmAlgId mode)
        {
            Algorithm = algorithm;
            KeyBits = keyBits;
            Mode = mode;
        }
    }

    /// <summary>A key made by BCryptAlgorithm.GenerateSymKey.</summary>
    public class BCryptKey
    {
        internal SymDefObject Def;
        internal byte[] Key;
        internal int BlockSize;
    }

    /// <summary>An opened algorithm provider ("AES").</summary>
    public class BCryptAlgorithm : IDisposable
    {
        private readonly string algorithm;

        public BCryptAlgorithm(string algName, uint flags)
        {
            if (algName != "AES")
            {
                throw new NotSupportedException("Algorithm " + algName + " is not supported");
            }
            algorithm = algName;
        }

        public BCryptKey GenerateSymKey(SymDefObject symDef, byte[] keyData, int blockSize)
        {
            byte[] key = new byte[symDef.KeyBits / 8];
            Buffer.BlockCopy(keyData, 0, key, 0, Math.Min(key.Length, keyData.Length));
            return new BCryptKey { Def = symDef, Key = key, BlockSize = blockSize };
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Encrypts and decrypts with a key in the mode of its SymDefObject.</summary>
    public class SymCipher : IDisposable
    {
        private readonly BCryptKey key;

        public SymCipher(BCryptKey key, byte[] keyData, byte[] iv, int blockSize)
        {
            this.key = key;
        }

        public byte[] Encrypt(byte[] data, byte[] iv)
        {
            return Transform(data, iv, true);
        }

        public byte[] Decrypt(byte[] data, byte[] iv)
        {
            return Transform(data, iv, false);
        }

        private byte[] Transform(byte[] data, byte[] iv, bool encrypt)
        {
            using (RijndaelManaged aes = new RijndaelManaged())
            {
                aes.BlockSize = key.BlockSize * 8;
                aes.FeedbackSize = key.BlockSize * 8;
                aes.KeySize = key.Def.KeyBits;
                aes.Mode = key.Def.Mode == TpmAlgId.CFB ? CipherMode.CFB : CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                aes.Key = key.Key;
                byte[] theIv = new byte[key.BlockSize];
                Buffer.BlockCopy(iv, 0, theIv, 0, Math.Min(iv.Length, theIv.Length));
                aes.IV = theIv;

                // CFB works on whole blocks here: the tail is padded and cut off again.
                int padded = (data.Length + key.BlockSize - 1) / key.BlockSize * key.BlockSize;
                byte[] input = new byte[padded];
                Buffer.BlockCopy(data, 0, input, 0, data.Length);
                using (ICryptoTransform t = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    byte[] output = t.TransformFinalBlock(input, 0, input.Length);
                    byte[] result = new byte[data.Length];
                    Buffer.BlockCopy(output, 0, result, 0, data.Length);
                    return result;
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
