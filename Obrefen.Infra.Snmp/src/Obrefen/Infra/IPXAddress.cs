using System;
using System.Net.Sockets;

namespace Obrefen.Infra
{
    /// <summary>
    /// This class is responsible for the definition of an IPX Address.
    /// </summary>
    public class IPXAddress
    {
        /// <summary>
        /// Broadcast definition of IPX Address.
        /// </summary>
        public static readonly IPXAddress Broadcast = IPXAddress.Parse("00000000:FFFFFFFFFFFF");
        /// <summary>
        /// Any definition of IPX Address.
        /// </summary>
        public static readonly IPXAddress Any = IPXAddress.Parse("00000000:000000000000");
        /// <summary>
        /// None definition of IPX Address.
        /// </summary>
        public static readonly IPXAddress None = null;

        /// <summary>
        /// Network Number
        /// </summary>
        private byte[] m_NetworkNumber = new byte[4];

        /// <summary>
        /// Node Number
        /// </summary>
        private byte[] m_NodeNumber = new byte[6];

        /// <summary>
        /// Address
        /// </summary>
        private byte[] m_Address = new byte[10];

        /// <summary>
        /// Default Construtor
        /// </summary>
        public IPXAddress()
        {
        }

        /// <summary>
        /// Address Family enumeration value for IPX.
        /// </summary>
        public AddressFamily AddressFamily
        {
            // IPX has no AddressFamily member of its own; NS is the family this type reports.
            get { return AddressFamily.NS; }
        }

        /// <summary>
        /// Gets or sets Network Number 
        /// </summary>
        public byte[] NetworkNumber
        {
            // Returns the internal array itself, so writing into it changes this address, but
            // m_Address is not updated to match.
            get { return m_NetworkNumber; }
            set
            {
                // Copies only the first 4 bytes and keeps m_Address in step, so the combined
                // Address stays consistent. A shorter array throws.
                Array.Copy(value, 0, m_NetworkNumber, 0, m_NetworkNumber.Length);
                Array.Copy(value, 0, m_Address, 0, m_NetworkNumber.Length);
            }
        }

        /// <summary>
        /// Gets or sets Node Number 
        /// </summary>
        public byte[] NodeNumber
        {
            get { return m_NodeNumber; }
            set
            {
                Array.Copy(value, 0, m_NodeNumber, 0, m_NodeNumber.Length);
                // The node number goes into m_Address at offset 4, right after the 4 network
                // bytes.
                Array.Copy(value, 0, m_Address, m_NetworkNumber.Length, m_NodeNumber.Length);
            }
        }

        /// <summary>
        /// Gets or sets Address.
        /// </summary>
        public byte[] Address
        {
            get { return m_Address; }
            set
            {
                // Takes the first 10 bytes of value and splits them: bytes 0 to 3 are the network,
                // bytes 4 to 9 the node. Longer arrays are accepted and the extra bytes are
                // ignored.
                Array.Copy(value, 0, m_Address, 0, m_Address.Length);
                Array.Copy(value, 0, m_NetworkNumber, 0, m_NetworkNumber.Length);
                Array.Copy(value, m_NetworkNumber.Length, m_NodeNumber, 0, m_NodeNumber.Length);
            }
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns> The returns int.</returns>
        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        /// <summary>
        /// Determine whether the object is equal to the comparand.
        /// </summary>
        /// <param name="comparand"> Compare the current object.</param>
        /// <returns> The returns bool.</returns>
        public override bool Equals(object comparand)
        {
            IPXAddress ipx = comparand as IPXAddress;
            // Compares the address bytes, so two addresses parsed from the same text are equal;
            // null or another type is not.
            if (ipx != null && System.Linq.Enumerable.SequenceEqual(this.m_Address, ipx.m_Address))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts the String within IPX Address.
        /// </summary>
        /// <returns> The returns string.</returns>
        public override string ToString()
        {
            // 8 network hex digits, one colon and 12 node hex digits make 21 characters, for
            // example "0000000F:00000ABC0DEF".
            char[] ipxChars = new char[21];
            int counter = 0;
            for (int i = 0; i < this.m_NetworkNumber.Length; i++)
            {
                // Each byte becomes two uppercase hex digits, high nibble first; for example 0xAB
                // gives 'A' then 'B'.
                int tempDiff = (this.m_NetworkNumber[i] & 0xf);
                int temp = (this.m_NetworkNumber[i] >> 4);
                ipxChars[counter++] = GetCharValue((byte)temp);
                ipxChars[counter++] = GetCharValue((byte)tempDiff);
            }

            ipxChars[counter++] = ':';

            for (int i = 0; i < this.m_NodeNumber.Length; i++)
            {
                int tempDiff = (this.m_NodeNumber[i] & 0xf);
                int temp = (this.m_NodeNumber[i] >> 4);
                ipxChars[counter++] = GetCharValue((byte)temp);
                ipxChars[counter++] = GetCharValue((byte)tempDiff);
            }

            return new string(ipxChars);
        }

        /// <summary>
        /// Converts Hexadecimal-Byte value'bt' to its equivalent hex-character value for i.e, the strict representation of Hex value. 
        /// Ex. Byte value 1 is '1' in Hex representation,
        /// Byte value 10 is 'A' in Hex representation.
        /// Etc..
        /// </summary>
        /// <param name="bt"> Hex Byte value.</param>
        /// <returns> The returns char.</returns>
        public static char GetCharValue(byte bt)
        {
            // Accepts only values 0 to 15 and throws FormatException for anything else. Output is
            // always uppercase.
            char charVal;
            switch (bt)
            {
                case 0:
                    {
                        charVal = '0';
                        break;
                    }

                case 1:
                    {
                        charVal = '1';
                        break;
                    }

                case 2:
                    {
                        charVal = '2';
                        break;
                    }

                case 3:
                    {
                        charVal = '3';
                        break;
                    }

                case 4:
                    {
                        charVal = '4';
                        break;
                    }

                case 5:
                    {
                        charVal = '5';
                        break;
                    }

                case 6:
                    {
                        charVal = '6';
                        break;
                    }

                case 7:
                    {
                        charVal = '7';
                        break;
                    }

                case 8:
                    {
                        charVal = '8';
                        break;
                    }

                case 9:
                    {
                        charVal = '9';
                        break;
                    }

                case 10:
                    {
                        charVal = 'A';
                        break;
                    }

                case 11:
                    {
                        charVal = 'B';
                        break;
                    }

                case 12:
                    {
                        charVal = 'C';
                        break;
                    }

                case 13:
                    {
                        charVal = 'D';
                        break;
                    }

                case 14:
                    {
                        charVal = 'E';
                        break;
                    }

                case 15:
                    {
                        charVal = 'F';
                        break;
                    }

                default:
                    {
                        throw new System.FormatException("Can not convert Byte: " + bt + " into its equivalent hex value");
                    }
            }

            return charVal;
        }

        /// <summary>
        /// Converts the Hexadecimal-Character value 'ch' to its equivalent byte value for i.e, the actual value of hexadecimal character(which is also a byte). 
        /// Ex                     For the character '0' the byte value returned is 0, 
        /// Similarly '2' --> 2 and 'F'--->15. Etc...
        /// </summary>
        /// <param name="ch"> Character value.</param>
        /// <returns> The returns uint.</returns>
        public static uint GetHexValue(char ch)
        {
            // Accepts both upper and lower case letters; any other character throws
            // FormatException.
            uint hexVal = 0;
            switch (ch)
            {
                case '0':
                    {
                        hexVal = 0;
                        break;
                    }

                case '1':
                    {
                        hexVal = 1;
                        break;
                    }

                case '2':
                    {
                        hexVal = 2;
                        break;
                    }

                case '3':
                    {
                        hexVal = 3;
                        break;
                    }

                case '4':
                    {
                        hexVal = 4;
                        break;
                    }

                case '5':
                    {
                        hexVal = 5;
                        break;
                    }

                case '6':
                    {
                        hexVal = 6;
                        break;
                    }

                case '7':
                    {
                        hexVal = 7;
                        break;
                    }

                case '8':
                    {
                        hexVal = 8;
                        break;
                    }

                case '9':
                    {
                        hexVal = 9;
                        break;
                    }

                case 'A':
                case 'a':
                    {
                        hexVal = 10;
                        break;
                    }

                case 'B':
                case 'b':
                    {
                        hexVal = 11;
                        break;
                    }

                case 'C':
                case 'c':
                    {
                        hexVal = 12;
                        break;
                    }

                case 'D':
                case 'd':
                    {
                        hexVal = 13;
                        break;
                    }

                case 'E':
                case 'e':
                    {
                        hexVal = 14;
                        break;
                    }

                case 'F':
                case 'f':
                    {
                        hexVal = 15;
                        break;
                    }

                default:
                    {
                        throw new System.FormatException("Can not convert charcter: " + ch.ToString() + " into its equivalent hex value");
                    }
            }

            return hexVal;
        }

        /// <summary>
        /// Converts a given hexadecimal-string into equivalent array of bytes.
        /// </summary>
        /// <param name="ipxString"> IPX string.</param>
        /// <returns> The returns byte array.</returns>
        private static byte[] ConvertHexStrIntoByteArray(string ipxString)
        {
            // Expects an even length. An odd length reads one character past the end. Callers here
            // pass only 8 or 12 characters, which give 4 and 6 bytes.
            byte[] bytesRet = new byte[ipxString.Length / 2];
            int input = 0;
            int output = 0;
            while (input < ipxString.Length)
            {
                uint upNibble = GetHexValue(ipxString[input++]);
                uint downNibble = GetHexValue(ipxString[input++]);
                bytesRet[output++] = (byte)((upNibble << 4) + downNibble);
            }

            return bytesRet;
        }

        /// <summary>
        /// Parses the input and returns the formatted IPXAddress.
        /// for Example NetworkNumber: 0000000F; NodeNumber: 00000ABC0DEF will be in string format as 0000000F:00000ABC0DEF
        /// </summary>
        /// <param name="ipxString"> IPX string.</param>
        /// <returns> The returns IPXAddress.</returns>
        public static IPXAddress Parse(string ipxString)
        {
            IPXAddress retIPXObj = new IPXAddress();
            if (ipxString == null)
            {
                throw new System.ArgumentNullException("ipxString Parameter is null");
            }

            // Input with more than one colon gets past this check; only the first two parts are
            // used.
            string[] ipxParts = ipxString.Trim().Split(new char[] { ':' });
            if ((ipxParts == null) || (ipxParts.Length == 1))
            {
                throw new System.FormatException("Improperly formatted IPX Address:" + ipxString);
            }

            string networkNumberStr = ipxParts[0];
            string nodeNumberStr = ipxParts[1];
            // Length is checked here, but the digits themselves are checked only when converted,
            // where a bad one throws FormatException.
            if (networkNumberStr.Length != 8)
            {
                throw new System.FormatException("Improperly formatted IPX Network Address:" + networkNumberStr);
            }

            if (nodeNumberStr.Length != 12)
            {
                throw new System.FormatException("Improperly formatted IPX Node Address:" + nodeNumberStr);
            }

            byte[] networkNumber = ConvertHexStrIntoByteArray(networkNumberStr);
            byte[] nodeNumber = ConvertHexStrIntoByteArray(nodeNumberStr);
            // Setting the two parts separately also fills m_Address through their setters.
            retIPXObj.NetworkNumber = networkNumber;
            retIPXObj.NodeNumber = nodeNumber;
            return retIPXObj;
        }
    }
}
