using System;
using System.Linq;
using System.Text;


namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Keyword attribute whose value is a string, written on the wire as UTF-8 bytes.
    /// </summary>
    public class KeywordAttribute : IPPAttribute
    {
        public KeywordAttribute()
        {
        }

        /// <param name="name">Name of the attribute</param>
        /// <param name="value">Value of the attribute</param>
        /// <param name="tagName">IPP Tag type associated with the attribute name</param>
        public KeywordAttribute(string name, string value, string tagName)
        {
            Name = name;
            Value = value;
            TagName = tagName;
        }

        /// <summary>
        /// Make a deep copy of this object.
        /// </summary>
        public override IPPAttribute Clone()
        {
            return new KeywordAttribute(Name, (string)Value, TagName);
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
            // The two bytes after the marker give the value length, high byte first. Reverse puts
            // them in BitConverter's little-endian order, so 0x00 0x05 gives 5.
            short valueLength = BitConverter.ToInt16(serializedValue.Skip(start.Length).Take(2).Reverse().ToArray(), 0);
            // If the stated length runs past the buffer, Value keeps its earlier content.
            if (serializedValue.Length < start.Length + valueLength + 2)
            {
                return;
            }
            byte[] value = serializedValue.Skip(start.Length + 2).Take(valueLength).ToArray();
            Value = Encoding.UTF8.GetString(value);
        }

        public override byte[] Serialize()
        {
            // A null Value throws here.
            byte[] value = Encoding.UTF8.GetBytes(Value.ToString());
            return SerializeAttribute(value);
        }
    }
}
