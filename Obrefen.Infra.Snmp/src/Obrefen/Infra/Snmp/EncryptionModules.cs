using System;
using System.IO;
using System.Security.Cryptography;
using MimeZo.SecurityProvider;
using ObrefenBCrypt;

//-----namespace starts-----

namespace Obrefen.Infra.Snmp
{
    //-----AuthenticationModule : for all the Encryption, Decryption , Hash Generation Calculations-----

    public class AuthenticationModule
    {
        /// <summary>
        /// Set once by CheckIfFipsEnabled; null means the policy has not been read yet.
        /// </summary>
        private static bool? fipsEnabled = null;
        private static readonly object fipsCheckLock = new object();
        /// <summary>
        /// Starts at Int64.MinValue, so the first salt NextSalt hands out is MinValue + 1.
        /// </summary>
        private static long salt = Int64.MinValue;
        private static readonly object saltLock = new object();
        static AuthenticationModule()
        {
            if (fipsEnabled == null)
            {
                CheckIfFipsEnabled();
            }
        }

	//static functions:

        //AuthenticateMessage : for calculation of MD5 Hash
        public static byte[] AuthenticateMessageUsingMD5(byte[] authKey, byte[] messageToAuthenticate, int messageLen)
        {
            //-----
            if (authKey == null || authKey.Length != 16)
            {
                // HMAC-MD5 needs a 16-byte localized key; anything else is rejected before
                // hashing.
                throw new SnmpV3Exception("AuthenticateMessageUsingMD5: Auth Key is null or its length is not 16 bytes", SNMPV3ERROR.USM_AuthenticationFailure);
            }//---------

            // The key is zero-padded to the 64-byte block that HMAC uses, so bytes 16 to 63 stay
            // zero.
            byte[] key = new byte[64];
            //-----pad 0x00 after the authkey till we get the 64 byte authLocolizedkey-----:
	    Buffer.BlockCopy(authKey, 0, key, 0, authKey.Length);

            //-----Bit Wise EOR with 0x36 to generate ipad and 0x5c to generate opad-----:
            byte[] ipad = new byte[64];
            byte[] opad = new byte[64];
            for (int count = 0;count<64;count++)
            {
                ipad[count] = (byte)(key[count] ^ 0x36);
                opad[count] = (byte)(key[count] ^ 0x5C);
            }//---------

            //-----calculation of hash1-----:
            //append ipad with whole snmpmessage
            byte[] hash1DataToEncrypt = new byte[messageLen + ipad.Length];
            Buffer.BlockCopy(ipad, 0, hash1DataToEncrypt, 0, ipad.Length);
            // Only the first messageLen bytes are hashed, so messageToAuthenticate must be at
            // least that long.
            Buffer.BlockCopy(messageToAuthenticate, 0, hash1DataToEncrypt, ipad.Length, messageLen);
            byte[] result = null;

            //-----Calculation of hash2-----:
            //append opad with hash1
            try
            {
                MD5CryptoServiceProvider md5 = new CryptoCommon().GetMD5CryptoServiceProvider();
                //first calculate md5 Hash with          ipad+SnmpMessage
                byte[] hashCalc1 = md5.ComputeHash(hash1DataToEncrypt);
                // The buffer is reused for the outer hash, so only opad plus the 16 hash bytes (80
                // bytes) are hashed next, not the whole buffer.
                Buffer.BlockCopy(opad, 0, hash1DataToEncrypt, 0, opad.Length);
                Buffer.BlockCopy(hashCalc1, 0, hash1DataToEncrypt, opad.Length, hashCalc1.Length);

                //now calculate md5 Hash with       opad+hashCalc1
                hashCalc1 = md5.ComputeHash(hash1DataToEncrypt, 0, opad.Length + hashCalc1.Length);

                // The MAC is cut to the first 12 bytes, which is the size of the authentication
                // parameters field.
                result = new byte[12];
                Buffer.BlockCopy(hashCalc1, 0, result, 0, 12);
                md5.Clear();
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "AuthenticateMessageUsingMD5: .NET MD5CryptoServiceProvider threw exception", SNMPV3ERROR.USM_AuthenticationFailure);
            }
            return result;
        }//---------

        //AuthenticateMessage : for calculation of SHA Hash
        public static byte[] AuthenticateMessageUsingSHA(byte[] authKey, byte[] messageToAuthenticate, int messageLen)
        {
            //-----
            if (authKey == null || authKey.Length != 20)
            {
                // HMAC-SHA needs a 20-byte localized key.
                throw new SnmpV3Exception("SHA Authentication Key is not 20 bytes long", SNMPV3ERROR.USM_AuthenticationFailure);
            }//---------

            byte[] key = new byte[64];
            //-----pad 0x00 after the authkey till we get the 64 byte authLocolizedkey-----:
	    Buffer.BlockCopy(authKey, 0, key, 0, authKey.Length);

            //-----Bit Wise EOR with 0x36 to generate ipad and 0x5c to generate opad-----:
            byte[] ipad = new byte[64];
            byte[] opad = new byte[64];
            for (int count = 0;count<64;count++)
            {
                ipad[count] = (byte)(key[count] ^ 0x36);
                opad[count] = (byte)(key[count] ^ 0x5C);
            }//---------

            //-----calculation of hash1-----:
            //append ipad with whole snmpmessage
            byte[] hash1DataToEncrypt = new byte[messageLen + ipad.Length];
            Buffer.BlockCopy(ipad, 0, hash1DataToEncrypt, 0, ipad.Length);
            Buffer.BlockCopy(messageToAuthenticate, 0, hash1DataToEncrypt, ipad.Length, messageLen);
            SHA1CryptoServiceProvider sha = new CryptoCommon().GetSHA1CryptoServiceProvider();
            //first calculate sha Hash with          ipad+SnmpMessage
            byte[] hashCalc1 = sha.ComputeHash(hash1DataToEncrypt);

            //-----Calculation of hash2-----:
            //append opad with hash1
            Buffer.BlockCopy(opad, 0, hash1DataToEncrypt, 0, opad.Length);
            // Outer input is opad plus the 20-byte inner hash, 84 bytes taken from the reused
            // buffer.
            Buffer.BlockCopy(hashCalc1, 0, hash1DataToEncrypt, opad.Length, hashCalc1.Length);

            //now calculate sha Hash with         opad+hashCalc1
            hashCalc1 = sha.ComputeHash(hash1DataToEncrypt, 0, opad.Length + hashCalc1.Length);

            // As with MD5, only the first 12 bytes of the 20-byte digest are kept.
            byte[] result = new byte[12];
            Buffer.BlockCopy(hashCalc1, 0, result, 0, 12);

            sha.Clear();

            return result;
        }//---------

        public static byte[] ExtractBytesInNetworkOrder(int number)
        {
            // Big-endian on every platform. For example, 0x01020304 gives bytes 01 02 03 04.
            return new byte[] {    (byte)(number >> 24),
				       (byte)((number >> 16) & 0xFF),
				       (byte)((number >> 8) & 0xFF),
				       (byte)(number & 0xFF) };
        }


        public static EncryptedInfo GenerateDESEncription(byte[] privacyKey, byte[] scopedPDU, int pduLen, int snmpEngineBoots, int arbitaryInteger)
        {
            EncryptedInfo encInfo = new EncryptedInfo();

            //-----170 If the selected security protocol wants to use a 20 octet key as the privacy key, use only the first 16 octets of the key for CBC-DES (override any loss of security with a trap).-----:
            byte[] privKey16 = new byte[16];
            // A 20-byte key is cut to its first 16 bytes. Any other length goes to the check below
            // unchanged.
            if (privacyKey.Length == 20)
            {
                Array.Copy(privacyKey, privKey16, 16);
            }
            else {
                privKey16 = privacyKey;
            }//---------
            if (privKey16 == null || privKey16.Length != 16)
            {
                throw new SnmpV3Exception("GenerateDESEncription:PrivacyKey is not 16 bytes long", SNMPV3ERROR.USM_EncryptionFailure);
            }//---------

            //	a. 32-bit snmpEngineBoots, high-order part first, binary encoded.
            // 	b. 32-bit arbitaryInteger, high-order part first, binary encoded. (salt)      */
            byte[] iv = new byte[8];

            // Salt is boots then arbitaryInteger, both big-endian, 8 bytes in all. It is returned
            // as the privacy parameters.
            Buffer.BlockCopy(ExtractBytesInNetworkOrder(snmpEngineBoots), 0, iv, 0, 4);
            Buffer.BlockCopy(ExtractBytesInNetworkOrder(arbitaryInteger), 0, iv, 4, 4);

            //-----Calculate IV, first 8 bytes of pre iv ^ pivacy 2nd 8 bytes of encKey-----:
            byte[] preIv = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                // The CBC IV is the salt XORed with key bytes 8 to 15, and bytes 0 to 7 are the
                // DES key. Decryption must split the key the same way.
                preIv[i] = (byte)(privKey16[i + 8] ^ iv[i]);
            }//---------
            byte[] key = new byte[8];
            Buffer.BlockCopy(privKey16, 0, key, 0, 8);

            try
            {
                //enCrypt the PDU Scoped data
                MemoryStream memStream = new MemoryStream();
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Mode = CipherMode.CBC;             //CFB , ECB, CBC

                //-----using CryptoStream-----:
                CryptoStream encStream = new CryptoStream(memStream, des.CreateEncryptor(key, preIv), CryptoStreamMode.Write);

                // The whole scopedPDU array is encrypted and pduLen is ignored. The provider's
                // default padding fills it to a multiple of 8.
                encStream.Write(scopedPDU, 0, scopedPDU.Length);
                encStream.FlushFinalBlock();
                encStream.Close();

                encInfo.encryptedData = memStream.ToArray();
                encInfo.salt = iv;
                memStream.Close();
                des.Clear();
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "GenerateDESEncription: .DESCryptoServiceProvider failed to Encode the PDU", SNMPV3ERROR.USM_EncryptionFailure);
            }
            return encInfo;

        }//---------

        //generateEncriptedPdu : for GenerationAES Encription
        public static EncryptedInfo GenerateAESEncription(byte[] privacyKey, byte[] scopedPDU, int pduLen,
            int snmpEngineBoots, int snmpEngineTime, int arbitaryInteger, int keySize)
        {
            //-----AESencryptedData
            EncryptedInfo AESencryptedData = new EncryptedInfo();//---------

            // Any keySize other than 128 picks a 32-byte key.
            int keyBytes = (keySize == 128) ? 16 : 32;
            if (privacyKey == null || privacyKey.Length < keyBytes)
            {
                throw new SnmpV3Exception("GenerateAESEncription: PrivacyKey is null or Length is not long enough", SNMPV3ERROR.USM_EncryptionFailure);
            }//---------

            /*Reference: RFC 3826 { Salt will be 64 bit width.
		a random String of 64 bit width */

            byte[] salt = BitConverter.GetBytes(NextSalt());

            byte[] salt64 = new byte[8];
            // The 64-bit counter is reversed into big-endian order, assuming BitConverter gives
            // little-endian bytes.
            salt64[0] = salt[7];
            salt64[1] = salt[6];
            salt64[2] = salt[5];
            salt64[3] = salt[4];
            salt64[4] = salt[3];
            salt64[5] = salt[2];
            salt64[6] = salt[1];
            salt64[7] = salt[0];

            /*
            -- The AES CFB IV is calculated as follows [AESSP]:

            --   - The 128-bit salt is formed by concatenating the 64-bit
            --     unsigned integer snmpEngineBoots, encoded most
            --     significant byte first, with the 32-bit integer
            --     snmpEngineTime encoded most-significant byte first.
            --
            --   - The 128-bit salt is XORed with the pre-IV formatted as a
            --     big-endian unsigned 128-bit integer to determine the CFB
            --     IV.
            */
            byte[] iv = new byte[16];
            // IV is boots (4 bytes, big-endian), then time (4 bytes, big-endian), then the 8-byte
            // salt, 16 bytes in all.
            byte[] snmpEngineBootsBytes = BitConverter.GetBytes(snmpEngineBoots);
            iv[0] = snmpEngineBootsBytes[3];
            iv[1] = snmpEngineBootsBytes[2];
            iv[2] = snmpEngineBootsBytes[1];
            iv[3] = snmpEngineBootsBytes[0];
            byte[] snmpEngineTimeBytes = BitConverter.GetBytes(snmpEngineTime);
            iv[4] = snmpEngineTimeBytes[3];
            iv[5] = snmpEngineTimeBytes[2];
            iv[6] = snmpEngineTimeBytes[1];
            iv[7] = snmpEngineTimeBytes[0];
            Buffer.BlockCopy(salt64, 0, iv, 8, 8);

            // Only the 8-byte salt is sent, because the receiver already knows boots and time.
            AESencryptedData.salt = salt64;
            /*
                To enctypt the Scoped Pdu
            */

            byte[] key16 = new byte[keyBytes];
            Buffer.BlockCopy(privacyKey, 0, key16, 0, keyBytes);

            // Under FIPS policy the encryption goes through the BCrypt provider and skips the
            // managed Rijndael path.
            if (fipsEnabled.HasValue && fipsEnabled.Value)
            {
                AESencryptedData.encryptedData = BCryptAlgorithmProviderEncrypt(keyBytes, key16, iv, scopedPDU);
                return AESencryptedData;
            }

            Rijndael rijndael = new RijndaelManaged();
            rijndael.KeySize = keyBytes * 8;
            rijndael.FeedbackSize = 128;
            rijndael.BlockSize = 128;
            // Zero padding fills up the last CFB block, and the output is then cut back to the
            // plaintext length. For example, 37 bytes give 48 bytes of ciphertext, trimmed to 37.
            rijndael.Padding = PaddingMode.Zeros;
            rijndael.Mode = CipherMode.CFB;
            rijndael.Key = key16;
            rijndael.IV = iv;
            try
            {
                // pduLen is used here, but the trim below uses scopedPDU.Length, so both should
                // match.
                byte[] encryptedData = rijndael.CreateEncryptor().TransformFinalBlock(scopedPDU, 0, pduLen);
                rijndael.Clear();

                if (encryptedData.Length != scopedPDU.Length)
                {
                    byte[] noPaddingEncryptedData = new byte[scopedPDU.Length];
                    Buffer.BlockCopy(encryptedData, 0, noPaddingEncryptedData, 0, scopedPDU.Length);

                    AESencryptedData.encryptedData = noPaddingEncryptedData;
                }
                else
                {
                    AESencryptedData.encryptedData = encryptedData;
                }
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "GenerateAESEncription: Failed to Encode the PDU", SNMPV3ERROR.USM_EncryptionFailure);
            }
            return AESencryptedData;
        }//---------

        private static void CheckIfFipsEnabled()
        {
            if (fipsEnabled == null)
            {
                lock (fipsCheckLock)
                {
                    // Checked again inside the lock so that only one thread reads the policy.
                    if (fipsEnabled != null)
                    {
                        return;
                    }

                    try
                    {
                        // Only an int value decides the setting. A missing or non-int value falls
                        // through to the probe below.
                        object fipsPolicy = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\System\CurrentControlSet\Control\Lsa\FipsAlgorithmPolicy", "Enabled", null);
                        if ((fipsPolicy != null) && (typeof(int) == fipsPolicy.GetType()))
                        {
                            if (0 == (int)fipsPolicy)
                            {
                                fipsEnabled = false;
                            }
                            else
                            {
                                fipsEnabled = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        throw new SnmpV3Exception(e, "Process does not have rights to read the registry", SNMPV3ERROR.Snmp_InternalError);
                    }

                    if (fipsEnabled == null)
                    {
                        try
                        {
                            // If the managed AES cannot be created, FIPS is treated as on.
                            // Creating it succeeding means FIPS is off.
                            Rijndael rijndael = new RijndaelManaged();
                            fipsEnabled = false;
                        }
                        catch (Exception)
                        {
                            fipsEnabled = true;
                        }
                    }
                }
            }
        }

        private static byte[] BCryptAlgorithmProviderEncrypt(int keyBytes, byte[] aesKey, byte[] IV, byte[] scopedPDU)
        {
            try
            {
                using (BCryptAlgorithm bCryptAlgorithm = new BCryptAlgorithm("AES", 0))
                {
                    SymDefObject keyParms = new SymDefObject(TpmAlgId.AES, (UInt16)(keyBytes * 8), TpmAlgId.CFB);


                    using (SymCipher symCipher = new SymCipher(bCryptAlgorithm.GenerateSymKey(keyParms, aesKey, 16), aesKey, IV, 16 /*blockSize in Bytes*/))
                    {
                        // The cipher gets its own copy of the IV, so the caller's iv is left as it
                        // was.
                        byte[] theIV = new byte[IV.Length];
                        Buffer.BlockCopy(IV, 0, theIV, 0, IV.Length);

                        return symCipher.Encrypt(scopedPDU, theIV);
                    }
                }
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "BCryptAlgorithmProviderEncrypt: Failed to Encode the PDU", SNMPV3ERROR.USM_EncryptionFailure);
            }
        }

        private static byte[] BCryptAlgorithmProviderDecrypt(int keyBytes, byte[] aesKey, byte[] IV, byte[] encryptedPdu)
        {
            try
            {
                using (BCryptAlgorithm bCryptAlgorithm = new BCryptAlgorithm("AES", 0))
                {
                    SymDefObject keyParms = new SymDefObject(TpmAlgId.AES, (UInt16)(keyBytes * 8), TpmAlgId.CFB);

                    using (SymCipher symCipher = new SymCipher(bCryptAlgorithm.GenerateSymKey(keyParms, aesKey, 16), aesKey, IV, 16))
                    {
                        return symCipher.Decrypt(encryptedPdu, IV);
                    }
                }
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "BCryptAlgorithmProviderDecrypt: Failed to Decode the PDU", SNMPV3ERROR.USM_DecryptionFailure);
            }
        }

        protected static long NextSalt()
        {
            // When the counter reaches MaxValue it wraps to 1, so the salt is never MaxValue + 1
            // and never overflows.
            lock (saltLock)
            {
                if (salt == Int64.MaxValue)
                {
                    salt = 1;
                }
                else
                {
                    salt++;
                }
                return salt;
            }
        }//---------

        //-----interface to decodeDesPDU:for decoding an standard snmp request-----:
        public static byte[] PerformDesDecryption(byte[] privacyKey, byte[] salt, byte[] encryptedPdu)
        {

            //-----70 If the selected security protocol wants to use a 20 octet key as the privacy key, use only the first 16 octets of the key for CBC-DES (override any loss of security with a trap).-----:
            byte[] privacyKey16 = new byte[16];
            if (privacyKey.Length == 20)
            {
                Array.Copy(privacyKey, privacyKey16, 16);
            }
            else {
                privacyKey16 = privacyKey;
            }//---------
            if (privacyKey16 == null || privacyKey16.Length != 16)
            {
                throw new SnmpV3Exception("PerformDesDecryption:PrivacyKey is null or its not 16 bytes long. Privacy key length recieved is: " + privacyKey.Length, SNMPV3ERROR.USM_DecryptionFailure);
            }//---------
            if (salt == null || salt.Length != 8)
            {
                // Salt must be 8 bytes, the same boots-plus-integer layout built in
                // GenerateDESEncription.
                throw new SnmpV3Exception("PerformDesDecryption:salt is null or its not 8 bytes long. salt recieved is:" + SnmpV3.byteToString(salt, salt.Length), SNMPV3ERROR.USM_DecryptionFailure);
            }//---------
            // CBC-DES ciphertext must be a whole number of 8-byte blocks.
            if (encryptedPdu == null || ((encryptedPdu.Length % 8) != 0))
            {
                throw new SnmpV3Exception("PerformDesDecryption:Recieved PDU is null or its not in the multiple of 8: PDU recieved is: " + SnmpV3.byteToString(encryptedPdu, encryptedPdu.Length), SNMPV3ERROR.USM_DecryptionFailure);
            } //---------


            byte[] result = null;
            try
            {
                //-----Calculate IV, first 8 bytes of pre iv ^ pivacy 2nd 8 bytes of encKey-----:
                byte[] preIv = new byte[8];
                for (int i = 0; i < 8; i++)
                {
                    preIv[i] = (byte)(privacyKey16[i + 8] ^ salt[i]);
                }
                byte[] key = new byte[8];
                Buffer.BlockCopy(privacyKey16, 0, key, 0, 8);

                //-----deCrypt the PDU Scoped data-----:
                MemoryStream memStream = new MemoryStream();
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Mode = CipherMode.CBC;             //CFB , ECB, CBC
                // No padding is removed, so the result keeps any padding bytes and has the same
                // length as the input.
                des.Padding = PaddingMode.None;


                //-----using CryptoStream-----:
                CryptoStream decStream = new CryptoStream(memStream, des.CreateDecryptor(key, preIv), CryptoStreamMode.Write);
                decStream.Write(encryptedPdu, 0, encryptedPdu.Length);
                decStream.FlushFinalBlock();
                decStream.Close();

                result = memStream.ToArray();
                memStream.Close();
                des.Clear();
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "PerformDesDecryption: .DESCryptoServiceProvider failed to decode the PDU", SNMPV3ERROR.USM_DecryptionFailure);
            }
            return result;

        }//---------

        //-----interface to decodeAesPDU:for decoding an standard snmp request-----:
        public static byte[] PerformAESDecryption(byte[] privacyKey, byte[] salt, byte[] encryptedPdu, int keySize, int snmpEngineBoots, int snmpEngineTime)
        {
            int keyBytes = (keySize == 128) ? 16 : 32;
            if (privacyKey == null || privacyKey.Length < keyBytes)
            {
                throw new SnmpV3Exception("PerformAESDecryption:PrivacyKey is not 16 bytes long", SNMPV3ERROR.USM_EncryptionFailure);
            }//---------

            try
            {
                byte[] iv = new byte[16];
                byte[] snmpEngineBootsBytes = BitConverter.GetBytes(snmpEngineBoots);
                iv[0] = snmpEngineBootsBytes[3];
                iv[1] = snmpEngineBootsBytes[2];
                iv[2] = snmpEngineBootsBytes[1];
                iv[3] = snmpEngineBootsBytes[0];
                byte[] snmpEngineTimeBytes = BitConverter.GetBytes(snmpEngineTime);
                iv[4] = snmpEngineTimeBytes[3];
                iv[5] = snmpEngineTimeBytes[2];
                iv[6] = snmpEngineTimeBytes[1];
                iv[7] = snmpEngineTimeBytes[0];
                // Salt must be at least 8 bytes, or this copy throws, and the throw is wrapped as
                // a decryption failure.
                Buffer.BlockCopy(salt, 0, iv, 8, 8);


                //-----Get the key in proper format-----:
                byte[] aesKey = null;
                if (privacyKey.Length > keyBytes)
                {
                    aesKey = new byte[keyBytes];

                    Buffer.BlockCopy(privacyKey, 0, aesKey, 0, keyBytes);
                }
                else
                {
                    aesKey = privacyKey;
                }//---------


                //create rijandel encryptors/decrytors
                ICryptoTransform cryptor = null;

                // The managed decryptor is built only when FIPS is known to be off. Otherwise
                // cryptor stays null and BCrypt is used.
                if (fipsEnabled.HasValue && (fipsEnabled.Value == false))
                {
                    //-----create the resource
                    Rijndael rijndael = Rijndael.Create();
                    rijndael.KeySize = keyBytes * 8;
                    rijndael.FeedbackSize = 128;
                    rijndael.BlockSize = 128;
                    rijndael.Padding = PaddingMode.Zeros;
                    rijndael.Mode = CipherMode.CFB;
                    rijndael.Key = aesKey;
                    rijndael.IV = iv;

                    cryptor = rijndael.CreateDecryptor();
                    rijndael.Clear();
                }//---------


                // A length that is not a multiple of keyBytes is padded with zeros to the next
                // multiple of 16, decrypted, and cut back. For example, 37 bytes become 48, and
                // the first 37 are returned.
                if ((encryptedPdu.Length % keyBytes) != 0)
                {
                    byte[] noPaddingEncryptedData = new byte[encryptedPdu.Length];
                    Buffer.BlockCopy(encryptedPdu, 0, noPaddingEncryptedData, 0, encryptedPdu.Length);

                    byte[] paddedPdu = new byte[(((int)Math.Floor((double)noPaddingEncryptedData.Length / 16)) + 1) * 16];
                    Buffer.BlockCopy(noPaddingEncryptedData, 0, paddedPdu, 0, noPaddingEncryptedData.Length);

                    byte[] result = null;

                    if ((fipsEnabled.HasValue) && (fipsEnabled.Value))
                    {
                        result = BCryptAlgorithmProviderDecrypt(keyBytes, aesKey, iv, paddedPdu);
                    }
                    else if (cryptor != null)
                    {
                        result = cryptor.TransformFinalBlock(paddedPdu, 0, paddedPdu.Length);
                    }

                    Buffer.BlockCopy(result, 0, noPaddingEncryptedData, 0, encryptedPdu.Length);

                    return noPaddingEncryptedData;
                }

                if ((fipsEnabled.HasValue) && (fipsEnabled.Value))
                {
                    return BCryptAlgorithmProviderDecrypt(keyBytes, aesKey, iv, encryptedPdu);
                }

                if (cryptor != null)
                {
                    return cryptor.TransformFinalBlock(encryptedPdu, 0, encryptedPdu.Length);
                }

                // Reached only when FIPS is false but no cryptor was made, or the FIPS state is
                // still unknown.
                throw new Exception("PerformAESDecryption: cryptor == null and fipsEnabled.HasValue=" + fipsEnabled.HasValue.ToString() + " logfipsEnabledValue=" + ((fipsEnabled.HasValue) ? fipsEnabled.Value : false).ToString());
            }
            catch (Exception e)
            {
                throw new SnmpV3Exception(e, "PerformAESDecryption: failed to decode the PDU", SNMPV3ERROR.USM_DecryptionFailure);
            }
        }//---------
    }//---------

}//---------

//====-----nameSpace for encryDecry classes-----:
namespace Obrefen.Infra.Snmp
{
    public class OpenSSLEncyptModule
    {
        [System.Runtime.InteropServices.DllImport(@"SSLEasy.dll", EntryPoint = "Des_Decrypt", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern void Des_Decrypt([System.Runtime.InteropServices.In] byte[] keys, [System.Runtime.InteropServices.In] byte[] IV, [System.Runtime.InteropServices.In] byte[] encryptedData, int len, [System.Runtime.InteropServices.Out] byte[] decrptedData);
    }
    //-------
}
