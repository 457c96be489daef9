using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Base type for one attribute as it appears on the wire: a one-byte tag, a two-byte name
    /// length, the name, a two-byte value length and the value. Lengths are big-endian.
    /// </summary>
    public abstract class IPPAttribute
    {
        /// <summary>
        /// The value of attribute tag
        /// </summary>
        public virtual string TagName { get; set; }
        /// <summary>
        /// The value of attribute name
        /// </summary>
        public virtual string Name { get; set; }
        /// <summary>
        /// The value of the attribute
        /// </summary>
        public virtual object Value { get; set; }

        /// <summary>
        /// Generates the sequence of Tag, NameLengthMajor, NameLengthMinor, NameBytes
        /// </summary>
        public virtual byte[] StartWith()
        {
            var rc = new List<byte>();

            // Tag lookup ignores case. An unknown or null TagName yields the default pair, so tag
            // byte 0 is written.
            var tag = Tags.Lookup(TagName).Key;

            // Name must be non-null. Encoding.UTF8.GetBytes throws on null.
            var nameBytes = Encoding.UTF8.GetBytes(this.Name);

            // Only the low byte is kept. All tag codes in Tags fit in one byte.
            rc.Add((byte)(tag & 0xFF));//Tag
            //Name of the attribute
            rc.AddRange(this.SerializeByteArray(nameBytes));

            return rc.ToArray();
        }

        /// <summary>
        /// Called by the requestor function to serialize the attribute in to byte array. 
        /// This function adds tag, name and value of the attribute to the byte array.
        /// </summary>
        /// <param name="valueBytes">Bytes of the attribute value</param>
        protected byte[] SerializeAttribute(byte[] valueBytes)
        {
            // The output is tag, name length, name, value length, value. The prefix is the same
            // bytes StartWith returns, and Message searches the payload for those bytes.
            var rc = new List<byte>();

            //Tag, Name
            rc.AddRange(this.StartWith());
            //Value
            rc.AddRange(this.SerializeByteArray(valueBytes));

            return rc.ToArray();
        }

        /// <summary>
        /// Serializes the byte array passed in into desirable format by IPP requestor
        /// </summary>
        /// <param name="bytes">array need to be serialzed</param>
        protected byte[] SerializeByteArray(byte[] bytes)
        {
            var rc = new List<byte>();

            // Convert.ToInt16 throws OverflowException for arrays longer than 32767 bytes, so a
            // name or value is limited to that size.
            var lengthShort = Convert.ToInt16(bytes.Length);

            //Length
            rc.Add((byte)((lengthShort >> 8) & 0xFF));//Major
            // Example: length 300 (0x012C) is written as 01 2C.
            rc.Add((byte)(lengthShort & 0xFF));//Minor

            //Name bytes
            rc.AddRange(bytes);

            return rc.ToArray();
        }

        /// <summary>
        /// This abstract method needs to be implemented by child classes, the purpose of this function is to serialize the attributes 
        /// so that it can be send to the printer
        /// </summary>
        /// <returns>
        /// Returns the serialized IPP message, which can be used to send to print.
        /// </returns>
        public abstract byte[] Serialize();

        /// <summary>
        /// This abstract method needs to be implemented by child classes, the purpose of this function is to
        /// deserialize the attributes received from the printer and so that an easy to use object could be obtained out of it.
        /// </summary>
        /// <param name="serializedValue">The serialized array value.</param>
        public abstract void Deserialize(byte[] serializedValue);

        /// <summary>
        /// Deep clone the object
        /// </summary>
        public abstract IPPAttribute Clone();
    }
}
