using System.Xml.Serialization;

namespace Obrefen.Installer.Platform.Parameters.SerializableTypes
{
    /// <summary>
    /// Value is held as a string and Type names how to read it, so any value round-trips through
    /// XML as text.
    /// </summary>
    [XmlRoot("SerializedValueTypePair")]
    public struct SerializedValueTypePair
    {
        [XmlElement("Value")]
        public string Value;

        [XmlElement("Type")]
        public string Type;
    }
}
