using System;
using System.Linq;
using System.Text;

namespace Obrefen.MobilePrint.IPPLib.IPP
{
    /// <summary>
    /// Serializes its value as UTF-8 text. On deserialization the value is read as a 4-byte integer
    /// and turned into its name.
    /// </summary>
    public class EnumAttribute : IPPAttribute
    {
        public EnumAttribute()
        {

        }

        public EnumAttribute(string name, string value, string tagName)
        {
            Name = name;
            Value = value;
            TagName = tagName;
        }

        public override IPPAttribute Clone()
        {
            return new EnumAttribute(this.Name, (string)this.Value, TagName);
        }

        public override void Deserialize(byte[] serializedValue)
        {
            var noSerialized = StartWith();
            // At least the prefix, the two length bytes and one value byte are required.
            if (serializedValue == null || serializedValue.Length < noSerialized.Length + 3)
            {
                return;
            }

            // The value length is big-endian, so it is reversed before BitConverter reads it.
            var length = BitConverter.ToInt16(serializedValue.Skip(noSerialized.Length).Take(2).ToArray().Reverse().ToArray(), 0);

            //The incoming buffer size is less than desired length
            if (serializedValue.Length < noSerialized.Length +
                length + 2)
            {
                return;
            }

            //The integer value is stored in reverse byte order
            var valueBytes = serializedValue.Skip(noSerialized.Length + 2).Take(length).ToArray();
            // The value length must be 4 here. BitConverter.ToInt32 throws on fewer than 4 bytes.
            Array.Reverse(valueBytes);
            var valueInt = BitConverter.ToInt32(valueBytes, 0);

            // Throws InvalidOperationException when the number is not a printer state.
            Value = Enumerations.PrinterStates.First(o => o.Key == valueInt).Value;
        }

        public override byte[] Serialize()
        {
            var valueBytes = Encoding.UTF8.GetBytes(this.Value.ToString());
            return this.SerializeAttribute(valueBytes);
        }
    }

    /// <summary>
    /// Carries a UTF-8 string value. Deserialize leaves Value unchanged when the buffer is too
    /// short.
    /// </summary>
    public class TextAttribute : IPPAttribute
    {
        public TextAttribute()
        {

        }

        public TextAttribute(string name, string value, string tagName)
        {
            Name = name;
            Value = value;
            TagName = tagName;
        }

        public override IPPAttribute Clone()
        {
            return new TextAttribute(this.Name, (string)this.Value, TagName);
        }

        public override void Deserialize(byte[] serializedValue)
        {
            var noSerialized = StartWith();
            if (serializedValue == null || serializedValue.Length < noSerialized.Length + 3)
            {
                return;
            }

            var length = BitConverter.ToInt16(serializedValue.Skip(noSerialized.Length).Take(2).ToArray().Reverse().ToArray(), 0);

            //The incoming buffer size is less than desired length
            if (serializedValue.Length < noSerialized.Length +
                length + 2)
            {
                return;
            }

            //converting the bytes in to text
            var valueBytes = serializedValue.Skip(noSerialized.Length + 2).Take(length).ToArray();
            // A zero length produces an empty string.
            Value = Encoding.UTF8.GetString(valueBytes);
        }

        public override byte[] Serialize()
        {
            var valueBytes = Encoding.UTF8.GetBytes(this.Value.ToString());
            return this.SerializeAttribute(valueBytes);
        }
    }

    /// <summary>
    /// Value is read-only in effect, since the setter discards its input. The parameterless
    /// constructor gives "0.0".
    /// </summary>
    public class VersionNumber : IPPAttribute
    {
        public VersionNumber()
        {
            this.Name = "version-number";
        }

        private int _major;

        private int _minor;

        public override object Value
        {
            get
            {
                return string.Format("{0}.{1}", _major, _minor);
            }
            set
            {
            }
        }

        /// <summary>
        /// Does not set Name, unlike the parameterless constructor.
        /// </summary>
        public VersionNumber(int major, int minor)
        {
            _major = major;
            _minor = minor;
        }

        public override byte[] Serialize()
        {
            // Each part is truncated to one byte, so values above 255 wrap.
            return new byte[] { (byte)_major, (byte)_minor };
        }

        public override void Deserialize(byte[] serializedValue)
        {
            if (serializedValue == null || 2 > serializedValue.Length)
            {
                return;
            }

            this._major = System.Convert.ToInt32(serializedValue[0]);
            this._minor = System.Convert.ToInt32(serializedValue[1]);
        }

        public override IPPAttribute Clone()
        {
            return new VersionNumber(_major, _minor);
        }
    }
}
