// Stand-in for a network printer's SNMP agent: SNMPv3 with the user-based security model (RFC 3412,
// RFC 3414, RFC 3826), written on its own so that it checks the client's coding. One user, with
// HMAC-MD5-96 or HMAC-SHA-96 authentication and no privacy, CBC-DES or CFB-AES-128 privacy. Engine
// ID discovery, unknown users, wrong digests, the time window and decryption errors are answered
// with the report the RFC names; a good request gets the same answer as over v1/v2c.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SnmpAgent
{
    public partial class Agent
    {
        private const byte Report = 0xA8;
        private const string UnsupportedSecLevels = "1.3.6.1.6.3.15.1.1.1.0", NotInTimeWindows = "1.3.6.1.6.3.15.1.1.2.0",
            UnknownUserNames = "1.3.6.1.6.3.15.1.1.3.0", UnknownEngineIDs = "1.3.6.1.6.3.15.1.1.4.0",
            WrongDigests = "1.3.6.1.6.3.15.1.1.5.0", DecryptionErrors = "1.3.6.1.6.3.15.1.1.6.0";

        private string m_user;
        private string m_authProtocol, m_privProtocol;
        private byte[] m_authKey, m_privKey;
        private readonly byte[] m_engineId = { 0x80, 0x00, 0x1F, 0x88, 0x04, (byte)'s', (byte)'t', (byte)'a', (byte)'n', (byte)'d', (byte)'i', (byte)'n' };
        private const int EngineBoots = 1;
        private long m_salt = new Random().Next();
        private readonly Dictionary<string, uint> m_reportCounters = new Dictionary<string, uint>();

        /// <summary>
        /// Serves SNMPv3 for one user: authentication "MD5" or "SHA" (null: none), privacy "DES" or "AES" (null: none),
        /// with their passwords.
        /// </summary>
        public void AddV3User(string user, string authProtocol, string authPassword, string privProtocol, string privPassword)
        {
            m_user = user;
            m_authProtocol = authProtocol;
            m_privProtocol = authProtocol == null ? null : privProtocol;
            if (authProtocol != null)
                m_authKey = Localize(authPassword);
            if (m_privProtocol != null)
                m_privKey = Localize(privPassword);
        }

        private int EngineTime
        {
            get { return (int)(DateTime.UtcNow - m_started).TotalSeconds; }
        }

        private HashAlgorithm Hash()
        {
            return m_authProtocol == "MD5" ? (HashAlgorithm)MD5.Create() : SHA1.Create();
        }

        /// <summary>A password's key localized to this engine (RFC 3414 A.2).</summary>
        private byte[] Localize(string password)
        {
            byte[] pw = Encoding.UTF8.GetBytes(password);
            byte[] buffer = new byte[1048576];
            for (int i = 0; i < buffer.Length; i++)
                buffer[i] = pw[i % pw.Length];
            byte[] ku;
            using (HashAlgorithm h = Hash())
                ku = h.ComputeHash(buffer);
            byte[] all = new byte[ku.Length * 2 + m_engineId.Length];
            ku.CopyTo(all, 0);
            m_engineId.CopyTo(all, ku.Length);
            ku.CopyTo(all, ku.Length + m_engineId.Length);
            using (HashAlgorithm h = Hash())
                return h.ComputeHash(all);
        }

        private byte[] Digest(byte[] message)
        {
            using (HMAC mac = m_authProtocol == "MD5" ? (HMAC)new HMACMD5(m_authKey) : new HMACSHA1(m_authKey))
            {
                byte[] full = mac.ComputeHash(message);
                byte[] twelve = new byte[12];
                Array.Copy(full, twelve, 12);
                return twelve;
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        private byte[] Crypt(bool encrypt, byte[] data, byte[] salt, int boots, int time)
        {
            if (m_privProtocol == "DES")
            {
                byte[] key = new byte[8], iv = new byte[8];
                Array.Copy(m_privKey, 0, key, 0, 8);
                for (int i = 0; i < 8; i++)
                    iv[i] = (byte)(m_privKey[8 + i] ^ salt[i]);
                using (DES des = DES.Create())
                {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.None;
                    if (encrypt && data.Length % 8 != 0)
                        Array.Resize(ref data, data.Length + 8 - data.Length % 8);
                    if (!encrypt && data.Length % 8 != 0)
                        throw new CryptographicException("DES data not a multiple of 8");
                    using (ICryptoTransform t = encrypt ? des.CreateEncryptor(key, iv) : des.CreateDecryptor(key, iv))
                        return t.TransformFinalBlock(data, 0, data.Length);
                }
            }
            // CFB-128 AES from ECB: each block's key stream is the encryption of the previous cipher block.
            byte[] aesKey = new byte[16], register = new byte[16];
            Array.Copy(m_privKey, 0, aesKey, 0, 16);
            byte[] bt = { (byte)(boots >> 24), (byte)(boots >> 16), (byte)(boots >> 8), (byte)boots,
                (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time };
            bt.CopyTo(register, 0);
            Array.Copy(salt, 0, register, 8, 8);
            byte[] output = new byte[data.Length];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform t = aes.CreateEncryptor(aesKey, null))
                {
                    for (int off = 0; off < data.Length; off += 16)
                    {
                        byte[] stream = t.TransformFinalBlock(register, 0, 16);
                        int n = Math.Min(16, data.Length - off);
                        for (int i = 0; i < n; i++)
                            output[off + i] = (byte)(data[off + i] ^ stream[i]);
                        Array.Copy(encrypt ? output : data, off, register, 0, n);
                    }
                }
            }
            return output;
        }

        private BerNode ReportPdu(byte[] requestId, string counter)
        {
            uint count;
            m_reportCounters.TryGetValue(counter, out count);
            m_reportCounters[counter] = ++count;
            return BerNode.Sequence(Report, BerNode.Primitive(Integer, requestId),
                BerNode.Primitive(Integer, BerNode.EncodeInteger(0)), BerNode.Primitive(Integer, BerNode.EncodeInteger(0)),
                BerNode.Sequence(Sequence, Bind(ParseOid(counter), BerNode.Primitive(Counter32, BerNode.EncodeUnsigned(count)))));
        }

        /// <summary>An SNMPv3 message: checked as the user-based security model says, and answered.</summary>
        private byte[] HandleV3(byte[] message, BerNode msg)
        {
            BerNode header = msg.Children[1];
            byte[] msgId = header.Children[0].Content;
            byte flags = header.Children[2].Content[0];
            bool auth = (flags & 1) != 0, priv = (flags & 2) != 0;
            BerNode sec = BerNode.Read(new MemoryStream(msg.Children[2].Content));
            byte[] engineId = sec.Children[0].Content;
            int boots = (int)BerNode.DecodeInteger(sec.Children[1].Content);
            int time = (int)BerNode.DecodeInteger(sec.Children[2].Content);
            string user = Encoding.UTF8.GetString(sec.Children[3].Content);
            byte[] authParams = sec.Children[4].Content;
            byte[] privParams = sec.Children[5].Content;

            BerNode scoped = priv ? null : msg.Children[3];
            byte[] requestId = scoped != null ? scoped.Children[2].Children[0].Content : BerNode.EncodeInteger(0);

            if (Convert.ToBase64String(engineId) != Convert.ToBase64String(m_engineId))
                return V3Message(msgId, false, false, user, ReportPdu(requestId, UnknownEngineIDs));
            if (user != m_user)
                return V3Message(msgId, false, false, user, ReportPdu(requestId, UnknownUserNames));
            if (auth != (m_authProtocol != null) || priv != (m_privProtocol != null))
                return V3Message(msgId, false, false, user, ReportPdu(requestId, UnsupportedSecLevels));
            if (auth)
            {
                byte[] copy = (byte[])message.Clone();
                byte[] pattern = new byte[14];
                pattern[0] = OctetString;
                pattern[1] = 12;
                if (authParams.Length != 12)
                    return V3Message(msgId, false, false, user, ReportPdu(requestId, WrongDigests));
                authParams.CopyTo(pattern, 2);
                int at = IndexOf(copy, pattern);
                Array.Clear(copy, at + 2, 12);
                if (Convert.ToBase64String(Digest(copy)) != Convert.ToBase64String(authParams))
                    return V3Message(msgId, false, false, user, ReportPdu(requestId, WrongDigests));
                if (boots != EngineBoots || Math.Abs(time - EngineTime) > 150)
                    return V3Message(msgId, true, false, user, ReportPdu(requestId, NotInTimeWindows));
            }
            if (priv)
            {
                try
                {
                    byte[] plain = Crypt(false, msg.Children[3].Content, privParams, boots, time);
                    scoped = BerNode.Read(new MemoryStream(plain));
                }
                catch (Exception e) when (e is CryptographicException || e is InvalidDataException || e is EndOfStreamException || e is ArgumentException)
                {
                    return V3Message(msgId, true, false, user, ReportPdu(requestId, DecryptionErrors));
                }
            }
            BerNode response = Process(scoped.Children[2], 3);
            return V3Message(msgId, auth, priv, user, response, scoped.Children[1].Content);
        }

        /// <summary>A v3 message from this engine carrying the PDU, authenticated and encrypted as asked.</summary>
        private byte[] V3Message(byte[] msgId, bool auth, bool priv, string user, BerNode pdu, byte[] contextName = null)
        {
            int boots = EngineBoots, time = EngineTime;
            BerNode scoped = BerNode.Sequence(Sequence, BerNode.Primitive(OctetString, m_engineId),
                BerNode.Primitive(OctetString, contextName ?? new byte[0]), pdu);
            byte[] salt = new byte[0];
            BerNode scopedOrEncrypted = scoped;
            if (priv)
            {
                long counter = ++m_salt;
                salt = new byte[8];
                for (int i = 0; i < 8; i++)
                    salt[i] = (byte)(counter >> (56 - 8 * i));
                if (m_privProtocol == "DES")
                    salt = new byte[] { (byte)(boots >> 24), (byte)(boots >> 16), (byte)(boots >> 8), (byte)boots,
                        (byte)(counter >> 24), (byte)(counter >> 16), (byte)(counter >> 8), (byte)counter };
                scopedOrEncrypted = BerNode.Primitive(OctetString, Crypt(true, scoped.ToBytes(), salt, boots, time));
            }
            byte[] marker = new byte[12];
            if (auth)
                for (int i = 0; i < 12; i++)
                    marker[i] = (byte)(0xA5 ^ i);
            BerNode sec = BerNode.Sequence(Sequence, BerNode.Primitive(OctetString, m_engineId),
                BerNode.Primitive(Integer, BerNode.EncodeInteger(boots)), BerNode.Primitive(Integer, BerNode.EncodeInteger(time)),
                BerNode.Primitive(OctetString, Encoding.UTF8.GetBytes(user)),
                BerNode.Primitive(OctetString, auth ? marker : new byte[0]), BerNode.Primitive(OctetString, salt));
            byte[] bytes = BerNode.Sequence(Sequence, BerNode.Primitive(Integer, BerNode.EncodeInteger(3)),
                BerNode.Sequence(Sequence, BerNode.Primitive(Integer, msgId), BerNode.Primitive(Integer, BerNode.EncodeInteger(65507)),
                    BerNode.Primitive(OctetString, new[] { (byte)((auth ? 1 : 0) | (priv ? 2 : 0)) }),
                    BerNode.Primitive(Integer, BerNode.EncodeInteger(3))),
                BerNode.Primitive(OctetString, sec.ToBytes()), scopedOrEncrypted).ToBytes();
            if (auth)
            {
                int at = IndexOf(bytes, marker);
                Array.Clear(bytes, at, 12);
                Digest(bytes).CopyTo(bytes, at);
            }
            return bytes;
        }
    }
}
