using System;
using X690;

namespace Obrefen.Infra.Snmp
{
    /// <summary>
    /// V3 message header holding msgID, msgMaxSize, msgFlags and msgSecurityModel, encoded as a
    /// sequence in that order. Until decoded, it holds the defaults below.
    /// </summary>
    class HeaderData
    {
        int msgId = 0;
        int msgMaxSize = 2096;
        /// <summary>
        /// One flag byte: 0x01 is auth, 0x02 is privacy, 0x04 is report. Auth plus privacy gives
        /// 0x03.
        /// </summary>
        byte[] msgFlag = new byte[1] { 0x00 };
        int msgSecurityModel = 3;

        internal HeaderData()
        {

        }

        internal HeaderData(Universal headObj)
        {
            this.DecodeMessage(headObj);
        }

        /// <summary>
        /// The flag array is copied, so setting a flag on the copy leaves the source unchanged.
        /// </summary>
        internal HeaderData(HeaderData srcObj)
        {
            this.msgFlag = new byte[srcObj.msgFlag.Length];
            Buffer.BlockCopy(srcObj.msgFlag, 0, this.msgFlag, 0, srcObj.msgFlag.Length);
            this.msgId = srcObj.msgId;
            this.msgMaxSize = srcObj.msgMaxSize;
            this.msgSecurityModel = srcObj.msgSecurityModel;
        }

        internal int MessageID
        {
            set
            {
                this.msgId = value;
            }
            get
            {
                return this.msgId;
            }
        }
        internal bool PrivacyFlag
        {
            get
            {
                if ((this.msgFlag[0] & 0x02) != 0)
                {
                    return true;
                }
                return false;
            }

            set
            {
                if (value == true)
                {
                    this.msgFlag[0] = (byte)(this.msgFlag[0] | 0x02);
                }
                else
                {
                    // Masking clears only the privacy bit and keeps the auth and report bits.
                    this.msgFlag[0] = (byte)(this.msgFlag[0] & 0xfd);
                }
            }
        }


        internal bool AuthFlag
        {
            get
            {
                if ((this.msgFlag[0] & 0x01) != 0)
                {
                    return true;
                }
                return false;
            }

            set
            {
                if (value == true)
                {
                    this.msgFlag[0] = (byte)(this.msgFlag[0] | 0x01);
                }
                else
                {
                    this.msgFlag[0] = (byte)(this.msgFlag[0] & 0xfe);
                }
            }
        }

        internal bool ReportFlag
        {
            get
            {
                if ((this.msgFlag[0] & 0x04) != 0)
                {
                    return true;
                }
                return false;
            }

            set
            {
                if (value == true)
                {
                    this.msgFlag[0] = (byte)(this.msgFlag[0] | 0x04);
                }
                else
                {
                    this.msgFlag[0] = (byte)(this.msgFlag[0] & 0xfb);
                }
            }
        }

        internal Universal EncodeHeaderData()
        {
            Universal msgIdObj = new Universal(this.msgId);
            Universal msgSzObj = new Universal(this.msgMaxSize);
            Universal msgFlaObj = new Universal(this.msgFlag);
            Universal msgScuModel = new Universal(this.msgSecurityModel);
            // A universal, constructed tag with number 0x10 is a BER SEQUENCE.
            return new Universal(new BERtag(BERtype.Universal, true, 0x10),
                new Universal[] { msgIdObj, msgSzObj, msgFlaObj, msgScuModel });
        }

        /// <summary>
        /// Needs a sequence of exactly four elements, or it throws Snmp_ParseError. An element with
        /// an unexpected tag keeps the default value.
        /// </summary>
        private void DecodeMessage(Universal headObj)
        {
            if (headObj.type.ToByte() == (byte)UniversalType.Sequence)
            {
                Universal[] headArr = (Universal[])headObj.Value;
                if (headArr == null || headArr.Length != 4)
                {
                    throw new SnmpV3Exception("DecodeMessage: Total headArr objects in message are not 4", SNMPV3ERROR.Snmp_ParseError);
                }


                if ((int)UniversalType.Integer == headArr[0].type.ToByte())
                {
                    this.msgId = (int)headArr[0].Value;
                }

                if ((int)UniversalType.Integer == headArr[1].type.ToByte())
                {
                    this.msgMaxSize = (int)headArr[1].Value;

                }
                if ((int)UniversalType.OctetString == headArr[2].type.ToByte())
                {
                    this.msgFlag = headArr[2].GetBytes;
                }

                if ((int)UniversalType.Integer == headArr[3].type.ToByte())
                {
                    this.msgSecurityModel = (int)headArr[3].Value;
                }
                return;
            }
            else
            {
                throw new SnmpV3Exception("DecodeMessage: Header message is not ASN Sequence type", SNMPV3ERROR.Snmp_ParseError); 
            }
        }
    }
}
