using System;
using System.Linq;
using Obrefen.Workplace.IPP.Interfaces;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Signed 32-bit integer attribute, always four value bytes in big-endian order.
    /// </summary>
    public class IntegerAttribute : IPPAttribute
    {
        public IntegerAttribute() { }
        public IntegerAttribute(string name, int value, string tagName)
        {
            Name = name;
            Value = value;
            TagName = tagName;
        }

        public override IPPAttribute Clone()
        {
            // The cast throws if Value was set to something other than a boxed int.
            return new IntegerAttribute(Name, (int)Value, TagName);
        }

        public override void Deserialize(byte[] serializedValue)
        {
            //Not a null check, this should fail if TAG is not in name mapping list.
            byte[] startWithBytes = StartWith();
            // StartWith needs Name and TagName already set, since the prefix length is computed
            // from them.
            if (serializedValue == null || serializedValue.Length < startWithBytes.Length + 3) { return; }

            //Length is always 4 for Integer.
            short valueLength = 4;
            if (serializedValue.Length < startWithBytes.Length + valueLength + 2) { return; }

            //Removing name length and name bytes from serialized value.
            byte[] valueWithLengthBytes = serializedValue.Skip(startWithBytes.Length + 2).Take(valueLength).ToArray();
            // Reversed because BitConverter follows machine byte order; on little-endian hosts
            // this turns big-endian into native.
            valueWithLengthBytes = valueWithLengthBytes.Reverse().ToArray();
            Value = BitConverter.ToInt32(valueWithLengthBytes, 0);
        }

        public override byte[] Serialize()
        {
            int value = Convert.ToInt32(Value);
            // 258 encodes as 00 00 01 02.
            byte[] valueBytes = new byte[] {
                (byte) (value >> 24 & 0xFF),
                (byte) (value >> 16 & 0xFF),
                (byte) (value >> 8 & 0xFF),
                (byte) (value & 0xFF) };

            return SerializeAttribute(valueBytes);
        }
    }
}
