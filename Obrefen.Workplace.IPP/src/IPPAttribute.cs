using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Base for a single encoded attribute: tag byte, two-byte big-endian name length, name, then
    /// value.
    /// </summary>
    public abstract class IPPAttribute
    {
        public virtual string TagName { get; set; }
        public virtual string Name { get; set; }
        public virtual object Value { get; set; }

        public abstract byte[] Serialize();
        public abstract void Deserialize(byte[] serializedValue);
        public abstract IPPAttribute Clone();
        /// <summary>
        /// Throws when TagName or Name is null, or when the tag is not in the lookup table.
        /// </summary>
        public virtual byte[] StartWith()
        {
            List<byte> bytes = new List<byte>();
            //Not a null check, this should fail if TAG is not in name mapping list.
            byte tagValue = (byte)Tags.Lookup(TagName).Key;
            var nameBytes = Encoding.UTF8.GetBytes(Name);
            //Adding the tag mapped key
            bytes.Add((byte)(tagValue & 0XFF));
            // Name Length who's the length of the name bytes (Like 18 for attributes-charset)
            bytes.AddRange(SerializeByteArray(nameBytes));
            // Serialized Name Bytes
            return bytes.ToArray();
        }


        /// <summary>
        /// Value is written with the same two-byte length prefix as the name.
        /// </summary>
        protected byte[] SerializeAttribute(byte[] valueBytes)
        {
            List<byte> bytes = new List<byte>();
            //Not a null check, this should fail if TAG is not in name mapping list.
            bytes.AddRange(StartWith());
            bytes.AddRange(SerializeByteArray(valueBytes));
            return bytes.ToArray();
        }

        /// <summary>
        /// Length is big-endian; 18 bytes gives 0x00 0x12. Convert.ToInt16 throws OverflowException
        /// above 32767 bytes.
        /// </summary>
        protected byte[] SerializeByteArray(byte[] bytes)
        {
            List<byte> nameLengthBytes = new List<byte>();
            //Name Length who's the length of the name bytes (Like 18 for attributes-charset)
            short nameLength = Convert.ToInt16(bytes.Length);
            nameLengthBytes.Add((byte)((nameLength >> 8) & 0XFF));
            nameLengthBytes.Add((byte)(nameLength & 0XFF));
            nameLengthBytes.AddRange(bytes); // Serialized Name Bytes
            return nameLengthBytes.ToArray();
        }
    }
}
