// CWWLib's SCEP helpers (not among the files), written from MNDESCertificate, their only caller:
// the object identifiers of the SCEP/PKCS messages it builds and reads, and the DER encodings of the
// attribute values it signs.
using System;
using System.Text;

namespace Obrefen.CWW.CWWLib.CertificateManagement
{
    /// <summary>Object identifiers used in SCEP enrolment (RFC 8894 and PKCS #7/#1).</summary>
    public static class CertificateOids
    {
        public static class Pkcs7OIDs
        {
            /// <summary>PKCS #7 envelopedData.</summary>
            public const string EncryptedData = "1.2.840.113549.1.7.3";
        }

        public static class PkcsOIDs
        {
            /// <summary>MD5 digest algorithm.</summary>
            public const string MD5 = "1.2.840.113549.2.5";
        }

        /// <summary>SCEP signed attributes.</summary>
        public static class ScepOIDs
        {
            public const string MessageType = "2.16.840.1.113733.1.9.2";
            public const string PkiStatus = "2.16.840.1.113733.1.9.3";
            public const string FailInfo = "2.16.840.1.113733.1.9.4";
            public const string SenderNonce = "2.16.840.1.113733.1.9.5";
            public const string TransactionId = "2.16.840.1.113733.1.9.7";
        }
    }

    /// <summary>DER encodings of single ASN.1 values.</summary>
    public static class DerEncoding
    {
        /// <summary>PrintableString (tag 0x13) of the text's ASCII bytes.</summary>
        public static byte[] EncodePrintableString(string value)
        {
            return Encode(0x13, Encoding.ASCII.GetBytes(value));
        }

        /// <summary>OCTET STRING (tag 0x04).</summary>
        public static byte[] EncodeOctet(byte[] value)
        {
            return Encode(0x04, value);
        }

        private static byte[] Encode(byte tag, byte[] content)
        {
            int length = content.Length;
            byte[] lengthBytes;
            if (length < 0x80)
            {
                lengthBytes = new byte[] { (byte)length };
            }
            else
            {
                int count = 0;
                for (int l = length; l > 0; l >>= 8)
                    count++;
                lengthBytes = new byte[count + 1];
                lengthBytes[0] = (byte)(0x80 | count);
                for (int i = count; i > 0; i--, length >>= 8)
                    lengthBytes[i] = (byte)(length & 0xFF);
            }
            byte[] result = new byte[1 + lengthBytes.Length + content.Length];
            result[0] = tag;
            Buffer.BlockCopy(lengthBytes, 0, result, 1, lengthBytes.Length);
            Buffer.BlockCopy(content, 0, result, 1 + lengthBytes.Length, content.Length);
            return result;
        }
    }
}
