using System.IO;
using System.Xml.Serialization;

namespace Obrefen.Installer.Platform.Parameters.SerializableTypes
{
    /// <summary>
    /// Keeps each value as XML text together with its assembly-qualified type name, so values of
    /// any XmlSerializer-capable type can share one dictionary.
    /// </summary>
    [XmlRoot("XmlParametersDictionary")]
    public class XmlParametersDictionary: SerializableDictionary<string, SerializedValueTypePair>
    {
        /// <summary>
        /// Gets a specific parameter.
        /// </summary>
        /// <param name="key">Parameter name.</param>
        /// <returns>
        ///  The desired deserialized object or null, if it can't get it.
        /// </returns>
        public object GetParameter(string key)
        {
            object result;

            try
            {
                SerializedValueTypePair serializedPair;
                // A missing key leaves the default pair with both fields null, so the lookup
                // returns null without throwing.
                this.TryGetValue(key, out serializedPair);

                if (serializedPair.Type != null && serializedPair.Value != null)
                {
                    // Type.GetType returns null when the type's assembly cannot be loaded, and
                    // XmlSerializer then throws, which the catch turns into null.
                    System.Type desType = System.Type.GetType(serializedPair.Type);
                    string desValue = serializedPair.Value;

                    XmlSerializer desSerializer = new XmlSerializer(desType);
                    StringReader desReader = new StringReader(desValue);
                    result = desSerializer.Deserialize(desReader);
                }
                else
                {
                    result = null;
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Sets a parameter with a serializable object.
        /// </summary>
        /// <param name="key">Parameter name.</param>
        /// <param name="value">Parameter value.</param>
        public void SetParameter(string key, object value)
        {
            // A null value throws NullReferenceException here; the type must be public and
            // XmlSerializer-compatible.
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringWriter stringW = new StringWriter();
            serializer.Serialize(stringW, value);
            string serializedValue = stringW.ToString();

            SerializedValueTypePair serializedPair;
            // The assembly-qualified name lets GetParameter load the type from another assembly
            // later.
            serializedPair.Type = value.GetType().AssemblyQualifiedName;
            serializedPair.Value = serializedValue;

            base[key] = serializedPair;
        }

        /// <summary>
        /// Hides the base Dictionary indexer, which works only on the variable's static type;
        /// reached through Dictionary, the raw pair is returned instead.
        /// </summary>
        public object this[string key]
        {
            get
            {
                return this.GetParameter(key);
            }
            set
            {
                this.SetParameter(key, value);
            }
        }
    }
}
