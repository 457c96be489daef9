using System.IO;
using X690;

namespace Obrefen.Infra.Snmp
{

    /// <summary>
    /// BER tag whose non-universal values are named by SnmpType.
    /// </summary>
    public class SnmpTag : BERtag
    {
        public SnmpTag(SnmpType s)
            : base((byte)s)
        { }

        public SnmpTag()
            : base()
        { }

        public SnmpTag(byte t)
            : base(t)
        { }

        public SnmpTag(Stream s) : base(s) { }

        /// <summary>
        /// Universal tags keep the base naming; all other tags print the SnmpType name in upper
        /// case.
        /// </summary>
        public override string ToString()
        {
            if (this.atp == BERtype.Universal)
            {
                return base.ToString();
            }
            return ((SnmpType)(ToByte())).ToString().ToUpper();
        }

        /// <summary>
        /// Rebuilds the identifier octet: class in bits 7-6, 0x20 when constructed, and the tag
        /// number in the low bits. Class 2, constructed, tag 1 gives 0x80|0x20|0x01 = 0xA1.
        /// </summary>
        public SnmpType GetSnmpType()
        {
            byte t = (byte)tag;
            t = (byte)(t | ((byte)atp << 6));
            if (comp == true)
            {
                t |= 0x20;
            }
            return (SnmpType)t;
        }


    }
}
