using System;

namespace Obrefen.Workplace.IPP
{
    /// <summary>
    /// Protocol version attribute; Value is read-only text built from the two parts, and setting it
    /// has no effect.
    /// </summary>
    public class VersionNumber : IPPAttribute
    {
        private int _minor;
        private int _major;

        public VersionNumber()
        {
            Name = "version-number";
        }

        public override object Value
        {
            get
            {
                return string.Format("{0}.{1}", _major, _minor);
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// This constructor leaves Name unset, so Clone returns an instance without the
        /// "version-number" name.
        /// </summary>
        public VersionNumber(int major, int minor)
        {
            _major = major;
            _minor = minor;
        }
        public override byte[] Serialize()
        {
            // Each part is cast to one byte, so values above 255 wrap; 2.0 gives { 2, 0 }.
            return new byte[] { (byte)_major, (byte)_minor };
        }

        public override void Deserialize(byte[] serializedValue)
        {
            // Short or null input leaves the previous values untouched.
            if (serializedValue == null || 2 > serializedValue.Length) { return; }
            _major = Convert.ToInt32(serializedValue[0]);
            _minor = Convert.ToInt32(serializedValue[1]);
        }

        public override IPPAttribute Clone()
        {
            return new VersionNumber(_major, _minor);
        }
    }
}
