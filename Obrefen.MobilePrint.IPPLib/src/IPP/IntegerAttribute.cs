using System;
using System.Linq;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Integer attribute whose value is always four bytes on the wire, high byte first.
    /// </summary>
    public class IntegerAttribute : IPPAttribute
    {
        public IntegerAttribute()
        {
        }

        /// <param name="name">Name of the attribute</param>
        /// <param name="value">Value of the attribute</param>
        /// <param name="tagName">IPP Tag type associated with the attribute name</param>
        public IntegerAttribute(string name, int value, string tagName)
        {
            Name = name;
            Value = value;
            TagName = tagName;
        }

        public override IPPAttribute Clone()
        {
            return new IntegerAttribute(Name, (int)Value, TagName);
        }

        public override void Deserialize(byte[] serializedValue)
        {
            //first comes start marker
            byte[] start = StartWith();
            // then comes the length of attribute
            // and the value in the name
            if (serializedValue == null || serializedValue.Length < start.Length + 3)
            {
                return;
            }
            // Integers have a fixed length, so the length field in the buffer is skipped, not
            // read.
            short valueLength = 4;
            if (serializedValue.Length < start.Length + valueLength + 2)
            {
                return;
            }
            byte[] value = serializedValue.Skip(start.Length + 2).Take(valueLength).ToArray();
            // Wire order is big-endian, while BitConverter expects little-endian. For example, 00
            // 00 01 2C gives 300.
            value = value.Reverse().ToArray();
            Value = BitConverter.ToInt32(value, 0);
        }

        public override byte[] Serialize()
        {
            // Convert.ToInt32 also accepts numeric strings and other numeric types, and throws
            // when the value is outside the int range.
            int intValue = Convert.ToInt32(Value);
            byte[] intArr = new byte[4];
            // Writes the high byte first, so 300 becomes 00 00 01 2C and -1 becomes FF FF FF FF.
            intArr[0] = (byte)((intValue >> 24) & 0xFF);
            intArr[1] = (byte)((intValue >> 16) & 0xFF);
            intArr[2] = (byte)((intValue >> 8) & 0xFF);
            intArr[3] = (byte)(intValue & 0xFF);
            return SerializeAttribute(intArr);
        }
    }
}
