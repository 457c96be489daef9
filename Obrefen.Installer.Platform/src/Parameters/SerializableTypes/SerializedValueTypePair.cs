namespace Obrefen.Installer.Platform.Parameters.SerializableTypes
{
    /// <summary>
    /// Mutable struct; the default instance has both fields null, which XmlParametersDictionary
    /// takes as an absent value.
    /// </summary>
    public struct SerializedValueTypePair
    {
        public string Type;
        public string Value;
    }
}
